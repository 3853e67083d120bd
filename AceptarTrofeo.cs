/*
 * Closes the trophy purchase message, on the "Fire2" button while SemaforosMandoTrofeo.comprarOk
 * is set or on a click on this object; it signals ManagerSonido, unblocks the shop and clears the
 * flag.
 */
using UnityEngine;

public class AceptarTrofeo : MonoBehaviour {

	public GameObject mensajeCompra;
	public GameObject numContadorMonedas;
	public GameObject mensajeCompradoOK;
	public AudioClip clickamos;
    public static string m_Log = null;
	
	// Update is called once per frame
	void Update () {
		// Clearing comprarOk below makes later presses do nothing until the flag is set again.
		if(Input.GetButtonDown("Fire2")&& SemaforosMandoTrofeo.comprarOk){
			ManagerSonido.sonarFinal=true;
			SemaforosMandoTrofeo.bloquearTienda=false;
			SemaforosMandoTrofeo.comprarOk=false;
			mensajeCompra.SetActive(false);
		}
	}
	
	void OnMouseDown(){
		ManagerSonido.sonarFinal=true;
		SemaforosMandoTrofeo.bloquearTienda=false;
		SemaforosMandoTrofeo.comprarOk=false;
		mensajeCompra.SetActive(false);
	}

    private string m_note;

}
