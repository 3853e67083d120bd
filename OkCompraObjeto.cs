/*
 * Confirms a finished purchase: Fire2 while SemaforosMando.compradoOk is set, or a click without
 * that check, counts the purchase, flags the end sound and clears compradoOk. After one second it
 * unlocks the shop and hides the message.
 */
using UnityEngine;
using System.Collections;

public class OkCompraObjeto : MonoBehaviour {

	public GameObject mensajeCancelar;
	
	public AudioClip clickamos;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetButtonDown("Fire2")&& SemaforosMando.compradoOk){

			// GetInt returns 0 when the key is absent, so the first purchase stores 1.
			PlayerPrefs.SetInt("numCompras",PlayerPrefs.GetInt("numCompras")+1);

			ManagerSonido.sonarFinal=true;

			SemaforosMando.compradoOk=false;

			StartCoroutine(Esperar());
			
		}
		
		
	}
	
	IEnumerator Esperar(){
		Debug.Log("Coroutina Esperar");
		yield return new WaitForSeconds(1);
		SemaforosMando.bloquearTienda=false;
		mensajeCancelar.SetActive(false);
		print("a");
	}
	
	
	void OnMouseDown(){
		
		PlayerPrefs.SetInt("numCompras",PlayerPrefs.GetInt("numCompras")+1);

		ManagerSonido.sonarFinal=true;
		
		SemaforosMando.compradoOk=false;
		
		StartCoroutine(Esperar());
		
	}
	
	
}
