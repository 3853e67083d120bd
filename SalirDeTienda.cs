/*
 * Leaves the shop: the Start button or a click plays the close sound, then two seconds later loads
 * the scene named in PlayerPrefs "Escena".
 */
using UnityEngine;
using System.Collections;

public class SalirDeTienda : MonoBehaviour {

	public AudioClip clickamosCierre;
	
	void Update()
	{
		if(Input.GetButtonDown("Start")){
			audio.PlayOneShot(clickamosCierre);
			StartCoroutine(Esperar());
		}
	}
	
	void OnMouseDown()
	{
		audio.PlayOneShot(clickamosCierre);
		StartCoroutine(Esperar());
		
	}
	
	IEnumerator Esperar(){
		
		yield return new WaitForSeconds(2);
		Application.LoadLevel(PlayerPrefs.GetString("Escena"));
	}
	
}
