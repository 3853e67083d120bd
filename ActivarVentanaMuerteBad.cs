/*
 * Uses the same static show and hide pattern as ActivarVentanaMuerte, adding a battle camera
 * object that is toggled with the others and a static copy of the nivel string. Start copies every
 * inspector reference into the statics, so it must run before activarMuerte or desactivarMuerte.
 * Each Start overwrites the statics, so the last instance to start decides which objects are
 * toggled.
 */
using UnityEngine;

[System.Serializable]
public class ActivarVentanaMuerteBad : MonoBehaviour {
	public GameObject referenciaMuerte;
	public GameObject objPausa;
	public GameObject camBatalla;
	public string nivel;

	static public string nivelEstatica;
	static public GameObject camBatallaEstatica;

	public GameObject pause;
	
	static public GameObject ventanaMuerte;
	static public GameObject objPausaEstatica;
	static public GameObject pauseEstatica;
	
	private GameObject tienda;
	
	// Use this for initialization
	public void Start() {
		nivelEstatica = nivel;
		ventanaMuerte = referenciaMuerte;
		objPausaEstatica = objPausa;
		pauseEstatica = pause;
		camBatallaEstatica = camBatalla;

		tienda = GameObject.FindWithTag("tienda");
	}

	static public void activarMuerte() {
		ventanaMuerte.active = true;
		objPausaEstatica.active = true;
		pauseEstatica.active = true;
		camBatallaEstatica.active = true;
	}
	
	static public void desactivarMuerte() {
		ventanaMuerte.active = false;
		objPausaEstatica.active = false;
		pauseEstatica.active = false;
		camBatallaEstatica.active = false;
		
	}
	
}
