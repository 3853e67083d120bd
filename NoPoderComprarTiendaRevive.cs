/*
 * Closes a purchase error window: Fire2 while SemaforosMando.errorOk is set, or a click without
 * that check, clears errorOk and flags the end sound. After one second it unlocks the shop and
 * hides mensajeCancelar.
 */
using UnityEngine;
using System.Collections;

public class NoPoderComprarTiendaRevive : MonoBehaviour {

	public GameObject mensajeCancelar;

	public GameObject pagina;
	
	public AudioClip clickamos;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetButtonDown("Fire2")&& SemaforosMando.errorOk){

			ManagerSonido.sonarFinal=true;

			SemaforosMando.errorOk=false;
			
			string errorActual=PlayerPrefs.GetString("errorActualCompra");
			
			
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
		
		ManagerSonido.sonarFinal=true;
		
		SemaforosMando.errorOk=false;
	
		string errorActual=PlayerPrefs.GetString("errorActualCompra");
		
		StartCoroutine(Esperar());

	}
	
	
}
