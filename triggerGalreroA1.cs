/*
 * Runs a timed dialogue in a panel that starts above the screen, slides down after
 * tiempoComienzoDialogo seconds and steps through mensajes or mensajesIngles. Start sizes the
 * panel and font from the screen, waits, swaps the dama texture and starts dialogo2, which tweens
 * the panel in and shows the first line a second later. Update and OnGUI share i, info and
 * botonDialogo and advance the same way, on Fire2 or on a click on the panel.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs one dialogue after a start delay: swaps the "dama" texture, advances lines by Fire2 or
/// click on the panel, then restores looks, hides the panel, starts the camera return and enables
/// dialogoGalrero2.
/// </summary>
[Serializable]
public class triggerGalreroA1 : MonoBehaviour
{
	private bool comenzarTutorial;

	public GUISkin aspecto;

	public Texture texturaFondo;

	public GameObject referenciaFondo;

	private bool entrado;

	/// <summary>
	/// Text drawn in the panel; it stays null until dialogo2 sets the first line, and advancing
	/// needs it to equal line i in either language.
	/// </summary>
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

	public GameObject cherry;

	public GameObject bad;

	private Texture cherryOld;

	public Texture cherryAsustada;

	private Texture badOld;

	public Texture badContento;

	public GameObject dialogoGalrero2;

	public AudioClip sonidoAvanzar;

	public string[] mensajes;

	public string[] mensajesIngles;

	/// <summary>
	/// Index of the current line in both arrays, so mensajesIngles needs at least mensajes.Length
	/// entries.
	/// </summary>
	private int i;

	/// <summary>
	/// Set after the start delay and cleared at the end, so input only advances the dialogue in
	/// between.
	/// </summary>
	private bool botonDialogo;

	public triggerGalreroA1()
	{
		entrado = true;
	}

	public virtual IEnumerator Start()
	{
		i = 0;
		ancho = Screen.width;
		alto = Screen.height;
		// Panel is 10/16 of the screen width by 3/16 of its height; at 1280x720 that is 800x135,
		// placed at x = 1280/4 - 1280/8 = 160 and parked at y = -135, just above the top edge.
		tamFondox = ancho * 10f / 16f;
		tamFondoy = alto * 3f / 16f;
		Vector3 position = referenciaFondo.transform.position;
		position.x = ancho / 4f - ancho / 8f;
		referenciaFondo.transform.position = position;
		position = referenciaFondo.transform.position;
		position.y = -tamFondoy;
		referenciaFondo.transform.position = position;
		// OnGUI uses the transform position as the panel's screen rectangle, so tweening y between
		// entrarFondo and salirFondo moves the drawn panel; at 720 high it enters to y = 45.
		entrarFondo = alto / 16f;
		salirFondo = -tamFondoy;
		tamFontInfo = 42;
		// Font is 42 by default, 32 below 900 pixels wide and 62 above 1500; widths 960 and 1024
		// then use 36 and shift the panel left by width/64, so 1024 gives x = 128 - 16 = 112.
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
		// The dama texture is saved before the swap so the end of the dialogue can put it back.
		cherryOld = GameObject.Find("dama").renderer.material.GetTexture("_MainTex");
		GameObject.Find("dama").renderer.material.SetTexture("_MainTex", cherryAsustada);
		botonDialogo = true;
		StartCoroutine_Auto(dialogo2());
	}

	public virtual void Update()
	{
		// The text check ignores presses during the one-second slide-in, while info is still null.
		if (Input.GetButtonDown("Fire2") && botonDialogo && (info == mensajes[i] || info == mensajesIngles[i]))
		{
			audio.PlayOneShot(sonidoAvanzar);
			i++;
			// With a single message, i is 1 here and at the end check in the same press, so badOld
			// is saved before it is restored.
			if (i == 1)
			{
				badOld = bad.renderer.material.GetTexture("_MainTex");
				bad.renderer.material.SetTexture("_MainTex", badContento);
				cherry.animation.Stop();
				bad.animation.Play("badSaltosA1");
			}
			if (i >= mensajes.Length)
			{
				botonDialogo = false;
				audio.PlayOneShot(sonidoAvanzar);
				GameObject.Find("dama").renderer.material.SetTexture("_MainTex", cherryOld);
				bad.renderer.material.SetTexture("_MainTex", badOld);
				bad.animation.Stop();
				// With botonDialogo and info cleared, no further advance runs.
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
				// Switches lerpCamaras from its outward lerp to the return and stamps toIn with
				// the current time.
				lerpCamaras.LerpIda = false;
				lerpCamaras.toIn = Time.time;
				lerpCamaras.LerpVuelta = true;
				dialogoGalrero2.active = true;
			}
			else if (ManagerIdioma.idioma != "Spanish")
			{
				// Any language other than "Spanish" uses mensajesIngles.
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
		// info is set only after this wait, which keeps input from advancing while the panel is
		// still sliding in.
		yield return new WaitForSeconds(1);
		if (ManagerIdioma.idioma != "Spanish")
		{
			info = mensajesIngles[i];
		}
		else
		{
			info = mensajes[i];
		}
		cherry.animation.Play("cherrySaltosA1");
	}

	public virtual void OnGUI()
	{
		// Applies the font size from Start to aspecto2 for the panel, and aspecto is restored as
		// the skin after drawing.
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		// Click path duplicates the Fire2 path and is gated by botonDialogo before the text check,
		// which together stop clicks before and after the dialogue.
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, new GUIStyle("Label")) && botonDialogo && (info == mensajes[i] || info == mensajesIngles[i]))
		{
			audio.PlayOneShot(sonidoAvanzar);
			i++;
			if (i == 1)
			{
				badOld = bad.renderer.material.GetTexture("_MainTex");
				bad.renderer.material.SetTexture("_MainTex", badContento);
				cherry.animation.Stop();
				bad.animation.Play("badSaltosA1");
			}
			if (i >= mensajes.Length)
			{
				botonDialogo = false;
				audio.PlayOneShot(sonidoAvanzar);
				GameObject.Find("dama").renderer.material.SetTexture("_MainTex", cherryOld);
				bad.renderer.material.SetTexture("_MainTex", badOld);
				bad.animation.Stop();
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
				lerpCamaras.LerpIda = false;
				lerpCamaras.toIn = Time.time;
				lerpCamaras.LerpVuelta = true;
				dialogoGalrero2.active = true;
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
		// The button uses the Label style, so this texture and the label give the panel its look,
		// both at the tweened position.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		GUI.skin = aspecto;
	}

	public virtual void Main()
	{
	}
}
