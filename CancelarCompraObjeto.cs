/*
 * Closes the purchase-cancel message. The "Jump" button while SemaforosMando.canceloCompra is set,
 * or a click, signals ManagerSonido. A one-second coroutine then unblocks the shop and hides the
 * message.
 */
using UnityEngine;
using System.Collections;

public class CancelarCompraObjeto : MonoBehaviour {

	public GameObject mensajeCancelar;
	public AudioClip clickamos;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	
	void Update () {
				
		if(Input.GetButtonDown("Jump")&&SemaforosMando.canceloCompra){
			ManagerSonido.sonarNewGame=true;
			// Clearing the flag before the wait stops further presses from starting more
			// coroutines; a click does not check the flag.
			SemaforosMando.canceloCompra=false;
			StartCoroutine(Esperar());
		}
	}
	
	
	IEnumerator Esperar(){
		Debug.Log("Coroutina Esperar");
		yield return new WaitForSeconds(1f);
		SemaforosMando.bloquearTienda=false;
		mensajeCancelar.SetActive(false);
		print("a");
	}
	
	void OnMouseDown(){
		ManagerSonido.sonarNewGame=true;
		SemaforosMando.canceloCompra=false;
		StartCoroutine(Esperar());
	}
}
