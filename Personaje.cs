/*
 * Runs the player's level HUD, item slots, pickups and end-of-level flow. Awake fills up to three
 * power slots from counts saved in PlayerPrefs, lays out screen-size-dependent rectangles and
 * counts the tagged collectibles; Start parks the end panel, stars and coin off-screen. Trigger
 * contacts collect keys, fans and boxes, and touching the exit with no key left calls fEmergente,
 * which freezes the clock and slides the panel and stars in. Each frame Update advances the clock
 * and handles pause and item input, while OnGUI draws everything. Every slot is a name string
 * ("null" when empty) plus a texture; pickups fill the first empty slot and using an item clears
 * it.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class Personaje : MonoBehaviour
{
	/// <summary>
	/// Static, so these flags keep their values across scene loads. mostrarTiempo shows the clock
	/// label in OnGUI, and usarPoderes gates item input in Update.
	/// </summary>
	[NonSerialized]
	public static bool mostrarTiempo = true;
	[NonSerialized]
	public static bool usarPoderes = true;
	/// <summary>
	/// Escape or Start pauses only while this is true, and pausing clears it; this class never sets
	/// it back to true.
	/// </summary>
	[NonSerialized]
	public static bool startPulsado = true;

	/// <summary>
	/// The Next button and the Fire2 shortcut load scene A1, A2 or A3 for a value of 1, 2 or 3. Any
	/// other value loads nothing.
	/// </summary>
	public int area = 1;

	/// <summary>
	/// PlayerPrefs keys that are set to 1 when the time, fan and box stars are earned and the
	/// player leaves through Next or Fire2.
	/// </summary>
	public string areaT = "a1l1t";

	public string areaA = "a1l1a";

	public string areaC = "a1l1c";

	/// <summary>
	/// Both keys are set to 1 on leaving only if no Llave-tagged object remains in the scene.
	/// </summary>
	public string nivel = "a1l1";

	public string muro = "Ma1l1";

	/// <summary>
	/// Prefab spawned 0.5 units above every box that gets broken.
	/// </summary>
	public Rigidbody CajaRota;

	public GUISkin aspectoGUI;

	public Texture textPergamino;

	public Texture textBallesta;

	public Texture textCuchillo;

	public Texture textInvisible;

	public Texture textBomba;

	public Texture textEscudo;

	public Texture textEscudo5;

	public Texture textInvisible5;

	public Rigidbody ballesta;

	public Rigidbody cuchillo;

	public Rigidbody pergamino;

	public Rigidbody escudo;

	public Rigidbody invisible;

	public GameObject referenciaTransicion;

	public Texture texturaTransicion;

	public GameObject referenciaEstrellaAbanico;

	public GameObject referenciaEstrellaTiempo;

	public GameObject referenciaEstrellaCajas;

	public Texture texturaEstrella;

	public GameObject referenciaMoneda;

	public GameObject referenciaInfoMoneda;

	public Texture texturaMoneda;

	/// <summary>
	/// Side of the square the coin is drawn in. Awake and Start set it from the coin texture width
	/// according to screen size.
	/// </summary>
	private float tamMoneda;

	/// <summary>
	/// Target y positions that the coin and its counter label tween to after the exit is reached.
	/// </summary>
	private float finalMoneda;

	private float finalInfoMoneda;

	/// <summary>
	/// Text of the coin counter label. It shows random digits while rolling, then the zero-padded
	/// saved total.
	/// </summary>
	private string infoMonedas;

	public GameObject referenciaMensajeEmergente;

	public Texture GUIbien;

	public Texture GUIfracaso;

	public Texture texturaSiguiente;

	public AudioClip cajas;

	public AudioClip llaves;

	public AudioClip abanico;

	public AudioClip sonido_ballesta;

	public AudioClip espada;

	public AudioClip sonido_escudo;

	public AudioClip bomba;

	public AudioClip victoria;

	public AudioClip gatito;

	public AudioClip invisivilidad;

	public AudioClip cajaExtra;

	/// <summary>
	/// Screen rectangles of slots 1 to 3. OnGUI draws the slot textures in them and Update also
	/// uses them as touch areas.
	/// </summary>
	private Rect r1;

	private Rect r2;

	private Rect r3;

	private GameObject llave;

	private string skill = string.Empty;

	/// <summary>
	/// The string "null" marks an empty slot. UsarSkill matches no item for it and BorrarSkill
	/// writes it back.
	/// </summary>
	private string slot1Cont = "null";

	private Texture2D slot1Text;

	/// <summary>
	/// While true, Update reloads the clock from the level time each frame. fEmergente clears it,
	/// which freezes the displayed time.
	/// </summary>
	private bool seguirContando = true;

	private string slot2Cont = "null";

	private Texture2D slot2Text;

	private string slot3Cont = "null";

	private Texture2D slot3Text;

	/// <summary>
	/// Target in whole minutes. enTiempo stays true while the minutes shown are below it.
	/// </summary>
	public int tiempoObjetivo = 3;

	public GUISkin aspecto;

	/// <summary>
	/// Whole seconds since the level loaded, split by Update into tiempoMin and tiempoSeg.
	/// </summary>
	private int tiempo;

	private int tiempoSeg;

	private int tiempoMin;

	private string informacion;

	private bool enTiempo = true;

	private bool cogesEscudo = true;

	/// <summary>
	/// Set by fEmergente for each star earned and written to PlayerPrefs on leaving.
	/// </summary>
	private bool conseguidoTiempo;

	private bool conseguidoAbanico;

	private bool conseguidoCajas;

	private Texture texturaMensajeEmergente;

	/// <summary>
	/// Set once the exit is reached; it keeps the GUI colour white even when the player is over
	/// time.
	/// </summary>
	private bool fin;

	public Camera camara;

	public GameObject pj;

	private Rect posPergamino;

	public Texture textRojo;

	/// <summary>
	/// Screen size, read once in Awake. Later layout math in Awake, BuscarElementos and Start uses
	/// these values and not the live screen.
	/// </summary>
	private float ancho;

	private float alto;

	private float tamEmergenteX;

	private float tamEmergenteY;

	/// <summary>
	/// Target y for the end panel's slide.
	/// </summary>
	private float finalEmergente;

	private float tamSiguiente;

	private float tamestrella;

	private float finalEstrellas;

	private Rect rectCrono;

	private int fontSizeCrono;

	private GUISkin aspectoGUIPrivado;

	/// <summary>
	/// Remaining keys and fans, counted in BuscarElementos and decremented on each pickup. OnGUI
	/// dims the matching icon while the count is above zero.
	/// </summary>
	private int llavesNivel;

	private int cajasNivel;

	private int abanicosNivel;

	private GameObject[] todasLasLlaves;

	private GameObject[] todasLasAbanicos;

	private GameObject[] todasLasCajas;

	/// <summary>
	/// Empty GameObject whose position stores the top-left point of the icon row.
	/// </summary>
	private GameObject refIconoLlave;

	private float tamIcono;

	private Rect rectIconoLlave;

	private Rect rectIconoAbanico;

	private Rect rectIconoCaja;

	private GameObject personaje;

	public Texture texturaIconoLlave;

	public Texture texturaIconoAbanico;

	public Texture texturaIconoCaja;

	/// <summary>
	/// Cleared while the player is inside a dialogo or Salida trigger, which hides the collectible
	/// icons in OnGUI.
	/// </summary>
	[NonSerialized]
	public static bool controlDialogo = true;

	/// <summary>
	/// Counts clicks on the clock label. When it reaches 10, Update swaps the texture on Arriba.
	/// </summary>
	private int numPulsaciones;

	private float Timer;

	private bool pulsadoTiempo;

	public Texture GalreroNegro;

	public GameObject Arriba;

	public GameObject galreroInvisible;

	/// <summary>
	/// While true, OnGUI draws nothing. It is set by pausing and desactivarPergamino and cleared by
	/// Start and activarPergamino.
	/// </summary>
	[NonSerialized]
	private static bool desactivarEsto = false;

	private GameObject referenciaPausar;

	private int auxMoneda;

	/// <summary>
	/// One-shot flag so the coin-counter sound starts only once.
	/// </summary>
	private bool sonar;

	public AudioSource sourceCajas;

	public AudioClip contadorMonedas;

	public GameObject invisible5;

	private int auxHuecos;

	private GameObject presentacionNiveles;

	private int misMonedas;

	/// <summary>
	/// Total coin count as a string, captured at the exit; its length chooses the zero padding in
	/// Update.
	/// </summary>
	private string cadena;

	private int cifras;

	/// <summary>
	/// Set by esperarTiempo; from then on Update shows the padded saved total.
	/// </summary>
	private bool score;

	/// <summary>
	/// Written to the A1 key on leaving whenever the stored value is not greater.
	/// </summary>
	public int nivelSuperado;

	/// <summary>
	/// While true, Update fills the coin label with random digits every frame.
	/// </summary>
	private bool contadorUnDigito;

	/// <summary>
	/// Lets Fire2 act as the Next button. fEmergente sets it when the end panel appears.
	/// </summary>
	private bool habilitarBotonFire1;

	public virtual void Awake()
	{
		personaje = GameObject.FindWithTag("Player");
		// Fire2 uses slot 3 until the end panel appears; only after that does it act as Next.
		habilitarBotonFire1 = false;
		usarPoderes = true;
		Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
		Debug.Log("Resucitar " + PlayerPrefs.GetInt("Resucitar"));
		// Each purchased item key holding 1, 2 or 3 places that many copies, each in the first
		// empty slot (1, then 2, then 3). Copies that find no empty slot are dropped, and values
		// outside 1 to 3 place nothing. Example: 3Escudos = 2 and Escudo5M = 2 give shields in
		// slots 1 and 2, Escudo5 in slot 3, and the second Escudo5 is lost.
		if (PlayerPrefs.GetInt("3Escudos") == 1)
		{
			if (slot1Cont == "null")
			{
				slot1Cont = "3Escudo";
				slot1Text = (Texture2D)textEscudo;
			}
			else if (slot2Cont == "null")
			{
				slot2Cont = "3Escudo";
				slot2Text = (Texture2D)textEscudo;
			}
			else if (slot3Cont == "null")
			{
				slot3Cont = "3Escudo";
				slot3Text = (Texture2D)textEscudo;
			}
		}
		else if (PlayerPrefs.GetInt("3Escudos") == 2)
		{
			// The loop bound re-reads the key, so for a value of 2 this runs twice.
			for (int i = 0; i < PlayerPrefs.GetInt("3Escudos"); i++)
			{
				if (slot1Cont == "null")
				{
					slot1Cont = "3Escudo";
					slot1Text = (Texture2D)textEscudo;
				}
				else if (slot2Cont == "null")
				{
					slot2Cont = "3Escudo";
					slot2Text = (Texture2D)textEscudo;
				}
				else if (slot3Cont == "null")
				{
					slot3Cont = "3Escudo";
					slot3Text = (Texture2D)textEscudo;
				}
			}
		}
		else if (PlayerPrefs.GetInt("3Escudos") == 3)
		{
			for (int i = 0; i < PlayerPrefs.GetInt("3Escudos"); i++)
			{
				if (slot1Cont == "null")
				{
					slot1Cont = "3Escudo";
					slot1Text = (Texture2D)textEscudo;
				}
				else if (slot2Cont == "null")
				{
					slot2Cont = "3Escudo";
					slot2Text = (Texture2D)textEscudo;
				}
				else if (slot3Cont == "null")
				{
					slot3Cont = "3Escudo";
					slot3Text = (Texture2D)textEscudo;
				}
			}
		}
		// Handled after 3Escudos, so shields claim slots first when space is short.
		if (PlayerPrefs.GetInt("Escudo5M") == 1)
		{
			if (slot1Cont == "null")
			{
				slot1Cont = "Escudo5";
				slot1Text = (Texture2D)textEscudo5;
			}
			else if (slot2Cont == "null")
			{
				slot2Cont = "Escudo5";
				slot2Text = (Texture2D)textEscudo5;
			}
			else if (slot3Cont == "null")
			{
				slot3Cont = "Escudo5";
				slot3Text = (Texture2D)textEscudo5;
			}
		}
		else if (PlayerPrefs.GetInt("Escudo5M") == 2)
		{
			for (int i = 0; i < PlayerPrefs.GetInt("Escudo5M"); i++)
			{
				if (slot1Cont == "null")
				{
					slot1Cont = "Escudo5";
					slot1Text = (Texture2D)textEscudo5;
				}
				else if (slot2Cont == "null")
				{
					slot2Cont = "Escudo5";
					slot2Text = (Texture2D)textEscudo5;
				}
				else if (slot3Cont == "null")
				{
					slot3Cont = "Escudo5";
					slot3Text = (Texture2D)textEscudo5;
				}
			}
		}
		else if (PlayerPrefs.GetInt("Escudo5M") == 3)
		{
			for (int i = 0; i < PlayerPrefs.GetInt("Escudo5M"); i++)
			{
				if (slot1Cont == "null")
				{
					slot1Cont = "Escudo5";
					slot1Text = (Texture2D)textEscudo5;
				}
				else if (slot2Cont == "null")
				{
					slot2Cont = "Escudo5";
					slot2Text = (Texture2D)textEscudo5;
				}
				else if (slot3Cont == "null")
				{
					slot3Cont = "Escudo5";
					slot3Text = (Texture2D)textEscudo5;
				}
			}
		}
		if (PlayerPrefs.GetInt("Invisible5M") == 1)
		{
			if (slot1Cont == "null")
			{
				slot1Cont = "Invisible5";
				slot1Text = (Texture2D)textInvisible5;
			}
			else if (slot2Cont == "null")
			{
				slot2Cont = "Invisible5";
				slot2Text = (Texture2D)textInvisible5;
			}
			else if (slot3Cont == "null")
			{
				slot3Cont = "Invisible5";
				slot3Text = (Texture2D)textInvisible5;
			}
		}
		else if (PlayerPrefs.GetInt("Invisible5M") == 2)
		{
			for (int i = 0; i < PlayerPrefs.GetInt("Invisible5M"); i++)
			{
				if (slot1Cont == "null")
				{
					slot1Cont = "Invisible5";
					slot1Text = (Texture2D)textInvisible5;
				}
				else if (slot2Cont == "null")
				{
					slot2Cont = "Invisible5";
					slot2Text = (Texture2D)textInvisible5;
				}
				else if (slot3Cont == "null")
				{
					slot3Cont = "Invisible5";
					slot3Text = (Texture2D)textInvisible5;
				}
			}
		}
		else if (PlayerPrefs.GetInt("Invisible5M") == 3)
		{
			for (int i = 0; i < PlayerPrefs.GetInt("Invisible5M"); i++)
			{
				if (slot1Cont == "null")
				{
					slot1Cont = "Invisible5";
					slot1Text = (Texture2D)textInvisible5;
				}
				else if (slot2Cont == "null")
				{
					slot2Cont = "Invisible5";
					slot2Text = (Texture2D)textInvisible5;
				}
				else if (slot3Cont == "null")
				{
					slot3Cont = "Invisible5";
					slot3Text = (Texture2D)textInvisible5;
				}
			}
		}
		// The arsenal flag gates all three arsenal items. Each item is placed only if the
		// count stored under its own key is exactly 1.
		if (PlayerPrefs.GetInt("Arsenal") == 1)
		{
			// Ballesta, Cuchillo and Bomba are tried in that order after all purchased items, so
			// they are the first to be dropped when the slots are full.
			if (PlayerPrefs.GetInt("ArsenalBallesta") == 1)
			{
				if (slot1Cont == "null")
				{
					slot1Cont = "ArsenalBallesta";
					slot1Text = (Texture2D)textBallesta;
				}
				else if (slot2Cont == "null")
				{
					slot2Cont = "ArsenalBallesta";
					slot2Text = (Texture2D)textBallesta;
				}
				else if (slot3Cont == "null")
				{
					slot3Cont = "ArsenalBallesta";
					slot3Text = (Texture2D)textBallesta;
				}
			}
			if (PlayerPrefs.GetInt("ArsenalCuchillo") == 1)
			{
				if (slot1Cont == "null")
				{
					slot1Cont = "ArsenalCuchillo";
					slot1Text = (Texture2D)textCuchillo;
				}
				else if (slot2Cont == "null")
				{
					slot2Cont = "ArsenalCuchillo";
					slot2Text = (Texture2D)textCuchillo;
				}
				else if (slot3Cont == "null")
				{
					slot3Cont = "ArsenalCuchillo";
					slot3Text = (Texture2D)textCuchillo;
				}
			}
			if (PlayerPrefs.GetInt("ArsenalBomba") == 1)
			{
				if (slot1Cont == "null")
				{
					slot1Cont = "ArsenalBomba";
					slot1Text = (Texture2D)textBomba;
				}
				else if (slot2Cont == "null")
				{
					slot2Cont = "ArsenalBomba";
					slot2Text = (Texture2D)textBomba;
				}
				else if (slot3Cont == "null")
				{
					slot3Cont = "ArsenalBomba";
					slot3Text = (Texture2D)textBomba;
				}
			}
		}
		// Saves the number of empty slots. Checking slot 1, then 2, then 3 works here because
		// Awake always fills the slots in that order. Example: slots 1 and 2 filled gives huecos
		// 1.
		if (slot1Cont != "null" && slot2Cont != "null" && slot3Cont != "null")
		{
			PlayerPrefs.SetInt("huecos", 0);
		}
		else if (slot1Cont != "null" && slot2Cont != "null")
		{
			PlayerPrefs.SetInt("huecos", 1);
		}
		else if (slot1Cont != "null")
		{
			PlayerPrefs.SetInt("huecos", 2);
		}
		else
		{
			PlayerPrefs.SetInt("huecos", 3);
		}
		Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
		// Finds the refMuerte component on this object by name and turns off its suena flag.
		refMuerte refMuerte = (refMuerte)GetComponent("refMuerte");
		refMuerte.suena = false;
		pulsadoTiempo = false;
		numPulsaciones = 0;
		// Statics survive scene loads, so the dialog flag is reset here for the new level.
		controlDialogo = true;
		aspectoGUIPrivado = aspectoGUI;
		ancho = Screen.width;
		alto = Screen.height;
		float anchoPergamino = default(float);
		float altoPergamino = default(float);
		float escalaX = default(float);
		float escalaY = default(float);
		float anchoPoder = default(float);
		float altoPoder = default(float);
		float factorPoder = default(float);
		altoPergamino = textPergamino.height;
		anchoPergamino = textPergamino.width;
		escalaX = ancho / anchoPergamino;
		escalaY = alto / altoPergamino;
		// Slot size is 80% of the Ballesta texture, and every item texture is drawn at this size.
		anchoPoder = textBallesta.width * 0.8f;
		altoPoder = textBallesta.height * 0.8f;
		factorPoder = 0.5833333f;
		// In the default layout the three slots share one x position measured from the right edge.
		// Their rows sit near the top, one third and two thirds of the screen height, each nudged
		// by a fraction of altoPoder. Example: ancho 1024, scroll width 200, anchoPoder 100 give x
		// = 1024 - (200 - 58.33) = 882.33.
		r1 = new Rect(ancho - (anchoPergamino - anchoPoder * factorPoder), 0f + altoPoder * 67f / 120f, anchoPoder, altoPoder);
		r2 = new Rect(ancho - (anchoPergamino - anchoPoder * factorPoder), alto / 3f + altoPoder * 27f / 120f, anchoPoder, altoPoder);
		r3 = new Rect(ancho - (anchoPergamino - anchoPoder * factorPoder), alto * 2f / 3f - altoPoder * 13f / 120f, anchoPoder, altoPoder);
		float escalaPequena = 0.5f;
		float escalaGrande = 1.25f;
		// Left edges for the scroll at half, normal and 1.25 times its width, each anchored to the
		// right edge of the screen.
		float x = ancho - escalaPequena * anchoPergamino;
		float x2 = ancho - anchoPergamino;
		float x3 = ancho - escalaGrande * anchoPergamino;
		posPergamino = new Rect(x2, 0f, anchoPergamino, alto);
		float factorTam = default(float);
		tamestrella = (float)texturaEstrella.width;
		tamSiguiente = (float)texturaSiguiente.width;
		tamMoneda = (float)texturaMoneda.width;
		tamMoneda *= 0.05f;
		rectCrono = new Rect(5f, 5f, 150f, 85f);
		fontSizeCrono = 60;
		// These four checks run in order, and each later match overwrites the fields set by an
		// earlier one. Example: on a 2048x1536 screen the width test sets the coin to 0.2 of its
		// texture, then the height test over 800 sets it back to 0.05.
		if (!(ancho >= 900f))
		{
			tamMoneda = (float)texturaMoneda.width * 0.05f;
			rectCrono = new Rect(5f, 5f, 95f, 55f);
			fontSizeCrono = 40;
			Debug.Log("IPHONE 4 Y 4S");
		}
		if (!(ancho <= 1500f))
		{
			tamMoneda = (float)texturaMoneda.width * 0.2f;
			rectCrono = new Rect(5f, 5f, 200f, 105f);
			fontSizeCrono = 80;
			Debug.Log("1500");
		}
		// Short screens: factorPoder drops to 0.5 before the rectangles are rebuilt, and the
		// scroll shrinks to half width while staying flush with the right edge.
		if (!(alto >= 584f))
		{
			tamestrella = (float)texturaEstrella.width * 0.75f;
			tamSiguiente = (float)texturaSiguiente.width * 0.75f;
			tamMoneda = (float)texturaMoneda.width * 0.05f;
			factorTam = 1.16f;
			factorPoder = 0.5f;
			posPergamino = new Rect(x, 0f, escalaPequena * anchoPergamino, alto);
			r1 = new Rect(ancho - (anchoPergamino - anchoPoder * factorPoder) * escalaPequena, 0f + altoPoder * 45f / 120f, factorTam * escalaPequena * anchoPoder, factorTam * escalaPequena * altoPoder);
			r2 = new Rect(ancho - (anchoPergamino - anchoPoder * factorPoder) * escalaPequena, alto / 3f + altoPoder * 22.5f / 120f, factorTam * escalaPequena * anchoPoder, factorTam * escalaPequena * altoPoder);
			r3 = new Rect(ancho - (anchoPergamino - anchoPoder * factorPoder) * escalaPequena, alto * 2f / 3f - altoPoder * 0f / 120f, factorTam * escalaPequena * anchoPoder, factorTam * escalaPequena * altoPoder);
			Debug.Log("-- < 584 ---- alto=" + alto + " altoPoder= " + altoPoder + "------" + factorPoder);
		}
		// Tall screens: the scroll grows to 1.25 times its width, and the slot x offset uses
		// (escalaGrande - 1) * anchoPoder instead of factorPoder.
		if (!(alto <= 800f))
		{
			tamMoneda = (float)texturaMoneda.width * 0.05f;
			tamestrella = (float)texturaEstrella.width * 1.5f;
			tamSiguiente = (float)texturaSiguiente.width * 1.5f;
			factorTam = 1f;
			posPergamino = new Rect(x3, 0f, escalaGrande * anchoPergamino, alto);
			r1 = new Rect(ancho - (anchoPergamino - (escalaGrande - 1f) * anchoPoder), 0f + altoPoder * 90f / 120f, factorTam * escalaGrande * anchoPoder, factorTam * escalaGrande * altoPoder);
			r2 = new Rect(ancho - (anchoPergamino - (escalaGrande - 1f) * anchoPoder), alto / 3f + altoPoder * 40f / 120f, factorTam * escalaGrande * anchoPoder, factorTam * escalaGrande * altoPoder);
			r3 = new Rect(ancho - (anchoPergamino - (escalaGrande - 1f) * anchoPoder), alto * 2f / 3f - altoPoder * 10f / 120f, factorTam * escalaGrande * anchoPoder, factorTam * escalaGrande * altoPoder);
			Debug.Log("-- > 800 ---- alto=" + alto + " altoPoder= " + altoPoder + "------" + factorPoder);
		}
		// Must run after ancho and alto are set, because the icon layout is derived from them.
		BuscarElementos();
	}

	/// <summary>
	/// Lays out the key, fan and box icons side by side, then counts the tagged collectibles in the
	/// scene. Example: ancho 1024 gives 64-pixel icons at x 128, 192 and 256.
	/// </summary>
	public virtual void BuscarElementos()
	{
		refIconoLlave = new GameObject();
		tamIcono = ancho / 16f;
		float x = ancho / 8f;
		Vector3 position = refIconoLlave.transform.position;
		position.x = x;
		refIconoLlave.transform.position = position;
		float y = alto / 64f;
		position = refIconoLlave.transform.position;
		position.y = y;
		refIconoLlave.transform.position = position;
		// Only for screen heights of exactly 768 or 640, the row moves right by ancho/32 and down
		// to alto/32.
		if (alto == 768f || alto == 640f)
		{
			float x2 = ancho / 8f + ancho / 32f;
			position = refIconoLlave.transform.position;
			position.x = x2;
			refIconoLlave.transform.position = position;
			float y2 = alto / 32f;
			position = refIconoLlave.transform.position;
			position.y = y2;
			refIconoLlave.transform.position = position;
		}
		rectIconoLlave = new Rect(refIconoLlave.transform.position.x, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoAbanico = new Rect(refIconoLlave.transform.position.x + tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoCaja = new Rect(refIconoLlave.transform.position.x + 2f * tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		llavesNivel = 0;
		abanicosNivel = 0;
		cajasNivel = 0;
		// The counts are taken once here. Keys and fans are then tracked by decrements in
		// OnTriggerEnter, while OnGUI recounts boxes from the scene on every call.
		todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
		todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
		todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");
		llavesNivel = todasLasLlaves.Length;
		abanicosNivel = todasLasAbanicos.Length;
		cajasNivel = todasLasCajas.Length;
	}

	/// <summary>
	/// Places every animated HUD element off-screen and computes where each one slides to later.
	/// </summary>
	public virtual void Start()
	{
		finalMoneda = alto * 70f / 84f;
		finalInfoMoneda = alto * 70f / 88f;
		desactivarEsto = false;
		// Moves the full-screen transition one screen width to the left, so it is drawn out of
		// view.
		float x = (0f - ancho);
		Vector3 position = referenciaTransicion.transform.position;
		position.x = x;
		referenciaTransicion.transform.position = position;
		int y = 0;
		position = referenciaTransicion.transform.position;
		position.y = y;
		referenciaTransicion.transform.position = position;
		// The panel is 14/16 of the screen and starts one screen height above it. Its ancho/16
		// left margin centres it: with ancho 1024 it spans x 64 to 960.
		float x2 = ancho / 16f;
		position = referenciaMensajeEmergente.transform.position;
		position.x = x2;
		referenciaMensajeEmergente.transform.position = position;
		float y2 = 0f - alto;
		position = referenciaMensajeEmergente.transform.position;
		position.y = y2;
		referenciaMensajeEmergente.transform.position = position;
		finalEmergente = alto / 16f;
		tamEmergenteX = ancho * 14f / 16f;
		tamEmergenteY = alto * 14f / 16f;
		// The three stars sit at 45/128, 70/128 and 95/128 across the panel width and start just
		// below the screen. They read the panel x that was assigned above.
		float x3 = referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 45f / 128f;
		position = referenciaEstrellaTiempo.transform.position;
		position.x = x3;
		referenciaEstrellaTiempo.transform.position = position;
		float y3 = alto;
		position = referenciaEstrellaTiempo.transform.position;
		position.y = y3;
		referenciaEstrellaTiempo.transform.position = position;
		finalEstrellas = alto * 70f / 128f;
		float x4 = referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 70f / 128f;
		position = referenciaEstrellaAbanico.transform.position;
		position.x = x4;
		referenciaEstrellaAbanico.transform.position = position;
		float y4 = alto;
		position = referenciaEstrellaAbanico.transform.position;
		position.y = y4;
		referenciaEstrellaAbanico.transform.position = position;
		float x5 = referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 95f / 128f;
		position = referenciaEstrellaCajas.transform.position;
		position.x = x5;
		referenciaEstrellaCajas.transform.position = position;
		float y5 = alto;
		position = referenciaEstrellaCajas.transform.position;
		position.y = y5;
		referenciaEstrellaCajas.transform.position = position;
		// The coin's x is added to its existing position, and the counter label is then placed
		// relative to the coin.
		float x6 = referenciaMoneda.transform.position.x + tamEmergenteX * 45f / 117f;
		position = referenciaMoneda.transform.position;
		position.x = x6;
		referenciaMoneda.transform.position = position;
		float y6 = 0f - alto;
		position = referenciaMoneda.transform.position;
		position.y = y6;
		referenciaMoneda.transform.position = position;
		float x7 = referenciaMoneda.transform.position.x + tamEmergenteX * 45f / 4096f;
		position = referenciaInfoMoneda.transform.position;
		position.x = x7;
		referenciaInfoMoneda.transform.position = position;
		float y7 = 0f - alto;
		position = referenciaInfoMoneda.transform.position;
		position.y = y7;
		referenciaInfoMoneda.transform.position = position;
		// On wide screens the coin is drawn larger and the label moves further right, with a
		// slightly lower target.
		if (!(ancho <= 1500f))
		{
			tamMoneda = (float)texturaMoneda.width * 0.1f;
			float x8 = referenciaMoneda.transform.position.x + tamEmergenteX * 45f / 1000f;
			position = referenciaInfoMoneda.transform.position;
			position.x = x8;
			referenciaInfoMoneda.transform.position = position;
			finalInfoMoneda = alto * 70f / 87f;
		}
		// Exact-resolution overrides for the slide targets. They run in order, so the ancho 960
		// case wins over the earlier ones.
		if (alto == 768f)
		{
			finalMoneda = alto * 70f / 92f;
			finalInfoMoneda = alto * 70f / 97f;
		}
		if (alto == 480f)
		{
			finalInfoMoneda = alto * 70f / 93f;
		}
		if (ancho == 960f)
		{
			finalMoneda = alto * 70f / 88f;
			finalInfoMoneda = alto * 70f / 95f;
		}
	}

	/// <summary>
	/// Handles each contact by the other object's tag. Tags are tested independently, so Salida
	/// runs both the dialog block and the exit block.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida")
		{
			controlDialogo = false;
		}
		// Both Plataforma blocks run, and the second one leaves the platform as the parent.
		if (hit.gameObject.tag == "Plataforma")
		{
			gameObject.transform.parent = hit.gameObject.transform;
			gameObject.transform.parent = camara.transform;
			Debug.Log("Parentado");
		}
		if (hit.gameObject.tag == "Plataforma")
		{
			gameObject.transform.parent = hit.gameObject.transform;
			Debug.Log("Parentado");
		}
		// Clears all three slots without using the items; the saved purchase counts are unchanged.
		if (hit.gameObject.tag == "Gato")
		{
			audio.PlayOneShot(gatito);
			BorrarSkill(1);
			BorrarSkill(2);
			BorrarSkill(3);
		}
		// The exit completes the level only when FindWithTag finds no Llave-tagged object;
		// otherwise touching it does nothing beyond the dialog flag.
		if (hit.gameObject.tag == "Salida")
		{
			llave = GameObject.FindWithTag("Llave");
			if (llave == null)
			{
				// Adds this level's coins to the saved total. Example: saved 120 plus 35 stores
				// 155, and cadena becomes "155".
				auxMoneda = PlayerPrefs.GetInt("monedas");
				misMonedas = managerMonedas.totalMonedas + auxMoneda;
				PlayerPrefs.SetInt("monedas", misMonedas);
				cadena = misMonedas.ToString();
				Debug.Log("cadena " + cadena.Length);
				// After three seconds the coin and its label slide in and start rolling.
				StartCoroutine(contadorUnaCifra());
				Debug.Log("MONEDAS " + managerMonedas.totalMonedas);
				fEmergente("fin");
				audio.volume = 0.45f;
				audio.loop = false;
				audio.clip = victoria;
				audio.Play();
				GameObject.Find("Arriba").animation.Stop();
				personaje = GameObject.FindWithTag("Player");
				PlayerScript playerScript = (PlayerScript)personaje.GetComponent("PlayerScript");
				// Disables player control through a static call on PlayerScript. The component
				// fetched on the line above is not used for it.
				PlayerScript.desactivar();
			}
		}
		if (hit.gameObject.tag == "Llave")
		{
			Debug.Log("Llave");
			audio.PlayOneShot(llaves);
			UnityEngine.Object.Destroy(hit.gameObject);
			llavesNivel--;
		}
		// The box breaks into the CajaRota prefab, the box count drops, and Objeto rolls for a
		// random item.
		if (hit.gameObject.tag == "Caja")
		{
			UnityEngine.Object.Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			UnityEngine.Object.Destroy(hit.gameObject);
			cajasNivel--;
			Objeto();
		}
		// A shield box always gives a shield through ObjetoEscudo.
		if (hit.gameObject.tag == "cajaEscudo")
		{
			cogesEscudo = false;
			UnityEngine.Object.Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			audio.PlayOneShot(cajaExtra);
			UnityEngine.Object.Destroy(hit.gameObject);
			ObjetoEscudo();
		}
		// A boss box always gives a Ballesta; its sound is played here because Objeto2 plays none.
		if (hit.gameObject.tag == "CajaBoss")
		{
			UnityEngine.Object.Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			audio.PlayOneShot(cajas);
			UnityEngine.Object.Destroy(hit.gameObject);
			Objeto2();
		}
		if (hit.gameObject.tag == "Abanico")
		{
			audio.PlayOneShot(abanico);
			UnityEngine.Object.Destroy(hit.gameObject);
			abanicosNivel--;
		}
	}

	/// <summary>
	/// Leaving a platform detaches this object and parents pj to the camera.
	/// </summary>
	public virtual void OnTriggerExit(Collider hit)
	{
		Debug.Log("HA ENTRADO EL TRIGGER EN " + gameObject.name);
		if (hit.gameObject.tag == "Plataforma")
		{
			gameObject.transform.parent = null;
			pj.transform.parent = camara.transform;
			Debug.Log("Desparentado");
		}
		if (hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida")
		{
			controlDialogo = true;
		}
	}

	/// <summary>
	/// Waits three seconds, tweens the coin and its label to their targets, then turns on the
	/// rolling digits and the one-time sound that Update acts on.
	/// </summary>
	public virtual IEnumerator contadorUnaCifra()
	{
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(referenciaMoneda, iTween.Hash("y", finalMoneda, "delay", 0.1f, "speed", 3000));
		iTween.MoveTo(referenciaInfoMoneda, iTween.Hash("y", finalInfoMoneda, "delay", 0.1f, "speed", 3000));
		contadorUnDigito = true;
		sonar = true;
	}

	/// <summary>
	/// Update starts one of these every frame while the digits roll. The first one to finish, 2.5
	/// seconds later, ends the rolling; the rest repeat the same assignments.
	/// </summary>
	public virtual IEnumerator esperarTiempo()
	{
		yield return new WaitForSeconds(2.5f);
		score = true;
		contadorUnDigito = false;
	}

	/// <summary>
	/// Random.value * 100 falls in 0 to 100, and each 5-point band gives one item: below 5
	/// Ballesta, below 10 Cuchillo, below 15 Invisible, below 20 Bomba, below 25 Escudo. Anything
	/// else only plays the box sound. Example: 12.3 gives Invisible. If all slots are full, the
	/// sound still plays but nothing is stored.
	/// </summary>
	public virtual void Objeto()
	{
		float azar = UnityEngine.Random.value * 100f;
		if (!(azar >= 5f))
		{
			audio.PlayOneShot(cajaExtra);
			skill = "Ballesta";
			if (slot1Cont == "null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textBallesta;
			}
			else if (slot2Cont == "null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textBallesta;
			}
			else if (slot3Cont == "null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textBallesta;
			}
		}
		else if (!(azar >= 10f))
		{
			audio.PlayOneShot(cajaExtra);
			skill = "Cuchillo";
			if (slot1Cont == "null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textCuchillo;
			}
			else if (slot2Cont == "null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textCuchillo;
			}
			else if (slot3Cont == "null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textCuchillo;
			}
		}
		else if (!(azar >= 15f))
		{
			audio.PlayOneShot(cajaExtra);
			skill = "Invisible";
			if (slot1Cont == "null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textInvisible;
			}
			else if (slot2Cont == "null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textInvisible;
			}
			else if (slot3Cont == "null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textInvisible;
			}
		}
		else if (!(azar >= 20f))
		{
			audio.PlayOneShot(cajaExtra);
			skill = "Bomba";
			if (slot1Cont == "null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textBomba;
			}
			else if (slot2Cont == "null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textBomba;
			}
			else if (slot3Cont == "null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textBomba;
			}
		}
		else if (!(azar >= 25f))
		{
			audio.PlayOneShot(cajaExtra);
			skill = "Escudo";
			if (slot1Cont == "null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textEscudo;
			}
			else if (slot2Cont == "null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textEscudo;
			}
			else if (slot3Cont == "null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textEscudo;
			}
		}
		else
		{
			sourceCajas.audio.PlayOneShot(cajas);
		}
	}

	public virtual void Objeto2()
	{
		skill = "Ballesta";
		if (slot1Cont == "null")
		{
			slot1Cont = skill;
			slot1Text = (Texture2D)textBallesta;
		}
		else if (slot2Cont == "null")
		{
			slot2Cont = skill;
			slot2Text = (Texture2D)textBallesta;
		}
		else if (slot3Cont == "null")
		{
			slot3Cont = skill;
			slot3Text = (Texture2D)textBallesta;
		}
	}

	/// <summary>
	/// Draws every HUD element each GUI pass, in order, so later draws land on top: icons, scroll,
	/// slots, transition, clock, panel, stars, coin and buttons.
	/// </summary>
	public virtual void OnGUI()
	{
		if (!desactivarEsto)
		{
			if (controlDialogo)
			{
				// Each icon is drawn at alpha 0.3 while items of its kind remain and fully opaque
				// once they are all collected.
				if (llavesNivel > 0)
				{
					float alfaTenue = 0.3f;
					Color color = GUI.color;
					color.a = alfaTenue;
					GUI.color = color;
					GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
				}
				else
				{
					int alfaPleno = 1;
					Color color = GUI.color;
					color.a = alfaPleno;
					GUI.color = color;
					GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
				}
				if (abanicosNivel > 0)
				{
					float alfaTenue = 0.3f;
					Color color = GUI.color;
					color.a = alfaTenue;
					GUI.color = color;
					GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
				}
				else
				{
					int alfaPleno = 1;
					Color color = GUI.color;
					color.a = alfaPleno;
					GUI.color = color;
					GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
				}
				if (GameObject.FindGameObjectsWithTag("Caja").Length > 0)
				{
					float alfaTenue = 0.3f;
					Color color = GUI.color;
					color.a = alfaTenue;
					GUI.color = color;
					GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
				}
				else
				{
					int alfaPleno = 1;
					Color color = GUI.color;
					color.a = alfaPleno;
					GUI.color = color;
					GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
				}
				// Resets alpha to 1 so the following draws are not left faded.
				int alfaFinal = 1;
				Color colorFinal = GUI.color;
				colorFinal.a = alfaFinal;
				GUI.color = colorFinal;
			}
			GUI.skin = aspectoGUIPrivado;
			GUI.skin.label.fontSize = fontSizeCrono;
			GUI.DrawTexture(posPergamino, textPergamino);
			// Empty slots have a null texture and are skipped.
			if (slot1Text != null)
			{
				GUI.DrawTexture(r1, slot1Text);
			}
			if (slot2Text != null)
			{
				GUI.DrawTexture(r2, slot2Text);
			}
			if (slot3Text != null)
			{
				GUI.DrawTexture(r3, slot3Text);
			}
			// GUI.color stays set for every later draw in this pass. The clock, panel, stars and
			// coin therefore turn red together once over time, unless the level has ended.
			if (enTiempo || fin)
			{
				GUI.color = Color.white;
			}
			else
			{
				GUI.color = Color.red;
			}
			GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaTransicion);
			// The clock is a button styled as a label. Each click sets a flag that Update turns
			// into one counted press.
			if (mostrarTiempo && GUI.Button(new Rect(5f, 5f, 200f, 100f), informacion, "Label"))
			{
				Debug.Log("PULSADO " + numPulsaciones);
				pulsadoTiempo = true;
			}
			// The panel and stars are drawn every pass but stay off-screen until fEmergente tweens
			// them into view.
			GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x, referenciaMensajeEmergente.transform.position.y, tamEmergenteX, tamEmergenteY), texturaMensajeEmergente, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaMoneda.transform.position.x, referenciaMoneda.transform.position.y, tamMoneda, tamMoneda), texturaMoneda, ScaleMode.ScaleToFit);
			if (GUI.Button(new Rect(referenciaInfoMoneda.transform.position.x, referenciaInfoMoneda.transform.position.y, 200f, 100f), infoMonedas, "Label"))
			{
				Debug.Log("MONEDAS");
			}
			// The Next button sits at 14/16 across and 12/16 down the panel. It saves earned stars
			// and progress and loads the area scene; Update repeats the same steps for Fire2.
			if (GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 14f / 16f, referenciaMensajeEmergente.transform.position.y + tamEmergenteY * 12f / 16f, tamSiguiente, tamSiguiente), texturaSiguiente))
			{
				GameObject llaveRestante = GameObject.FindWithTag("Llave");
				if (conseguidoTiempo)
				{
					PlayerPrefs.SetInt(areaT, 1);
				}
				if (conseguidoAbanico)
				{
					PlayerPrefs.SetInt(areaA, 1);
				}
				if (conseguidoCajas)
				{
					PlayerPrefs.SetInt(areaC, 1);
				}
				if (llaveRestante == null)
				{
					PlayerPrefs.SetInt(nivel, 1);
					PlayerPrefs.SetInt(muro, 1);
				}
				// Keeps the larger of the stored A1 value and nivelSuperado. It is written
				// whatever the area is.
				if (PlayerPrefs.GetInt("A1") <= nivelSuperado)
				{
					PlayerPrefs.SetInt("A1", nivelSuperado);
				}
				Debug.Log("Te tengo llaves " + PlayerPrefs.GetInt(nivel));
				// An area outside 1 to 3 loads no scene.
				switch (area)
				{
				case 1:
					Application.LoadLevel("A1");
					break;
				case 2:
					Application.LoadLevel("A2");
					break;
				case 3:
					Application.LoadLevel("A3");
					break;
				}
			}
		}
	}

	/// <summary>
	/// Static switches other code can use to hide and show the whole HUD drawn by OnGUI.
	/// </summary>
	public static void desactivarPergamino()
	{
		desactivarEsto = true;
	}

	public static void activarPergamino()
	{
		desactivarEsto = false;
	}

	/// <summary>
	/// Places a shield in the first empty slot and always plays the extra-box sound.
	/// </summary>
	public virtual void ObjetoEscudo()
	{
		audio.PlayOneShot(cajaExtra);
		skill = "Escudo";
		if (slot1Cont == "null")
		{
			slot1Cont = skill;
			slot1Text = (Texture2D)textEscudo;
		}
		else if (slot2Cont == "null")
		{
			slot2Cont = skill;
			slot2Text = (Texture2D)textEscudo;
		}
		else if (slot3Cont == "null")
		{
			slot3Cont = skill;
			slot3Text = (Texture2D)textEscudo;
		}
	}

	public virtual void Update()
	{
		// A value of 1 in UsoResucitar is consumed once. It is reset to 0, a shield spawns at the
		// player, the invisibility object is activated, and a Ballesta goes into the first empty
		// slot.
		if (PlayerPrefs.GetInt("UsoResucitar") == 1)
		{
			PlayerPrefs.SetInt("UsoResucitar", 0);
			UnityEngine.Object.Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			galreroInvisible.active = true;
			if (slot1Cont == "null")
			{
				slot1Cont = "Ballesta";
				slot1Text = (Texture2D)textBallesta;
			}
			else if (slot2Cont == "null")
			{
				slot2Cont = "Ballesta";
				slot2Text = (Texture2D)textBallesta;
			}
			else if (slot3Cont == "null")
			{
				slot3Cont = "Ballesta";
				slot3Text = (Texture2D)textBallesta;
			}
		}
		if (contadorUnDigito)
		{
			// Random.Range with ints excludes the maximum, so the label always shows five digits.
			infoMonedas = string.Empty + UnityEngine.Random.Range(10000, 99999);
			// Starts a new esperarTiempo on each frame of rolling.
			StartCoroutine(esperarTiempo());
			if (sonar)
			{
				sonar = false;
				sourceCajas.clip = contadorMonedas;
				sourceCajas.Play();
			}
		}
		if (score)
		{
			// Pads the saved total to five characters by the length of cadena. Example: "155" has
			// length 3 and gives "00155". A length of 1 gets four zeros.
			if (cadena.Length == 5)
			{
				infoMonedas = string.Empty + PlayerPrefs.GetInt("monedas");
			}
			else if (cadena.Length == 4)
			{
				infoMonedas = "0" + PlayerPrefs.GetInt("monedas");
			}
			else if (cadena.Length == 3)
			{
				infoMonedas = "00" + PlayerPrefs.GetInt("monedas");
			}
			else if (cadena.Length == 2)
			{
				infoMonedas = "000" + PlayerPrefs.GetInt("monedas");
			}
			else
			{
				infoMonedas = "0000" + PlayerPrefs.GetInt("monedas");
			}
		}
		if (seguirContando)
		{
			tiempo = (int)Time.timeSinceLevelLoad;
		}
		// Example: 135 seconds gives 2 minutes and 15 seconds, shown as "2:15"; 65 seconds shows
		// "1:05".
		tiempoMin = tiempo / 60;
		tiempoSeg = tiempo % 60;
		if (tiempoSeg <= 9)
		{
			informacion = tiempoMin + ":0" + tiempoSeg;
		}
		else
		{
			informacion = tiempoMin + ":" + tiempoSeg;
		}
		if (tiempoMin < tiempoObjetivo)
		{
			enTiempo = true;
		}
		else
		{
			enTiempo = false;
		}
		// Adds Time.time every frame, and the click count resets only when the sum equals exactly
		// 20.
		Timer += Time.time;
		if (Timer == 20f)
		{
			Timer = 0f;
			numPulsaciones = 0;
		}
		objetoPausa objetoPausa;
		pausarA1 pausarA;
		// Pausing stops item use and the invisibility count, then enables and calls pausarA1 on
		// the Pausa-tagged object and hides this HUD. It expects that tagged object and an
		// objetoPausa on this one.
		if ((Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Start")) && startPulsado)
		{
			DuracionInvisible.contar = false;
			usarPoderes = false;
			pausarA1.pauseHabilitado = true;
			startPulsado = false;
			Debug.Log("pauso el juego");
			referenciaPausar = GameObject.FindWithTag("Pausa");
			objetoPausa = (objetoPausa)GetComponent("objetoPausa");
			objetoPausa.pulsado = true;
			pausarA = (pausarA1)referenciaPausar.GetComponent("pausarA1");
			pausarA.enabled = true;
			pausarA1.pausando();
			objetoPausa.mostrar = false;
			desactivarEsto = true;
		}
		// fEmergente sets this flag and clears usarPoderes together, so one Fire2 press either
		// uses slot 3 or leaves the level, never both.
		if (Input.GetButtonDown("Fire2") && habilitarBotonFire1)
		{
			GameObject gameObject = GameObject.FindWithTag("Llave");
			if (conseguidoTiempo)
			{
				PlayerPrefs.SetInt(areaT, 1);
			}
			if (conseguidoAbanico)
			{
				PlayerPrefs.SetInt(areaA, 1);
			}
			if (conseguidoCajas)
			{
				PlayerPrefs.SetInt(areaC, 1);
			}
			if (gameObject == null)
			{
				PlayerPrefs.SetInt(nivel, 1);
				PlayerPrefs.SetInt(muro, 1);
			}
			if (PlayerPrefs.GetInt("A1") <= nivelSuperado)
			{
				PlayerPrefs.SetInt("A1", nivelSuperado);
			}
			Debug.Log("Te tengo llaves " + PlayerPrefs.GetInt(nivel));
			switch (area)
			{
			case 1:
				Application.LoadLevel("A1");
				break;
			case 2:
				Application.LoadLevel("A2");
				break;
			case 3:
				Application.LoadLevel("A3");
				break;
			}
		}
		if (pulsadoTiempo)
		{
			pulsadoTiempo = false;
			numPulsaciones++;
		}
		// The texture is set again every frame while the count stays at 10.
		if (numPulsaciones == 10)
		{
			Arriba.renderer.material.SetTexture("_MainTex", GalreroNegro);
		}
		// Fire3, Jump and Fire2 use slots 1, 2 and 3 and then clear them. An empty slot does
		// nothing.
		if (usarPoderes)
		{
			if (Input.GetButtonDown("Fire3"))
			{
				pausarA1.espero = true;
				UsarSkill(slot1Cont);
				BorrarSkill(1);
			}
			if (Input.GetButtonDown("Jump"))
			{
				pausarA1.espero = true;
				UsarSkill(slot2Cont);
				BorrarSkill(2);
			}
			if (Input.GetButtonDown("Fire2"))
			{
				pausarA1.espero = true;
				UsarSkill(slot3Cont);
				BorrarSkill(3);
			}
			if (Input.touchCount > 0)
			{
				int indice = 0;
				Touch[] touches = Input.touches;
				for (int length = touches.Length; indice < length; indice++)
				{
					Vector2 position = touches[indice].position;
					// Touch positions have their origin at the bottom-left, while GUI rectangles
					// use the top-left, so y is flipped before testing.
					position.y = (float)Screen.height - position.y;
					if (r1.Contains(position))
					{
						UsarSkill(slot1Cont);
						BorrarSkill(1);
					}
					if (r2.Contains(position))
					{
						UsarSkill(slot2Cont);
						BorrarSkill(2);
					}
					if (r3.Contains(position))
					{
						UsarSkill(slot3Cont);
						BorrarSkill(3);
					}
				}
			}
		}
	}

	/// <summary>
	/// Maps a slot name to its effect; any other name, including "null", does nothing. Purchased
	/// and arsenal items also lower their saved counts, while box items leave PlayerPrefs
	/// untouched.
	/// </summary>
	public virtual void UsarSkill(string i)
	{
		string text = i;
		if (text == "Ballesta")
		{
			UsarBallesta();
		}
		else if (text == "ArsenalBallesta")
		{
			UsarArsenalBallesta();
		}
		else if (text == "Cuchillo")
		{
			UsarCuchillo();
		}
		else if (text == "ArsenalCuchillo")
		{
			UsarArsenalCuchillo();
		}
		else if (text == "Invisible")
		{
			UsarInvisible();
		}
		else if (text == "Bomba")
		{
			UsarBomba();
		}
		else if (text == "ArsenalBomba")
		{
			UsarArsenalBomba();
		}
		else if (text == "Escudo")
		{
			UsarEscudo();
		}
		else if (text == "3Escudo")
		{
			Usar3Escudo();
		}
		else if (text == "Escudo5")
		{
			UsarEscudo5();
		}
		else if (text == "Invisible5")
		{
			UsarInvisible5();
		}
	}

	/// <summary>
	/// Clears the Arsenal flag only when all three arsenal counts are exactly 0, so the next Awake
	/// skips the arsenal block.
	/// </summary>
	public virtual void ComprobarArsenal()
	{
		if (PlayerPrefs.GetInt("ArsenalBallesta") == 0 && PlayerPrefs.GetInt("ArsenalCuchillo") == 0 && PlayerPrefs.GetInt("ArsenalBomba") == 0)
		{
			PlayerPrefs.SetInt("Arsenal", 0);
		}
	}

	/// <summary>
	/// Spawns the prefab at the player's position and rotation.
	/// </summary>
	public virtual void UsarBallesta()
	{
		audio.PlayOneShot(sonido_ballesta);
		UnityEngine.Object.Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}

	/// <summary>
	/// Uses up one saved copy, records the freed slot in huecos and checks whether any arsenal
	/// items remain, then fires like UsarBallesta.
	/// </summary>
	public virtual void UsarArsenalBallesta()
	{
		PlayerPrefs.SetInt("ArsenalBallesta", PlayerPrefs.GetInt("ArsenalBallesta") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(sonido_ballesta);
		UnityEngine.Object.Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}

	public virtual void UsarCuchillo()
	{
		audio.PlayOneShot(espada);
		// The knife spawns 1.8 units below the player.
		UnityEngine.Object.Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y - 1.8f, transform.position.z), transform.rotation);
	}

	public virtual void UsarArsenalCuchillo()
	{
		PlayerPrefs.SetInt("ArsenalCuchillo", PlayerPrefs.GetInt("ArsenalCuchillo") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(espada);
		UnityEngine.Object.Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y - 1.8f, transform.position.z), transform.rotation);
	}

	public virtual void UsarInvisible()
	{
		audio.PlayOneShot(invisivilidad);
		galreroInvisible.SetActive(true);
	}

	public virtual void UsarBomba()
	{
		audio.PlayOneShot(bomba);
		// The bomb instantiates the pergamino prefab.
		UnityEngine.Object.Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}

	public virtual void UsarArsenalBomba()
	{
		PlayerPrefs.SetInt("ArsenalBomba", PlayerPrefs.GetInt("ArsenalBomba") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(bomba);
		UnityEngine.Object.Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}

	public virtual void UsarEscudo()
	{
		audio.PlayOneShot(sonido_escudo);
		UnityEngine.Object.Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}

	/// <summary>
	/// Spends one saved shield and counts a freed slot in huecos. It does not call
	/// ComprobarArsenal.
	/// </summary>
	public virtual void Usar3Escudo()
	{
		PlayerPrefs.SetInt("3Escudos", PlayerPrefs.GetInt("3Escudos") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		audio.PlayOneShot(sonido_escudo);
		UnityEngine.Object.Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		Debug.Log("3Escudos " + PlayerPrefs.GetInt("3Escudos"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}

	public virtual void UsarEscudo5()
	{
		PlayerPrefs.SetInt("Escudo5M", PlayerPrefs.GetInt("Escudo5M") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		audio.PlayOneShot(sonido_escudo);
		// The prefab is loaded by name from Resources as a Transform and spawned at the player.
		UnityEngine.Object.Instantiate(Resources.Load("escudo5M", typeof(Transform)), new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		Debug.Log("Escudo5M " + PlayerPrefs.GetInt("Escudo5M"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}

	public virtual void UsarInvisible5()
	{
		PlayerPrefs.SetInt("Invisible5M", PlayerPrefs.GetInt("Invisible5M") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		audio.PlayOneShot(invisivilidad);
		invisible5.SetActive(true);
		Debug.Log("Invisible5M " + PlayerPrefs.GetInt("Invisible5M"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}

	/// <summary>
	/// Empties slot 1, 2 or 3; any other number is ignored. It does not change huecos, which the
	/// Usar methods update.
	/// </summary>
	public virtual void BorrarSkill(int i)
	{
		int slot = i;
		if (slot == 1)
		{
			slot1Cont = "null";
			slot1Text = null;
		}
		else if (slot == 2)
		{
			slot2Cont = "null";
			slot2Text = null;
		}
		else if (slot == 3)
		{
			slot3Cont = "null";
			slot3Text = null;
		}
	}

	/// <summary>
	/// The "fin" case ends the level: it freezes the clock, empties the slots and item textures,
	/// and awards stars. Every call then slides the panel in, enables the Fire2 shortcut and blocks
	/// item use.
	/// </summary>
	public virtual void fEmergente(string tipo)
	{
		string text = tipo;
		if (text == "fin")
		{
			fin = true;
			seguirContando = false;
			texturaMensajeEmergente = GUIbien;
			objetoPausa.mostrar = false;
			textPergamino = null;
			textBallesta = null;
			textCuchillo = null;
			textInvisible = null;
			textBomba = null;
			textEscudo = null;
			slot1Cont = "null";
			slot1Text = null;
			slot2Cont = "null";
			slot2Text = null;
			slot3Cont = "null";
			slot3Text = null;
			// Stars drop in one after another with delays of 1, 1.5 and 2 seconds. Time needs
			// enTiempo; fans and boxes need no object of that tag left in the scene.
			if (enTiempo)
			{
				// With the clock frozen, a target of 999 minutes keeps enTiempo true from now on.
				tiempoObjetivo = 999;
				iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", finalEstrellas, "delay", 1, "speed", 3000));
				conseguidoTiempo = true;
			}
			if (GameObject.FindWithTag("Abanico") == null)
			{
				iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", finalEstrellas, "delay", 1.5f, "speed", 3000));
				conseguidoAbanico = true;
			}
			if (GameObject.FindWithTag("Caja") == null)
			{
				iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", finalEstrellas, "delay", 2, "speed", 3000));
				conseguidoCajas = true;
			}
		}
		iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", 0.1f, "speed", 3000));
		habilitarBotonFire1 = true;
		usarPoderes = false;
	}
}
