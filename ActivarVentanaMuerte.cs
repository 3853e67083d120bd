/*
 * Start copies the inspector-assigned death window and pause objects into static fields, so the
 * static activarMuerte and desactivarMuerte can show or hide them without an instance. Start must
 * run before either static call, or those fields are still null.
 */
using UnityEngine;

[System.Serializable]
public class ActivarVentanaMuerte : MonoBehaviour {
	public GameObject referenciaMuerte;
	public GameObject objPausa;
	public GameObject pause;

	static public GameObject ventanaMuerte;
	static public GameObject objPausaEstatica;
	static public GameObject pauseEstatica;

	private GameObject tienda;
	
	// Use this for initialization
	public void Start () {
		ventanaMuerte = referenciaMuerte;
		objPausaEstatica = objPausa;
		pauseEstatica = pause;
		tienda = GameObject.FindWithTag("tienda");
	}

	static public void activarMuerte()
	{
		ventanaMuerte.active = true;
		refMuerte.subirBotones = true;
		objPausaEstatica.active = true;
		pauseEstatica.active = true;
	}
	static public void desactivarMuerte() {
		ventanaMuerte.active = false;
		objPausaEstatica.active = false;
		pauseEstatica.active = false;
		
	}
}
