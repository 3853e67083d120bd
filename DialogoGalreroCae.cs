/*
 * Runs a timed dialogue panel. Start sizes the panel from the screen and parks it above the top
 * edge, waits tiempoComienzoDialogo seconds, then slides it in and shows the first message in
 * Spanish or English according to ManagerIdioma.idioma. Each Fire2 press in Update, or click on
 * the panel in OnGUI, advances the static MensajeIndice. After the last message it saves
 * guardarSecuencia, reactivates the player, slides the panel out and loads nivelACargar four
 * seconds later. referenciaFondo's position serves as the panel's GUI origin, and that position is
 * what iTween animates.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DialogoGalreroCae : MonoBehaviour
{
	[NonSerialized]
	public static bool mostrarTexto = true;

	private bool comenzarTutorial;

	public GUISkin aspecto;

	public Texture texturaFondo;

	public GameObject referenciaFondo;

	private string info;

	private GameObject personaje;

	private float ancho;

	private float alto;

	private float tamFondox;

	private float tamFondoy;

	private int tamFontInfo;

	private float entrarFondo;

	private float salirFondo;

	public GUISkin aspecto2;

	public float tiempoComienzoDialogo;

	public string nivelACargar = "A1S2";

	public AudioClip sonidoAvanzar;

	public string[] mensajes;

	public string[] mensajesIngles;

	[NonSerialized]
	public static int MensajeIndice = 0;

	private bool botonDialogo;

	public int guardarSecuencia;

	public virtual IEnumerator Start()
	{
		fadeYDecfade.decfade = true;
		fadeYDecfade.espero = false;
		personaje = GameObject.FindWithTag("Player");
		Porcentaje.mostrarPor = false;
		MensajeIndice = 0;
		ancho = Screen.width;
		alto = Screen.height;
		// The panel is 10/16 of the width by 3/16 of the height; at 1280x720 that is 800 by 135,
		// placed at x = 320 - 80 = 240 and at y = -135 above the top edge, with entrarFondo = 240
		// + 180 = 420.
		tamFondox = ancho * 10 / 16;
		tamFondoy = alto * 3 / 16;
		float fondox = ancho / 4 - ancho / 16;
		Vector3 posicionFondo = referenciaFondo.transform.position;
		posicionFondo.x = fondox;
		referenciaFondo.transform.position = posicionFondo;
		float fondoy = -tamFondoy;
		posicionFondo = referenciaFondo.transform.position;
		posicionFondo.y = fondoy;
		referenciaFondo.transform.position = posicionFondo;
		entrarFondo = alto / 3 + alto / 4;
		salirFondo = -tamFondoy;
		// Font size steps with width: 32 below 900, 42 from 900 to 1500, 62 above 1500, and 36 at
		// exactly 960 or 1024.
		tamFontInfo = 42;
		if (ancho < 900)
		{
			tamFontInfo = 32;
		}
		if (ancho > 1500)
		{
			tamFontInfo = 62;
		}
		if (ancho == 960 || ancho == 1024)
		{
			float fondox2 = ancho / 4 - ancho / 16;
			Vector3 posicionFondo2 = referenciaFondo.transform.position;
			posicionFondo2.x = fondox2;
			referenciaFondo.transform.position = posicionFondo2;
			entrarFondo = alto / 3 + alto / 8 + alto / 8;
			tamFontInfo = 36;
		}
		// botonDialogo stays false until the wait ends, so Fire2 does nothing before the panel
		// arrives.
		yield return new WaitForSeconds(tiempoComienzoDialogo);
		botonDialogo = true;
		dialogo2();
	}

	public virtual void Update()
	{
		if (Input.GetButtonDown("Fire2") && botonDialogo)
		{
			// Advances only when the shown text matches the current entry in either language, so a
			// press after info is cleared on the last message does nothing.
			if (info == mensajes[MensajeIndice] || info == mensajesIngles[MensajeIndice])
			{
				audio.PlayOneShot(sonidoAvanzar);
				MensajeIndice++;
				fadeYDecfade.transparentar = true;
				mostrarTexto = false;
				fadeYDecfade.espero = true;
				// Past the last message, clearing botonDialogo stops further presses, the panel
				// slides back to salirFondo, and cargarNivel loads the next scene after 4 s.
				if (MensajeIndice >= mensajes.Length)
				{
					botonDialogo = false;
					fadeGalreroCae.fade = true;
					fadeYDecfade.transparentar = false;
					audio.PlayOneShot(sonidoAvanzar);
					PlayerPrefs.SetInt("secuencia", guardarSecuencia);
					personaje = GameObject.FindWithTag("Player");
					PlayerScript scriptPerso = (PlayerScript)personaje.GetComponent("PlayerScript");
					PlayerScript.activar();
					info = null;
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
					fade.aic = true;
					StartCoroutine_Auto(cargarNivel());
				}
				else
				{
					if (ManagerIdioma.idioma != "Spanish")
					{
						info = mensajesIngles[MensajeIndice];
					}
					else
					{
						info = mensajes[MensajeIndice];
					}
				}
			}
		}
	}

	public virtual void dialogo2()
	{
		Personaje.controlDialogo = false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
		if (ManagerIdioma.idioma != "Spanish")
		{
			info = mensajesIngles[MensajeIndice];
		}
		else
		{
			info = mensajes[MensajeIndice];
		}
	}

	public virtual void OnGUI()
	{
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		// A lower depth draws this GUI above GUI with a higher depth.
		GUI.depth = -1001;

		// Messages at these indexes are drawn in red.
		if (MensajeIndice == 4 || MensajeIndice == 6 || MensajeIndice == 8 || MensajeIndice == 9 || MensajeIndice == 10)
		{
			Debug.Log("TEXTO EN ROJO");
			GUI.color = Color.red;
		}
		// An invisible Label-styled button over the panel makes a click act like Fire2, and this
		// path checks both array bounds before comparing.
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
		{
			if (MensajeIndice < mensajes.Length && MensajeIndice < mensajesIngles.Length && (info == mensajes[MensajeIndice] || info == mensajesIngles[MensajeIndice]))
			{
				audio.PlayOneShot(sonidoAvanzar);
				MensajeIndice++;
				fadeYDecfade.transparentar = true;
				mostrarTexto = false;
				fadeYDecfade.espero = true;
				if (MensajeIndice >= mensajes.Length)
				{
					botonDialogo = false;
					fadeGalreroCae.fade = true;
					fadeYDecfade.transparentar = false;
					audio.PlayOneShot(sonidoAvanzar);
					PlayerPrefs.SetInt("secuencia", guardarSecuencia);
					personaje = GameObject.FindWithTag("Player");
					PlayerScript scriptPerso = (PlayerScript)personaje.GetComponent("PlayerScript");
					PlayerScript.activar();
					info = null;
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
					fade.aic = true;
					StartCoroutine_Auto(cargarNivel());
				}
				else
				{
					if (ManagerIdioma.idioma != "Spanish")
					{
						info = mensajesIngles[MensajeIndice];
					}
					else
					{
						info = mensajes[MensajeIndice];
					}
				}
			}
		}
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
		// mostrarTexto is static and every advance sets it false here, so the label stays hidden
		// while it remains false.
		if (mostrarTexto)
		{
			GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		}
		// Puts aspecto back as the skin for GUI drawn after this.
		GUI.skin = aspecto;
	}

	public virtual IEnumerator cargarNivel()
	{
		yield return new WaitForSeconds(4f);
		Application.LoadLevel(nivelACargar);
	}
}
