/*
 * When the player enters the trigger, this component blocks powers and player input, slides a
 * dialogue panel down with iTween and, after one second, shows the first line in Spanish or
 * English. Fire2 or a click on the panel moves the index i forward. After the last line, Update
 * and OnGUI run the same ending: they restore powers, control, the timer and the pause display,
 * hide the panel and set bajar. While bajar is set, Update moves the barrier down one step per
 * frame until recorrido0 reaches recorrido.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Dialogue started by the player entering the trigger; at the end it restores powers, control and
/// pause, and lowers the barrier with a sound.
/// </summary>
[Serializable]
public class triggerAltar : MonoBehaviour
{
	private bool comenzarTutorial;

	public GUISkin aspecto;

	public Texture texturaFondo;

	public GameObject referenciaFondo;

	private bool entrado;

	/// <summary>
	/// Text shown in the panel; null means no line is on screen, which blocks both advance paths.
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

	private bool LerpIda;

	private bool LerpVuelta;

	private Vector3 endPoint;

	private Vector3 startPoint;

	public float duracionIda;

	public float duracionVuelta;

	public int tiempoIda;

	public int tiempoVuelta;

	private float startTime;

	private float toIn;

	private Vector3 posCam;

	private Porcentaje ocultarPor;

	public GameObject camaraJuego;

	public GameObject camMuros;

	public int secuenciaACargar;

	public int secuenciaAGuardar;

	public AudioClip sonidoAvanzar;

	private PersonajeA0 desactivo;

	private objetoPausaA0 ocultarPausa;

	public GameObject barrera;

	public int recorrido;

	private bool bajar;

	/// <summary>
	/// Frames the barrier has moved so far; it climbs toward recorrido while bajar is set and falls
	/// back toward zero otherwise.
	/// </summary>
	private int recorrido0;

	private bool playerStay;

	private bool boxStay;

	private bool sonar;

	private bool cambiar;

	private bool cambiar2;

	public AudioClip abrir;

	public string[] mensajes;

	public string[] mensajesIngles;

	/// <summary>
	/// Index into both mensajes and mensajesIngles. Only the length of mensajes is checked, so
	/// mensajesIngles needs at least as many entries.
	/// </summary>
	private int i;

	/// <summary>
	/// True from trigger entry until the last line; only the Fire2 path checks it.
	/// </summary>
	private bool botonDialogo;

	public triggerAltar()
	{
		entrado = true;
		// Editor-set values override these defaults.
		duracionIda = 1f;
		duracionVuelta = 1f;
		tiempoIda = 1;
		tiempoVuelta = 3;
		// Barrier moves one step per frame for recorrido frames, so its travel depends on frame
		// count times deltaTime, about 1 unit per second.
		recorrido = 50;
		sonar = true;
		cambiar = true;
		cambiar2 = true;
	}

	public virtual void Start()
	{
		i = 0;
		recorrido0 = 0;
		desactivo = (PersonajeA0)GetComponent("PersonajeA0");
		ocultarPausa = (objetoPausaA0)GetComponent("objetoPausaA0");
		personaje = GameObject.FindWithTag("Player");
		ocultarPor = (Porcentaje)GetComponent("Porcentaje");
		ancho = Screen.width;
		alto = Screen.height;
		// The panel size is a fraction of the screen; at 1280x720 it is 800 by 135 pixels.
		tamFondox = ancho * 10f / 16f;
		tamFondoy = alto * 3f / 16f;
		Vector3 position = referenciaFondo.transform.position;
		// Left edge at one eighth of the width, which is 160 at a width of 1280.
		position.x = ancho / 4f - ancho / 8f;
		referenciaFondo.transform.position = position;
		position = referenciaFondo.transform.position;
		// Starting at minus its own height keeps the panel fully above the top edge, the same spot
		// salirFondo later sends it back to.
		position.y = -tamFondoy;
		referenciaFondo.transform.position = position;
		// Shown position, one sixteenth of the height down, which is 45 at a height of 720.
		entrarFondo = alto / 16f;
		salirFondo = -tamFondoy;
		tamFontInfo = 42;
		// Font size by width: 32 below 900, 62 above 1500, otherwise 42.
		if (!(ancho >= 900f))
		{
			tamFontInfo = 32;
		}
		if (!(ancho <= 1500f))
		{
			tamFontInfo = 62;
		}
		// Widths of exactly 960 or 1024 override the rule above: the panel shifts left by width/64
		// (16 at 1024) and the font is 36.
		if (ancho == 960f || ancho == 1024f)
		{
			position = referenciaFondo.transform.position;
			position.x = ancho / 4f - ancho / 8f - ancho / 64f;
			referenciaFondo.transform.position = position;
			tamFontInfo = 36;
		}
	}

	public virtual void Update()
	{
		// info stays null during the one-second slide-in, so Fire2 presses before the first line
		// appears do nothing.
		if (Input.GetButtonDown("Fire2") && botonDialogo && info != null)
		{
			audio.PlayOneShot(sonidoAvanzar);
			i++;
			// With three lines, the third press makes i equal to 3 and ends the dialogue here.
			if (i >= mensajes.Length)
			{
				PersonajeA0.usarPoderes = true;
				botonDialogo = false;
				audio.PlayOneShot(sonidoAvanzar);
				personaje = GameObject.FindWithTag("Player");
				PlayerScript playerScript = (PlayerScript)personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				PersonajeA0.controlDialogo = true;
				PersonajeA0.activarPergamino();
				PersonajeA0.mostrarTiempo = true;
				objetoPausaA0.mostrar = true;
				PersonajeA0 personajeA = (PersonajeA0)GetComponent("PersonajeA0");
				PersonajeA0.controlDialogo = true;
				objetoPausaA0 objetoPausaA = (objetoPausaA0)GetComponent("objetoPausaA0");
				objetoPausaA0.mostrar = true;
				// The barrier block further down in this same Update starts lowering on this
				// frame; a click in OnGUI starts it on the next Update.
				bajar = true;
				// Clearing info hides the text and stops both advance paths until the next trigger
				// entry sets a line again.
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
				LerpIda = false;
			}
			else if (ManagerIdioma.idioma != "Spanish")
			{
				info = mensajesIngles[i];
			}
			else
			{
				info = mensajes[i];
				Debug.Log("i " + i);
			}
		}
		// bajar is never reset here, so once lowered the raising branch below does not run.
		if (bajar && recorrido0 < recorrido)
		{
			barrera.gameObject.transform.Translate(0f, -1f * Time.deltaTime, 0f);
			recorrido0++;
			reproducirAbrir();
		}
		if (!bajar && recorrido0 > 0)
		{
			barrera.gameObject.transform.Translate(0f, 1f * Time.deltaTime, 0f);
			recorrido0--;
			reproducirAbrir();
		}
	}

	public virtual void reproducirAbrir()
	{
		// sonar is set false on first play and never reset, so the opening sound plays once per
		// instance.
		if (sonar)
		{
			Debug.Log("REPRODUCIMOS ABRIR");
			sonar = false;
			audio.PlayOneShot(abrir);
		}
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			PersonajeA0.usarPoderes = false;
			botonDialogo = true;
			// Re-entering the trigger restarts the dialogue from the first line.
			i = 0;
			GameObject.Find("Arriba").animation.Stop();
			// personaje comes from Start; entering before Start has run would leave it unset.
			PlayerScript playerScript = (PlayerScript)personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			PersonajeA0.controlDialogo = false;
			objetoPausaA0.mostrar = false;
			// The coroutine sets info one second later, and only that makes the dialogue able to
			// advance.
			StartCoroutine_Auto(dialogo2());
		}
	}

	public virtual IEnumerator dialogo2()
	{
		Personaje.controlDialogo = false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
		yield return new WaitForSeconds(1);
		// Any language value other than "Spanish" selects the English lines.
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
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		// The panel is drawn as a button with the Label style so a click on it advances the
		// dialogue. This path checks info but not botonDialogo.
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, new GUIStyle("Label")) && info != null)
		{
			audio.PlayOneShot(sonidoAvanzar);
			i++;
			if (i >= mensajes.Length)
			{
				PersonajeA0.usarPoderes = true;
				botonDialogo = false;
				audio.PlayOneShot(sonidoAvanzar);
				personaje = GameObject.FindWithTag("Player");
				PlayerScript playerScript = (PlayerScript)personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				PersonajeA0.controlDialogo = true;
				PersonajeA0.activarPergamino();
				PersonajeA0.mostrarTiempo = true;
				objetoPausaA0.mostrar = true;
				PersonajeA0 personajeA = (PersonajeA0)GetComponent("PersonajeA0");
				PersonajeA0.controlDialogo = true;
				objetoPausaA0 objetoPausaA = (objetoPausaA0)GetComponent("objetoPausaA0");
				objetoPausaA0.mostrar = true;
				bajar = true;
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
				LerpIda = false;
			}
			else if (ManagerIdioma.idioma != "Spanish")
			{
				info = mensajesIngles[i];
			}
			else
			{
				info = mensajes[i];
				Debug.Log("i " + i);
			}
		}
		// Every rectangle reads the transform position that iTween animates, so the texture and
		// text slide along with it.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		// The aspecto skin is set back after the panel is drawn.
		GUI.skin = aspecto;
	}

	public virtual void Main()
	{
	}
}
