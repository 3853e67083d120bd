/*
 * Runs a scripted boss fight: a cutscene dialogue when the player enters this trigger, a random
 * rock-fall phase, three timed demon waves, the boss's death explosions, and a closing dialogue
 * that saves progress and spawns an exit. The static estado field is the shared state machine.
 * OnTriggerEnter moves it from 0 to 1, the opening dialogue ends at 2, the waves run 4 through 7,
 * 3 starts the death sequence, and estado3 parks it at 8. Update drives the combat phases each
 * frame and, with OnGUI, advances dialogue by matching the text held in info. Coroutines handle
 * timed steps, with detenido and reanudar inserting 5 second pauses between stages.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Batallaboss2 : MonoBehaviour
{
	/// <summary>
	/// Six cameras that cambiarCamara switches between, one per cutscene speaker plus the gameplay
	/// and boss-death views.
	/// </summary>
	public Camera camaraJuego;

	public Camera camaraBad;

	public Camera camaraBoss;

	public Camera camaraGalrero;

	public Camera camaraCherry;

	public Camera camaraMuerteBoss;

	/// <summary>
	/// Only its transform position is used, as the GUI screen position of the dialogue panel that
	/// iTween slides on and off screen.
	/// </summary>
	public GameObject referenciaFondo;

	public GUISkin aspecto;

	public Texture texturaFondo;

	public GameObject kabuki;

	/// <summary>
	/// Prefab spawned high above the arena in the rock phase, at x 95 to 110 or at x equal to the
	/// random roll.
	/// </summary>
	public Rigidbody rocas;

	/// <summary>
	/// Crate prefab, four of which are dropped at random arena spots at the start of waves two and
	/// three.
	/// </summary>
	public GameObject cajaBallesta;

	public GameObject magia;

	public GameObject refdemon;

	private GameObject lucha;

	private GameObject personaje;

	/// <summary>
	/// Spawned at the player's position once the closing dialogue finishes.
	/// </summary>
	public Rigidbody salida;

	public AudioClip cancion;

	public AudioClip explosionHumo;

	public GameObject boss;

	/// <summary>
	/// Spawned where the boss stood, half a second after the boss object is destroyed.
	/// </summary>
	public Rigidbody muerte;

	public Rigidbody explosion;

	/// <summary>
	/// Spawned in two bursts of three by explotar during the boss death sequence.
	/// </summary>
	public Rigidbody bomba;

	/// <summary>
	/// Moved to a fixed spot and rotation at the start of the death sequence so the death camera
	/// frames it.
	/// </summary>
	public GameObject pj;

	public AudioClip audioExplosion;

	public AudioClip musicaBoss;

	public AudioClip sonidoAvanzar;

	public AudioClip sonidoFinal;

	/// <summary>
	/// Demons in waves of three, four and four. A wave counts as cleared when all of its members
	/// are inactive.
	/// </summary>
	public GameObject demon1;

	public GameObject demon2;

	public GameObject demon3;

	public GameObject demon4;

	public GameObject demon5;

	public GameObject demon6;

	public GameObject demon7;

	/// <summary>
	/// Trigger objects switched on together with the demon of the same wave.
	/// </summary>
	public GameObject trigguer1;

	public GameObject trigguer2;

	public GameObject trigguer3;

	public GameObject trigguer4;

	public GameObject trigguer5;

	public GameObject trigguer6;

	public GameObject trigguer7;

	public GameObject trigguer8;

	public GameObject trigguer9;

	public GameObject trigguer10;

	public GameObject trigguer11;

	public GameObject demon8;

	public GameObject demon9;

	public GameObject demon10;

	public GameObject demon11;

	/// <summary>
	/// inicio, inicio2 and inicio3 mark that waves two, three and the final check are armed. Each
	/// is set when the previous wave spawns.
	/// </summary>
	private bool inicio;

	/// <summary>
	/// Crates and the bossa2.restar call happen on the first frame of a wave only. This flag and
	/// lanzarcajas2 are cleared right after.
	/// </summary>
	private bool lanzarcajas;

	private bool inicio2;

	private bool lanzarcajas2;

	private bool inicio3;

	/// <summary>
	/// Each tanda flag lets its wave spawn only once.
	/// </summary>
	private bool tanda1;

	private bool tanda2;

	private bool tanda3;

	/// <summary>
	/// One-shot guards for the smoke explosions, so a timer past its threshold does not respawn
	/// them every frame.
	/// </summary>
	private bool fuego;

	private bool fuego2;

	private bool fuego3;

	/// <summary>
	/// Per-wave timers fed with Time.deltaTime. They only advance on frames where their wave's
	/// conditions all hold.
	/// </summary>
	private float contador;

	private float contador2;

	private float contador3;

	private bool inicio4;

	public AudioClip victoria;

	public GameObject salidaBuena;

	/// <summary>
	/// Phase code shared through a static field. 0 waits for the trigger, 1 is the opening
	/// dialogue, 2 the rock phase, 4 to 7 the waves, 3 the start of the death sequence and 8 after
	/// it.
	/// </summary>
	[NonSerialized]
	public static int estado;

	/// <summary>
	/// Set true on every frame of a combat phase and false whenever a dialogue starts or ends.
	/// </summary>
	[NonSerialized]
	public static bool dialogoBatalla = true;

	/// <summary>
	/// Current dialogue line. It is drawn as the panel label and also serves as the dialogue state,
	/// so both the Update chain and the OnGUI chain must use identical strings.
	/// </summary>
	private string info;

	/// <summary>
	/// Random roll in 0 to 100 that picks the rock-phase attack each frame.
	/// </summary>
	private float aleatorio;

	/// <summary>
	/// While true, every combat phase in Update is skipped. reanudar clears it 5 seconds after it
	/// is set.
	/// </summary>
	private bool detenido;

	private int tiempo;

	public GameObject demonBoss;

	/// <summary>
	/// Screen size captured once in Start. Panel, skip button and font sizes derive from it.
	/// </summary>
	private float ancho;

	private float alto;

	/// <summary>
	/// Panel size: 10/16 of screen width by 3/16 of height. For 1280 by 720 that gives 800 by 135.
	/// </summary>
	private float tamFondox;

	private float tamFondoy;

	private int tamFontInfo;

	/// <summary>
	/// Panel target y values. entrarFondo is alto/16 (45 at 720 high). salirFondo is minus the
	/// panel height, just above the top edge.
	/// </summary>
	private float entrarFondo;

	private float salirFondo;

	public GUISkin aspecto2;

	public Texture Skip;

	private float tamSkip;

	/// <summary>
	/// Created at runtime only to hold the skip button's GUI position for iTween to animate.
	/// </summary>
	private GameObject referenciaSkip;

	public GameObject Arriba;

	/// <summary>
	/// Lets explotar run its bursts only once.
	/// </summary>
	private bool explota;

	/// <summary>
	/// Enables Fire2, Start and panel clicks as dialogue input. It is set by dialogo and dialogo2
	/// and cleared when each dialogue ends.
	/// </summary>
	private bool botonDialogo;

	/// <summary>
	/// Lets esperarTiempo run only once.
	/// </summary>
	private bool espero2;

	/// <summary>
	/// Holds the speaker's normal texture while a temporary expression is shown, so it can be
	/// restored on the next line.
	/// </summary>
	private Texture texturaOld;

	public Texture contento;

	private Texture texturaCherryOld;

	public Texture grito;

	/// <summary>
	/// Lets esperarDialogo run only once.
	/// </summary>
	private bool espero;

	/// <summary>
	/// All flags start true except inicio, inicio2, inicio3 and detenido. This arms wave one, the
	/// crate drops, the one-shot explosions and the once-only coroutines.
	/// </summary>
	public Batallaboss2()
	{
		lanzarcajas = true;
		lanzarcajas2 = true;
		tanda1 = true;
		tanda2 = true;
		tanda3 = true;
		fuego = true;
		fuego2 = true;
		fuego3 = true;
		inicio4 = true;
		explota = true;
		espero2 = true;
		espero = true;
	}

	/// <summary>
	/// Lays out the GUI in screen pixels. Both the panel and the skip button start above the top
	/// edge (negative y) and are slid into view later.
	/// </summary>
	public virtual void Start()
	{
		ancho = Screen.width;
		alto = Screen.height;
		referenciaSkip = new GameObject();
		// x equals ancho/8, so 100 at 800 wide.
		float num = (float)ancho / 4f - (float)ancho / 8f;
		Vector3 position = referenciaSkip.transform.position;
		position.x = num;
		referenciaSkip.transform.position = position;
		// Puts the skip button its own height plus 20 pixels above the screen.
		int num3 = -Skip.height - 20;
		Vector3 position2 = referenciaSkip.transform.position;
		position2.y = num3;
		referenciaSkip.transform.position = position2;
		tamFondox = (float)ancho * 10f / 16f;
		tamFondoy = (float)alto * 3f / 16f;
		float num5 = (float)ancho / 4f - (float)ancho / 8f;
		Vector3 position3 = referenciaFondo.transform.position;
		position3.x = num5;
		referenciaFondo.transform.position = position3;
		float num7 = 0f - tamFondoy;
		Vector3 position4 = referenciaFondo.transform.position;
		position4.y = num7;
		referenciaFondo.transform.position = position4;
		entrarFondo = (float)alto / 16f;
		salirFondo = 0f - tamFondoy;
		tamFontInfo = 42;
		tamSkip = 1f;
		// Font size and skip scale depend on width. 800 wide gives 32 and 0.5, 1920 wide gives 62
		// and 1.25, and anything from 900 to 1500 keeps 42 and 1.
		if ((float)ancho < 900f)
		{
			tamFontInfo = 32;
			tamSkip = 0.5f;
		}
		if ((float)ancho > 1500f)
		{
			tamFontInfo = 62;
			tamSkip = 1.25f;
		}
		// At these widths the skip button shrinks to 0.8 and the panel moves left by ancho/64. At
		// 960 the panel x goes from 120 to 105.
		if (ancho == 960 || ancho == 1024)
		{
			tamSkip = 0.8f;
			float num9 = (float)ancho / 4f - (float)ancho / 8f - (float)ancho / 64f;
			Vector3 position5 = referenciaFondo.transform.position;
			position5.x = num9;
			referenciaFondo.transform.position = position5;
		}
		// Start with gameplay view in phase 0, so OnTriggerEnter is armed.
		cambiarCamara("juego");
		estado = 0;
		contador = 0f;
	}

	/// <summary>
	/// Fires only in phase 0, so re-entering during or after the fight does nothing. It freezes the
	/// player and starts the opening dialogue.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Player" && estado == 0)
		{
			Debug.Log("entraaaaaa");
			personaje = GameObject.FindWithTag("Player");
			PlayerScript playerScript = (PlayerScript)personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			estado = 1;
			// Started by name so that OnGUI's StopCoroutine("dialogo") can cancel it when skipped.
			StartCoroutine("dialogo");
		}
	}

	/// <summary>
	/// Handles dialogue input first, then runs whichever combat phase estado selects. Most phase
	/// checks are separate ifs, so a phase set in one block can run a later block in the same
	/// frame.
	/// </summary>
	public virtual void Update()
	{
		// Fire2 steps the dialogue exactly like clicking the panel in OnGUI. Each branch shows the
		// next line and switches to that speaker's camera.
		if (Input.GetButtonDown("Fire2") && botonDialogo)
		{
			// Opening sequence: six lines, after which the last one hands control back and starts
			// phase 2.
			if (info == "¡Deja de Correr! ¡Acabemos con esto ahora! ¡Tú y yo!")
			{
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("bad");
				// The speaker's texture is swapped for an expression and restored on the next
				// line.
				texturaOld = GameObject.Find("badguy").renderer.material.GetTexture("_MainTex");
				GameObject.Find("badguy").renderer.material.SetTexture("_MainTex", contento);
				info = "¡Kiag ha ha ha!...¿Estás de broma? ¡Estoy tan cerca de conseguirlo!";
			}
			else if (info == "¡Kiag ha ha ha!...¿Estás de broma? ¡Estoy tan cerca de conseguirlo!")
			{
				audio.PlayOneShot(sonidoAvanzar);
				GameObject.Find("badguy").renderer.material.SetTexture("_MainTex", texturaOld);
				info = "La técnica del último Shinobi Master... El poder de los Dioses...";
			}
			else if (info == "La técnica del último Shinobi Master... El poder de los Dioses...")
			{
				audio.PlayOneShot(sonidoAvanzar);
				texturaCherryOld = GameObject.Find("dama").renderer.material.GetTexture("_MainTex");
				GameObject.Find("dama").renderer.material.SetTexture("_MainTex", grito);
				cambiarCamara("cherry");
				info = "¡AkiraaAaa!";
			}
			else if (info == "¡AkiraaAaa!")
			{
				GameObject.Find("dama").renderer.material.SetTexture("_MainTex", texturaCherryOld);
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info = "¡Cherry! ¡CherryYyyY!";
			}
			else if (info == "¡Cherry! ¡CherryYyyY!")
			{
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("boss");
				info = "¡Haz valer el pienso con el que te alimento Horiyoshi!";
			}
			else if (info == "¡Haz valer el pienso con el que te alimento Horiyoshi!")
			{
				// Unpauses the pause menu 4 seconds later, through the once-only esperarDialogo.
				StartCoroutine_Auto(esperarDialogo());
				botonDialogo = false;
				audio.PlayOneShot(sonidoFinal);
				cambiarCamara("juego");
				personaje = GameObject.FindWithTag("Player");
				PlayerScript playerScript = (PlayerScript)personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				PersonajeA2L5.activarPergamino();
				PersonajeA2 personajeA = (PersonajeA2)GetComponent("PersonajeA2");
				dialogoBatalla = false;
				PersonajeA2.controlDialogo = true;
				objetoPausaA2 objetoPausaA = (objetoPausaA2)GetComponent("objetoPausaA2");
				objetoPausaA2L5.mostrar = true;
				PersonajeA2L5 personajeA2L = (PersonajeA2L5)GetComponent("PersonajeA2L5");
				PersonajeA2L5.mostrarTiempo = true;
				info = null;
				estado = 2;
				// Replaces the clip on the player's AudioSource with the boss music.
				reproducirMusica(personaje);
				// Slides the panel and skip button up off screen after a 0.09 s delay.
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
				iTween.MoveTo(referenciaSkip, iTween.Hash("y", salirFondo - tamFondoy, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
			}
			else if (info == "¡Tendrás que encontrarme en mi castillo oculto!")
			{
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("juego");
				info = "¡Maldito!";
			}
			else if (info == "¡Maldito!")
			{
				audio.PlayOneShot(sonidoFinal);
				// Progress is saved as at least 16 and never lowered. A stored value of 20 stays
				// 20, and 10 becomes 16.
				if (PlayerPrefs.GetInt("secuencia") <= 15)
				{
					PlayerPrefs.SetInt("secuencia", 16);
				}
				botonDialogo = false;
				personaje = GameObject.FindWithTag("Player");
				PlayerScript playerScript2 = (PlayerScript)personaje.GetComponent("PlayerScript ");
				PlayerScript.activar();
				PersonajeA2 personajeA2 = (PersonajeA2)GetComponent("PersonajeA2");
				dialogoBatalla = false;
				PersonajeA2.controlDialogo = true;
				objetoPausaA2 objetoPausaA3 = (objetoPausaA2)GetComponent("objetoPausaA2");
				objetoPausaA2L5.mostrar = true;
				PersonajeA2L5 personajeA2L2 = (PersonajeA2L5)GetComponent("PersonajeA2L5");
				PersonajeA2L5.mostrarTiempo = true;
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
				audio.PlayOneShot(victoria);
				Debug.Log("HE GANADO");
				// Spawns the exit at the player. Fire1 is re-enabled 6 seconds later by
				// esperarTiempo.
				UnityEngine.Object.Instantiate(salida, personaje.transform.position, personaje.transform.rotation);
				StartCoroutine_Auto(esperarTiempo());
			}
		}
		// The boss death flag from muerteboss ends the rock phase in every branch, setting estado
		// 0 and disabling this component.
		muerteboss muerteboss = (muerteboss)GetComponent("muerteboss");
		if (estado == 2 && !detenido)
		{
			dialogoBatalla = true;
			// Rock phase. A new roll each unpaused frame picks one of four quarter ranges. Only 75
			// or more pauses, so the phase runs as short bursts between 5 second pauses.
			aleatorio = UnityEngine.Random.value * 100f;
			if (aleatorio < 25f)
			{
				if (!muerteboss.muerto && GameObject.FindWithTag("Player") != null)
				{
					Debug.Log("TIRANDO PIEDRAS");
					personaje = GameObject.FindWithTag("Player");
					// The int overload of Random.Range excludes its maximum, so x falls in 95 to
					// 110.
					UnityEngine.Object.Instantiate(rocas, new Vector3(UnityEngine.Random.Range(95, 111), 52.96365f, 263.4583f), Quaternion.Euler(270f, 0f, 0f));
					personaje = GameObject.FindWithTag("Player");
				}
				else
				{
					estado = 0;
					Debug.Log("ESTADO=" + estado);
					enabled = false;
				}
			}
			else if (aleatorio < 50f)
			{
				// Rolls from 25 to 50 spawn nothing.
				if (!muerteboss.muerto)
				{
					Debug.Log("MUERTO=" + muerteboss.muerto);
					Debug.Log("ataque2");
				}
				else
				{
					estado = 0;
					Debug.Log("ESTADO=" + estado);
					enabled = false;
				}
			}
			else if (aleatorio < 75f)
			{
				if (!muerteboss.muerto)
				{
					Debug.Log("TIRANDO PIEDRAS");
					UnityEngine.Object.Instantiate(magia, new Vector3(99.56743f, 34f, 232.9795f), Quaternion.Euler(0f, 0f, 0f));
					UnityEngine.Object.Instantiate(rocas, new Vector3(UnityEngine.Random.Range(95, 111), 52.96365f, 263.4583f), Quaternion.Euler(270f, 0f, 0f));
					// Reuses the roll as x, so this rock lands between 50 and 75.
					UnityEngine.Object.Instantiate(rocas, new Vector3(aleatorio, 52.96365f, 263.4583f), Quaternion.Euler(270f, 0f, 0f));
					Debug.Log("MUERTO=" + muerteboss.muerto);
					Debug.Log("ataque3");
				}
				else
				{
					estado = 0;
					Debug.Log("ESTADO=" + estado);
					enabled = false;
				}
			}
			else if (!muerteboss.muerto && estado != 0 && GameObject.FindWithTag("Player") != null)
			{
				// A roll of 75 or more drops two rocks, the second at x 75 to 100, then pauses the
				// phase for 5 seconds.
				personaje = GameObject.FindWithTag("Player");
				UnityEngine.Object.Instantiate(rocas, new Vector3(UnityEngine.Random.Range(95, 111), 52.96365f, 263.4583f), Quaternion.Euler(270f, 0f, 0f));
				UnityEngine.Object.Instantiate(rocas, new Vector3(aleatorio, 52.96365f, 263.4583f), Quaternion.Euler(270f, 0f, 0f));
				detenido = true;
				StartCoroutine_Auto(reanudar());
			}
			else
			{
				estado = 0;
				Debug.Log("ESTADO=" + estado);
				enabled = false;
			}
		}
		// Wave one. This class never assigns estado 4 itself. It waits 4 s before the smoke and 5
		// s before the three demons appear.
		if (estado == 4 && !detenido && tanda1)
		{
			dialogoBatalla = true;
			Debug.Log("ENTRAMOS EN ATAQUE 1");
			if (inicio4)
			{
				// contador3 reaches 4 after about 4 seconds of frames. The fuego3 guard keeps the
				// three smoke bursts to one spawn.
				contador3 += Time.deltaTime;
				if (contador3 >= 4f && fuego3)
				{
					fuego3 = false;
					audio.PlayOneShot(explosionHumo);
					UnityEngine.Object.Instantiate(explosion, new Vector3(93.52608f, 38.30903f, 304.0768f), Quaternion.Euler(0f, 0f, 0f));
					UnityEngine.Object.Instantiate(explosion, new Vector3(104.3988f, 38.30902f, 316.2217f), Quaternion.Euler(0f, 0f, 0f));
					UnityEngine.Object.Instantiate(explosion, new Vector3(115.6922f, 38.30902f, 303.9867f), Quaternion.Euler(0f, 0f, 0f));
				}
				// Spawns wave one, arms wave two through inicio, and pauses 5 seconds before wave
				// two's checks start.
				if (contador3 >= 5f)
				{
					Debug.Log("ENTRAMOS EN ATAQUE 1");
					demon1.SetActive(true);
					demon2.SetActive(true);
					demon3.SetActive(true);
					trigguer1.SetActive(true);
					trigguer2.SetActive(true);
					trigguer3.SetActive(true);
					tanda1 = false;
					inicio4 = false;
					inicio = true;
					estado = 5;
					detenido = true;
					StartCoroutine_Auto(reanudar());
				}
			}
		}
		// Wave two starts only after the pause ends and all three wave-one demons are inactive.
		if (estado == 5 && !detenido && tanda2 && !demon1.activeSelf && !demon2.activeSelf && !demon3.activeSelf)
		{
			dialogoBatalla = true;
			if (inicio)
			{
				personaje = GameObject.FindWithTag("Player");
				if (lanzarcajas)
				{
					lucha = GameObject.FindWithTag("boss");
					bossa2 jefe = (bossa2)lucha.GetComponent("bossa2");
					// Called once per cleared wave, three times over the fight.
					bossa2.restar();
					lanzarcajas = false;
					UnityEngine.Object.Instantiate(cajaBallesta, new Vector3(UnityEngine.Random.Range(86.27f, 120.13f), 38.30902f, UnityEngine.Random.Range(301.12f, 319.3f)), Quaternion.Euler(270f, 0f, 0f));
					UnityEngine.Object.Instantiate(cajaBallesta, new Vector3(UnityEngine.Random.Range(86.27f, 120.13f), 38.30902f, UnityEngine.Random.Range(298.89f, 315.6f)), Quaternion.Euler(270f, 0f, 0f));
					UnityEngine.Object.Instantiate(cajaBallesta, new Vector3(UnityEngine.Random.Range(86.27f, 120.13f), 38.30902f, UnityEngine.Random.Range(301.12f, 319.3f)), Quaternion.Euler(270f, 0f, 0f));
					UnityEngine.Object.Instantiate(cajaBallesta, new Vector3(UnityEngine.Random.Range(86.27f, 120.13f), 38.30902f, UnityEngine.Random.Range(301.12f, 319.3f)), Quaternion.Euler(270f, 0f, 0f));
				}
				// Timeline for wave two: crates at 0 s, four smoke bursts at 8 s, and four demons
				// at 10 s.
				contador += Time.deltaTime;
				if (!(contador < 8f) && fuego)
				{
					fuego = false;
					audio.PlayOneShot(explosionHumo);
					UnityEngine.Object.Instantiate(explosion, new Vector3(98.93819f, 38.30903f, 315.2889f), Quaternion.Euler(0f, 0f, 0f));
					UnityEngine.Object.Instantiate(explosion, new Vector3(110.5091f, 38.30903f, 315.9295f), Quaternion.Euler(0f, 0f, 0f));
					UnityEngine.Object.Instantiate(explosion, new Vector3(116.6124f, 38.30903f, 307.1494f), Quaternion.Euler(0f, 0f, 0f));
					UnityEngine.Object.Instantiate(explosion, new Vector3(90.2504f, 38.30903f, 307.6252f), Quaternion.Euler(0f, 0f, 0f));
				}
				// Crossing 10 s spawns the demons and moves to estado 6, so this block does not
				// run again.
				if (!(contador < 10f))
				{
					demon4.SetActive(true);
					demon5.SetActive(true);
					demon6.SetActive(true);
					demon7.SetActive(true);
					trigguer4.SetActive(true);
					trigguer5.SetActive(true);
					trigguer6.SetActive(true);
					trigguer7.SetActive(true);
					detenido = true;
					tanda2 = false;
					inicio = false;
					inicio2 = true;
					estado = 6;
					StartCoroutine_Auto(reanudar());
				}
			}
			else
			{
				return;
			}
		}
		// Wave three mirrors wave two. Here the smoke and demons come together at 10 s, and the 8
		// s step only clears fuego2.
		if (estado == 6 && !detenido && tanda3 && !demon4.activeSelf && !demon5.activeSelf && !demon6.activeSelf && !demon7.activeSelf)
		{
			dialogoBatalla = true;
			Debug.Log("entra en ataque 3");
			if (inicio2)
			{
				personaje = GameObject.FindWithTag("Player");
				if (lanzarcajas2)
				{
					lucha = GameObject.FindWithTag("boss");
					bossa2 jefe2 = (bossa2)lucha.GetComponent("bossa2");
					bossa2.restar();
					lanzarcajas2 = false;
					UnityEngine.Object.Instantiate(cajaBallesta, new Vector3(UnityEngine.Random.Range(86.27f, 120.13f), 38.30902f, UnityEngine.Random.Range(301.12f, 319.3f)), Quaternion.Euler(270f, 0f, 0f));
					UnityEngine.Object.Instantiate(cajaBallesta, new Vector3(UnityEngine.Random.Range(86.27f, 120.13f), 38.30902f, UnityEngine.Random.Range(298.89f, 315.6f)), Quaternion.Euler(270f, 0f, 0f));
					UnityEngine.Object.Instantiate(cajaBallesta, new Vector3(UnityEngine.Random.Range(86.27f, 120.13f), 38.30902f, UnityEngine.Random.Range(301.12f, 319.3f)), Quaternion.Euler(270f, 0f, 0f));
					UnityEngine.Object.Instantiate(cajaBallesta, new Vector3(UnityEngine.Random.Range(86.27f, 120.13f), 38.30902f, UnityEngine.Random.Range(301.12f, 319.3f)), Quaternion.Euler(270f, 0f, 0f));
				}
				contador2 += Time.deltaTime;
				if (!(contador2 < 8f) && fuego2)
				{
					fuego2 = false;
				}
				if (!(contador2 < 10f))
				{
					audio.PlayOneShot(explosionHumo);
					UnityEngine.Object.Instantiate(explosion, new Vector3(98.93819f, 38.30903f, 315.2889f), Quaternion.Euler(0f, 0f, 0f));
					UnityEngine.Object.Instantiate(explosion, new Vector3(110.5091f, 38.30903f, 315.9295f), Quaternion.Euler(0f, 0f, 0f));
					UnityEngine.Object.Instantiate(explosion, new Vector3(116.6124f, 38.30903f, 307.1494f), Quaternion.Euler(0f, 0f, 0f));
					UnityEngine.Object.Instantiate(explosion, new Vector3(90.2504f, 38.30903f, 307.6252f), Quaternion.Euler(0f, 0f, 0f));
					demon8.SetActive(true);
					demon9.SetActive(true);
					demon10.SetActive(true);
					demon11.SetActive(true);
					trigguer8.SetActive(true);
					trigguer9.SetActive(true);
					trigguer10.SetActive(true);
					trigguer11.SetActive(true);
					detenido = true;
					tanda3 = false;
					inicio2 = false;
					inicio3 = true;
					estado = 7;
					StartCoroutine_Auto(reanudar());
				}
			}
			else
			{
				return;
			}
		}
		// Once wave three is cleared, restar is called a third time and estado becomes 3.
		if (estado == 7 && !detenido && inicio3 && !demon8.activeSelf && !demon9.activeSelf && !demon10.activeSelf && !demon11.activeSelf)
		{
			dialogoBatalla = true;
			inicio3 = false;
			lucha = GameObject.FindWithTag("boss");
			bossa2 jefe3 = (bossa2)lucha.GetComponent("bossa2");
			bossa2.restar();
			estado = 3;
		}
		else if (estado == 3)
		{
			// Runs on the next frame after estado 3 is set. estado3 sets estado 8 before its first
			// yield, so the coroutine is started only once.
			dialogoBatalla = true;
			StartCoroutine_Auto(estado3());
		}
	}

	/// <summary>
	/// Boss death cutscene. It freezes the player, moves pj into frame, explodes and destroys the
	/// boss, then opens the closing dialogue.
	/// </summary>
	public virtual IEnumerator estado3()
	{
		PlayerScript.desactivar();
		estado = 8;
		cambiarCamara("muerte");
		pj.transform.position = new Vector3(101.3085f, 38.66449f, 311.2127f);
		pj.transform.rotation = Quaternion.Euler(0f, 24.38118f, 0f);
		lucha = GameObject.FindWithTag("boss");
		// The boss is found before this wait so that the same object is destroyed 1.5 s later.
		yield return new WaitForSeconds(1f);
		StartCoroutine_Auto(explotar());
		yield return new WaitForSeconds(0.5f);
		UnityEngine.Object.Destroy(lucha);
		UnityEngine.Object.Instantiate(muerte, new Vector3(105.7059f, 41.61096f, 314.9024f), Quaternion.Euler(0f, 0f, 0f));
		personaje = GameObject.FindWithTag("Player");
		StartCoroutine_Auto(dialogo2());
	}

	/// <summary>
	/// After the closing dialogue, waits 6 s before setting habilitarBotonFire1. The espero2 flag
	/// limits this to one run.
	/// </summary>
	public virtual IEnumerator esperarTiempo()
	{
		if (espero2)
		{
			Debug.Log("Espero tiempo");
			espero2 = false;
			yield return new WaitForSeconds(6f);
			PersonajeA2L5.habilitarBotonFire1 = true;
			Debug.Log("Termino el tiempo");
		}
	}

	/// <summary>
	/// Two bursts of three bombs, 0.5 s apart, around the boss position. Later calls do nothing.
	/// </summary>
	public virtual IEnumerator explotar()
	{
		if (explota)
		{
			explota = false;
			audio.PlayOneShot(audioExplosion);
			UnityEngine.Object.Instantiate(bomba, new Vector3(104.9899f, 41.5f, 314.1802f), Quaternion.Euler(0f, 0f, 0f));
			UnityEngine.Object.Instantiate(bomba, new Vector3(102.5485f, 42f, 313.0903f), Quaternion.Euler(0f, 0f, 0f));
			UnityEngine.Object.Instantiate(bomba, new Vector3(109.0444f, 41f, 313.0903f), Quaternion.Euler(0f, 0f, 0f));
			yield return new WaitForSeconds(0.5f);
			UnityEngine.Object.Instantiate(bomba, new Vector3(104.9899f, 42f, 314.1802f), Quaternion.Euler(0f, 0f, 0f));
			UnityEngine.Object.Instantiate(bomba, new Vector3(102.5485f, 42f, 313.0903f), Quaternion.Euler(0f, 0f, 0f));
			UnityEngine.Object.Instantiate(bomba, new Vector3(109.0444f, 42f, 313.0903f), Quaternion.Euler(0f, 0f, 0f));
			yield return new WaitForSeconds(0.5f);
		}
	}

	/// <summary>
	/// Clears detenido after 5 seconds, resuming whichever phase estado names.
	/// </summary>
	public virtual IEnumerator reanudar()
	{
		yield return new WaitForSeconds(5f);
		detenido = false;
	}

	/// <summary>
	/// Opening dialogue. The pause menu, the scroll, the pause object and the timer are hidden
	/// first. The Galrero camera holds for 3 s before the panel slides in. The first line is set 1 s
	/// later, so the panel arrives before any text.
	/// </summary>
	public virtual IEnumerator dialogo()
	{
		PersonajeA2L5.bloquearPause = false;
		// Enables dialogue input immediately. Lines only begin once info is set at the end.
		botonDialogo = true;
		PersonajeA2L5 controlador = (PersonajeA2L5)GetComponent("PersonajeA2L5");
		dialogoBatalla = false;
		PersonajeA2L5.desactivarPergamino();
		PersonajeA2L5.controlDialogo = false;
		objetoPausaA2L5 objetoPausa = (objetoPausaA2L5)GetComponent("objetoPausaA2L5");
		objetoPausaA2L5.mostrar = false;
		PersonajeA2L5 ocultarTiempo = (PersonajeA2L5)GetComponent("PersonajeA2L5");
		PersonajeA2L5.mostrarTiempo = false;
		Arriba.animation.Stop();
		cambiarCamara("galrero");
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
		iTween.MoveTo(referenciaSkip, iTween.Hash("y", entrarFondo + tamFondoy * 1.1f, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
		yield return new WaitForSeconds(1f);
		info = "¡Deja de Correr! ¡Acabemos con esto ahora! ¡Tú y yo!";
	}

	/// <summary>
	/// Closing dialogue. info is cleared first, so the panel slides in empty, and the first line
	/// appears 1 s after the bad-guy camera cuts in.
	/// </summary>
	public virtual IEnumerator dialogo2()
	{
		botonDialogo = true;
		info = null;
		PersonajeA2L5 controlador = (PersonajeA2L5)GetComponent("PersonajeA2L5");
		dialogoBatalla = false;
		PersonajeA2L5.controlDialogo = false;
		objetoPausaA2L5 objetoPausa = (objetoPausaA2L5)GetComponent("objetoPausaA2L5");
		objetoPausaA2L5.mostrar = false;
		PersonajeA2L5 ocultarTiempo = (PersonajeA2L5)GetComponent("PersonajeA2L5");
		PersonajeA2L5.mostrarTiempo = false;
		Arriba.animation.Stop();
		// The 3 s wait overlaps the boss explosions and the death prefab.
		yield return new WaitForSeconds(3f);
		cambiarCamara("bad");
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
		yield return new WaitForSeconds(1f);
		info = "¡Tendrás que encontrarme en mi castillo oculto!";
	}

	/// <summary>
	/// Immediate-mode GUI, called once or more per frame. It swaps in aspecto2 for the skip button
	/// and panel, then restores aspecto at the end.
	/// </summary>
	public virtual void OnGUI()
	{
		// Font size chosen in Start for the screen width.
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		// Clicking the skip button works at any time. The Start button only counts while the opening
		// dialogue's input is enabled. Both jump straight into the rock phase, estado 2.
		if (GUI.Button(new Rect(referenciaSkip.transform.position.x, referenciaSkip.transform.position.y, Skip.width * tamSkip, Skip.height * tamSkip), Skip, "Label") || (Input.GetButtonDown("Start") && botonDialogo && estado == 1))
		{
			// Cancels the opening coroutine if it is still waiting, so it cannot later set the
			// first line over the skipped state.
			StopCoroutine("dialogo");
			StartCoroutine_Auto(esperarDialogo());
			botonDialogo = false;
			PersonajeA2L5.activarPergamino();
			audio.PlayOneShot(sonidoFinal);
			cambiarCamara("juego");
			personaje = GameObject.FindWithTag("Player");
			PlayerScript playerScript = (PlayerScript)personaje.GetComponent("PlayerScript");
			PlayerScript.activar();
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
			iTween.MoveTo(referenciaSkip, iTween.Hash("y", salirFondo - tamFondoy, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
			PersonajeA2 personajeA = (PersonajeA2)GetComponent("PersonajeA2");
			dialogoBatalla = false;
			PersonajeA2.controlDialogo = true;
			objetoPausaA2L5 objetoPausaA = (objetoPausaA2L5)GetComponent("objetoPausaA2L5");
			objetoPausaA2L5.mostrar = true;
			PersonajeA2L5 personajeA2L = (PersonajeA2L5)GetComponent("PersonajeA2L5");
			PersonajeA2L5.mostrarTiempo = true;
			info = null;
			estado = 2;
		}
		// The panel is also an invisible button. Clicking it steps through the same text chain as
		// Fire2 in Update.
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
		{
			// Same line-to-line transitions as Update. A changed string must be edited in both
			// places, or that input path stops advancing.
			if (info == "¡Deja de Correr! ¡Acabemos con esto ahora! ¡Tú y yo!")
			{
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("bad");
				texturaOld = GameObject.Find("badguy").renderer.material.GetTexture("_MainTex");
				GameObject.Find("badguy").renderer.material.SetTexture("_MainTex", contento);
				info = "¡Kiag ha ha ha!...¿Estás de broma? ¡Estoy tan cerca de conseguirlo!";
			}
			else if (info == "¡Kiag ha ha ha!...¿Estás de broma? ¡Estoy tan cerca de conseguirlo!")
			{
				audio.PlayOneShot(sonidoAvanzar);
				GameObject.Find("badguy").renderer.material.SetTexture("_MainTex", texturaOld);
				info = "La técnica del último Shinobi Master... El poder de los Dioses...";
			}
			else if (info == "La técnica del último Shinobi Master... El poder de los Dioses...")
			{
				audio.PlayOneShot(sonidoAvanzar);
				texturaCherryOld = GameObject.Find("dama").renderer.material.GetTexture("_MainTex");
				GameObject.Find("dama").renderer.material.SetTexture("_MainTex", grito);
				cambiarCamara("cherry");
				info = "¡AkiraaAaa!";
			}
			else if (info == "¡AkiraaAaa!")
			{
				GameObject.Find("dama").renderer.material.SetTexture("_MainTex", texturaCherryOld);
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info = "¡Cherry! ¡CherryYyyY!";
			}
			else if (info == "¡Cherry! ¡CherryYyyY!")
			{
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("boss");
				info = "¡Haz valer el pienso con el que te alimento Horiyoshi!";
			}
			else if (info == "¡Haz valer el pienso con el que te alimento Horiyoshi!")
			{
				StartCoroutine_Auto(esperarDialogo());
				botonDialogo = false;
				audio.PlayOneShot(sonidoFinal);
				cambiarCamara("juego");
				personaje = GameObject.FindWithTag("Player");
				PlayerScript playerScript2 = (PlayerScript)personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				PersonajeA2L5.activarPergamino();
				PersonajeA2 personajeA2 = (PersonajeA2)GetComponent("PersonajeA2");
				dialogoBatalla = false;
				PersonajeA2.controlDialogo = true;
				objetoPausaA2 objetoPausaA3 = (objetoPausaA2)GetComponent("objetoPausaA2");
				objetoPausaA2L5.mostrar = true;
				PersonajeA2L5 personajeA2L2 = (PersonajeA2L5)GetComponent("PersonajeA2L5");
				PersonajeA2L5.mostrarTiempo = true;
				info = null;
				estado = 2;
				reproducirMusica(personaje);
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
				iTween.MoveTo(referenciaSkip, iTween.Hash("y", salirFondo - tamFondoy, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
			}
			else if (info == "¡Tendrás que encontrarme en mi castillo oculto!")
			{
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("juego");
				info = "¡Maldito!";
			}
			else if (info == "¡Maldito!")
			{
				audio.PlayOneShot(sonidoFinal);
				// Same progress rule as in Update: raise to 16, never lower.
				if (PlayerPrefs.GetInt("secuencia") <= 15)
				{
					PlayerPrefs.SetInt("secuencia", 16);
				}
				botonDialogo = false;
				personaje = GameObject.FindWithTag("Player");
				PlayerScript playerScript3 = (PlayerScript)personaje.GetComponent("PlayerScript ");
				PlayerScript.activar();
				dialogoBatalla = false;
				PersonajeA2.controlDialogo = true;
				objetoPausaA2L5.mostrar = true;
				PersonajeA2L5.mostrarTiempo = true;
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
				audio.PlayOneShot(victoria);
				UnityEngine.Object.Instantiate(salida, personaje.transform.position, personaje.transform.rotation);
				StartCoroutine_Auto(esperarTiempo());
			}
		}
		// The panel and its text are drawn at the animated transform position, so they follow the
		// iTween slide.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
		// A null info gives an empty label, which happens between dialogues and while a panel
		// slides in.
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		// Restores the default skin for other GUI code.
		GUI.skin = aspecto;
	}

	/// <summary>
	/// Re-blocks the pause menu 4 seconds after the opening dialogue ends, whether finished or
	/// skipped. It runs once only.
	/// </summary>
	public virtual IEnumerator esperarDialogo()
	{
		if (espero)
		{
			espero = false;
			yield return new WaitForSeconds(4f);
			PersonajeA2L5.bloquearPause = true;
		}
	}

	/// <summary>
	/// Swaps the clip on the given object's AudioSource to the boss track and restarts playback.
	/// </summary>
	public virtual void reproducirMusica(GameObject personaje)
	{
		((AudioSource)personaje.GetComponent(typeof(AudioSource))).audio.clip = musicaBoss;
		((AudioSource)personaje.GetComponent(typeof(AudioSource))).audio.Play();
	}

	/// <summary>
	/// Each known name sets that camera's active flag and clears the other five. An unknown name
	/// leaves all cameras unchanged.
	/// </summary>
	public virtual void cambiarCamara(string camara)
	{
		string text = camara;
		if (text == "juego")
		{
			camaraJuego.active = true;
			camaraBad.active = false;
			camaraBoss.active = false;
			camaraGalrero.active = false;
			camaraCherry.active = false;
			camaraMuerteBoss.active = false;
		}
		else if (text == "bad")
		{
			camaraJuego.active = false;
			camaraBad.active = true;
			camaraBoss.active = false;
			camaraGalrero.active = false;
			camaraCherry.active = false;
			camaraMuerteBoss.active = false;
		}
		else if (text == "galrero")
		{
			camaraJuego.active = false;
			camaraBad.active = false;
			camaraBoss.active = false;
			camaraGalrero.active = true;
			camaraCherry.active = false;
			camaraMuerteBoss.active = false;
		}
		else if (text == "boss")
		{
			camaraJuego.active = false;
			camaraBad.active = false;
			camaraBoss.active = true;
			camaraGalrero.active = false;
			camaraCherry.active = false;
			camaraMuerteBoss.active = false;
		}
		else if (text == "cherry")
		{
			camaraJuego.active = false;
			camaraBad.active = false;
			camaraBoss.active = false;
			camaraGalrero.active = false;
			camaraCherry.active = true;
			camaraMuerteBoss.active = false;
		}
		else if (text == "muerte")
		{
			camaraJuego.active = false;
			camaraBad.active = false;
			camaraBoss.active = false;
			camaraGalrero.active = false;
			camaraCherry.active = false;
			camaraMuerteBoss.active = true;
		}
	}

	/// <summary>
	/// Empty and not called in this class.
	/// </summary>
	public virtual void Main()
	{
	}
}
