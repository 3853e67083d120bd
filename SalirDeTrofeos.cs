/*
 * Leaves the trophy screen: the Start button or a click sets fadeTrofeos.fade to start the black
 * fade, plays the close sound, and loads "Menu" one second later.
 */
using UnityEngine;
using System.Collections;

public class SalirDeTrofeos : MonoBehaviour {

	public AudioClip clickamosCierre;
	
	void Update()
	{
		if(Input.GetButtonDown("Start")){
			
			fadeTrofeos.fade=true;
			
			audio.PlayOneShot(clickamosCierre);
			
			StartCoroutine(Esperar());
			
		}
		
	}
	
	void OnMouseDown()
	{
	
		fadeTrofeos.fade=true;
		
		audio.PlayOneShot(clickamosCierre);
		
		StartCoroutine(Esperar());
		
	}
	
	IEnumerator Esperar(){
		
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Menu");
	}
}
