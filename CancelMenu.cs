/*
 * Shows a notice about downloading extra data, in Spanish or English, and a click or the Jump
 * button loads scene A0. Any language value other than Spanish gets the English text.
 */
using UnityEngine;
using System.Collections;

public class CancelMenu : MonoBehaviour {
	public GameObject mensajeCancelar;

	public AudioClip clickamos;
	public GameObject texto;

	void Start(){

		if(Idiomas.idioma != "Spanish"){
			texto.GetComponent<TextMesh>().text="Will proceed to download additional data.\nWIFI is recommended to enable due\nto consumption data.";
		}else{
			texto.GetComponent<TextMesh>().text="Se procederá a descargar datos adicionales.\nSe recomienda activar el WIFI por el consumo\nde datos.";
		}
	}
	void Update(){
		if(Input.GetButtonDown("Jump")){
			Application.LoadLevel("A0");
		}

	}
	/// <summary>
	/// Waits one second, then clears the store lock flag on SemaforosMando and deactivates this
	/// object.
	/// </summary>
	IEnumerator Esperar(){
		Debug.Log("Coroutina Esperar");
		yield return new WaitForSeconds(1);
		SemaforosMando.bloquearTienda=false;
		this.gameObject.SetActive(false);
	}

	void OnMouseDown(){
		Application.LoadLevel("A0");
	}

}
