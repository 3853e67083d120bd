/*
 * Closes a purchase error window. Fire2 while SemaforosMando.errorOk is set, or a click, clears
 * errorOk and flags the end sound. If the stored error is the not-enough-coins text in either
 * language, it moves the three item displays to the last items and resets the page label. One
 * second later the shop unlocks and the window hides.
 */
using UnityEngine;
using System.Collections;

public class NoPoderComprar : MonoBehaviour {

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
			
			if(errorActual.Equals("Monedas insuficientes") || errorActual.Equals("Not enough currencies")){
				
				// With N names the displays show indexes N-3, N-2 and N-1; for N = 30 that is 27,
				// 28 and 29, and the page reads "30/30".
				MostrarObjeto.posicion=MostrarObjeto.nombreObjetos.Length-3;

				MostrarObjeto2.posicion=MostrarObjeto2.nombreObjetos.Length-2;
				
				MostrarObjeto3.posicion=MostrarObjeto3.nombreObjetos.Length-1;
				
				pagina.GetComponent<TextMesh>().text=MostrarObjeto.nombreObjetos.Length.ToString()+"/30";
				
			}
			
			else{
				
			}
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
	
	
	/// <summary>
	/// Unlike the Fire2 path, a click does not check errorOk first.
	/// </summary>
	void OnMouseDown(){
		
		ManagerSonido.sonarFinal=true;
		
		SemaforosMando.errorOk=false;
	
		string errorActual=PlayerPrefs.GetString("errorActualCompra");
		
		if(errorActual.Equals("Monedas insuficientes") || errorActual.Equals("Not enough currencies")){
			
			MostrarObjeto.posicion=MostrarObjeto.nombreObjetos.Length-3;
			
			MostrarObjeto2.posicion=MostrarObjeto2.nombreObjetos.Length-2;
			
			MostrarObjeto3.posicion=MostrarObjeto3.nombreObjetos.Length-1;
			
			pagina.GetComponent<TextMesh>().text=MostrarObjeto.nombreObjetos.Length.ToString()+"/30";
			
		}
		
		else{
			
		}
		StartCoroutine(Esperar());

	}
	
	
}
