/*
 * Shows a download notice in English or Spanish. On Fire2 or a click it sets descargas.pulsadoOk,
 * and one second later it clears SemaforosMando.bloquearTienda and hides this object and later.
 */
using UnityEngine;
using System.Collections;

public class OkMenu : MonoBehaviour {
	public GameObject mensajeCancelar;
	public GameObject later;

	public AudioClip clickamos;
	public GameObject texto;	
	void Start(){
		// Any language other than Spanish, as stored by Idiomas, gets the English text.
		if(Idiomas.idioma != "Spanish"){
			texto.GetComponent<TextMesh>().text = "Will proceed to download additional data.\nWIFI is recommended to enable due\nto consumption data.";
		}else{
			texto.GetComponent<TextMesh>().text = "Se procederá a descargar datos adicionales.\nSe recomienda activar el WIFI por el consumo\nde datos.";
		}
	}
	void Update(){
		if(Input.GetButtonDown("Fire2")){
			descargas.pulsadoOk = true;
			StartCoroutine(Esperar());
		}
	}
	IEnumerator Esperar(){
		Debug.Log("Coroutina Esperar");
		yield return new WaitForSeconds(1);
		SemaforosMando.bloquearTienda = false;
		gameObject.SetActive(false);
		later.SetActive(false);
	}

	
	void OnMouseDown(){
		descargas.pulsadoOk = true;
		StartCoroutine(Esperar());
	}
}
