/*
 * Runs a timed dialogue in a panel that slides in from above the screen and steps through mensajes
 * or mensajesIngles on Fire2 or on a click on the panel. Start may switch the Personaje music,
 * sizes the panel and font from the screen, waits tiempoComienzoDialogo seconds and starts
 * dialogo2, which tweens the panel in and shows the first line after a second. Update and OnGUI
 * share i, info and botonDialogo; after the last line they reactivate the player, set
 * Porcentaje.mostrarPor, tween the panel out and store secuenciaAGuardar under "secuencia".
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Same panel as triggerGalreroA1 but without character swaps; at the end it gives control back,
/// shows the percentage and saves secuenciaAGuardar.
/// </summary>
[Serializable]
public class triggerGalreroA2 : MonoBehaviour
{
	private bool comenzarTutorial;

	public GUISkin aspecto;

	public Texture texturaFondo;

	public GameObject referenciaFondo;

	private bool entrado;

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

	public int tiempoComienzoDialogo;

	/// <summary>
	/// Value written to the "secuencia" PlayerPrefs key when the dialogue ends.
	/// </summary>
	public int secuenciaAGuardar;

	public AudioClip musicaTriste;

	public AudioClip sonidoAvanzar;

	public string[] mensajes;

	public string[] mensajesIngles;

	private int i;

	private bool botonDialogo;

	public triggerGalreroA2()
	{
		entrado = true;
	}

	public virtual IEnumerator Start()
	{
		// Only when the saved "secuencia" is 28 does the Personaje object's AudioSource switch to
		// musicaTriste and play at full volume.
		if (PlayerPrefs.GetInt("secuencia") == 28)
		{
			((AudioSource)GameObject.Find("Personaje").GetComponent(typeof(AudioSource))).audio.clip = musicaTriste;
			((AudioSource)GameObject.Find("Personaje").GetComponent(typeof(AudioSource))).audio.volume = 1f;
			((AudioSource)GameObject.Find("Personaje").GetComponent(typeof(AudioSource))).audio.Play();
		}
		i = 0;
		ancho = Screen.width;
		alto = Screen.height;
		// At 1920x1080 the panel is 1200x202.5 at x = 1920/8 = 240, starting at y = -202.5 and
		// entering to y = 1080/16 = 67.5.
		tamFondox = ancho * 10f / 16f;
		tamFondoy = alto * 3f / 16f;
		Vector3 position = referenciaFondo.transform.position;
		position.x = ancho / 4f - ancho / 8f;
		referenciaFondo.transform.position = position;
		position = referenciaFondo.transform.position;
		position.y = -tamFondoy;
		referenciaFondo.transform.position = position;
		entrarFondo = alto / 16f;
		salirFondo = -tamFondoy;
		tamFontInfo = 42;
		// 800 wide gives 32, 1280 gives 42 and 1920 gives 62; 960 and 1024 use 36 and move the
		// panel left by width/64.
		if (!(ancho >= 900f))
		{
			tamFontInfo = 32;
		}
		if (!(ancho <= 1500f))
		{
			tamFontInfo = 62;
		}
		if (ancho == 960f || ancho == 1024f)
		{
			position = referenciaFondo.transform.position;
			position.x = ancho / 4f - ancho / 8f - ancho / 64f;
			referenciaFondo.transform.position = position;
			tamFontInfo = 36;
		}
		yield return new WaitForSeconds(tiempoComienzoDialogo);
		botonDialogo = true;
		StartCoroutine_Auto(dialogo2());
	}

	public virtual void Update()
	{
		// Line i must already be showing, so presses during the start delay and the one-second
		// slide-in do nothing.
		if (Input.GetButtonDown("Fire2") && botonDialogo && (info == mensajes[i] || info == mensajesIngles[i]))
		{
			audio.PlayOneShot(sonidoAvanzar);
			i++;
			// Here i equals mensajes.Length, and clearing botonDialogo first keeps any later press
			// from reaching this block.
			if (i >= mensajes.Length)
			{
				botonDialogo = false;
				PlayerScript.activar();
				Porcentaje.mostrarPor = true;
				audio.PlayOneShot(sonidoAvanzar);
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
				// Progress is saved only once the whole dialogue has been stepped through.
				PlayerPrefs.SetInt("secuencia", secuenciaAGuardar);
			}
			else if (ManagerIdioma.idioma != "Spanish")
			{
				info = mensajesIngles[i];
			}
			else
			{
				info = mensajes[i];
			}
		}
	}

	public virtual IEnumerator dialogo2()
	{
		Personaje.controlDialogo = false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
		// info stays null through this wait, which keeps input from advancing early.
		yield return new WaitForSeconds(1);
		if (ManagerIdioma.idioma != "Spanish")
		{
			info = mensajesIngles[i];
		}
		else
		{
			info = mensajes[i];
		}
	}

	public virtual void OnGUI()
	{
		// Applies the font size from Start to aspecto2 for the panel, and aspecto is restored as
		// the skin after drawing.
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		// Click path mirrors Update; botonDialogo being false after the end keeps later clicks from saving
		// again.
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, new GUIStyle("Label")) && botonDialogo && (info == mensajes[i] || info == mensajesIngles[i]))
		{
			audio.PlayOneShot(sonidoAvanzar);
			i++;
			if (i >= mensajes.Length)
			{
				botonDialogo = false;
				PlayerScript.activar();
				Porcentaje.mostrarPor = true;
				audio.PlayOneShot(sonidoAvanzar);
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
				PlayerPrefs.SetInt("secuencia", secuenciaAGuardar);
			}
			else if (ManagerIdioma.idioma != "Spanish")
			{
				info = mensajesIngles[i];
			}
			else
			{
				info = mensajes[i];
			}
		}
		// Texture and label are drawn at the transform's position, so they follow the tween in and
		// out.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		GUI.skin = aspecto;
	}

	public virtual void Main()
	{
	}
}
