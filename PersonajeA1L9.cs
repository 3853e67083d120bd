/*
 * Runs the player character's side of a level: it tracks pickups, holds up to three power slots,
 * times the run, draws the on-screen HUD and the end-of-level panel, and saves progress. Awake
 * first refills the slots from saved counts in PlayerPrefs, records how many slots are free, and
 * works out screen-size-dependent rectangles. It then counts the tagged keys, fans and boxes.
 * Start moves the transition image, result panel and stars off-screen using the sizes Awake
 * measured. Trigger callbacks change counters and slots, which Update and OnGUI read each frame.
 * fEmergente ends the level by tweening the panel and earned stars into view; the Next button or
 * Fire2 then saves the results and loads the area scene.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class PersonajeA1L9 : MonoBehaviour
{
	
	/// <summary>
	/// Public static, so every script shares one value; when false, OnGUI skips the clickable timer
	/// label.
	/// </summary>
	[NonSerialized]
	public static bool mostrarTiempo = true;

	/// <summary>
	/// Shared gate for firing slot powers from buttons or touches; Awake sets it true, and pausing
	/// or ending the level sets it false.
	/// </summary>
	[NonSerialized]
	public static bool usarPoderes = true;
	
	/// <summary>
	/// Area number that decides which scene is loaded on exit: the Next button reacts only to 1,
	/// while the Fire2 exit also handles 2 and 3.
	/// </summary>
	public int area = 1;
	
	/// <summary>
	/// PlayerPrefs key set to 1 when the time star is earned; areaA and areaC below do the same for
	/// the fan and box stars.
	/// </summary>
	public string areaT = "a1l1t";
	
	public string areaA = "a1l1a";
	
	public string areaC = "a1l1c";
	
	/// <summary>
	/// PlayerPrefs key set to 1, together with nivel, when the level is left with no tagged key
	/// still in the scene.
	/// </summary>
	public string muro = "Ma1l1";
	
	public Rigidbody CajaRota;
	
	public GUISkin aspectoGUI;
	
	/// <summary>
	/// Screen rectangles of the three power slots, shared by OnGUI for drawing and by Update for
	/// touch hit-testing, so both always agree.
	/// </summary>
	private Rect r1;
	
	private Rect r2;
	
	private Rect r3;

	public Texture textPergamino;

	public Texture textBallesta;

	public Texture textCuchillo;

	public Texture textInvisible;

	public Texture textBomba;

	public Texture textEscudo;

	public Texture textEscudo5;

	public Texture textInvisible5;

	private GameObject llave;

	/// <summary>
	/// Name of the power rolled last, passed on to AsignarSlot.
	/// </summary>
	private string skill = string.Empty;

	/// <summary>
	/// Each slot is a content string plus its icon; the literal string "null" marks an empty slot
	/// and is what AsignarSlot, BorrarSkill and the free-slot count in Awake test for.
	/// </summary>
	private string slot1Cont = "null";

	/// <summary>
	/// Filled by a cast to Texture2D, so the assigned power textures must really be Texture2D
	/// assets or the cast throws.
	/// </summary>
	private Texture2D slot1Text;

	private string slot2Cont = "null";

	private Texture2D slot2Text;

	private string slot3Cont = "null";

	private Texture2D slot3Text;
	
	public Rigidbody ballesta;

	public Rigidbody cuchillo;

	public Rigidbody pergamino;

	public Rigidbody escudo;

	public Rigidbody invisible;
	
	/// <summary>
	/// Minutes allowed for the time star: the run counts as on time while whole elapsed minutes
	/// stay below this value.
	/// </summary>
	public int tiempoObjetivo = 3;
	
	public GUISkin aspecto;

	/// <summary>
	/// Whole seconds since the level loaded; it stops updating once seguirContando is cleared.
	/// </summary>
	private int tiempo;
	
	private int tiempoSeg;

	private int tiempoMin;

	/// <summary>
	/// Timer text shown in the label, formatted in Update as minutes:seconds.
	/// </summary>
	private string informacion;

	/// <summary>
	/// True while on time; false turns the GUI tint red for later draws.
	/// </summary>
	private bool enTiempo = true;

	private bool conseguidoTiempo;

	private bool conseguidoAbanico;

	private bool conseguidoCajas;
	
	public GameObject referenciaTransicion;
	
	public Texture texturaTransicion;
//Los gameObject de las estrellas.
	public GameObject referenciaEstrellaAbanico;
	
	public GameObject referenciaEstrellaTiempo;

	public GameObject referenciaEstrellaCajas;
//La textura de la estrella.
    public Texture texturaEstrella;
//El mensaje emergente.
	public GameObject referenciaMensajeEmergente;
//Textura del cartel de bien.
	public Texture GUIbien;
//Textura del cartel de mal.
	public Texture GUIfracaso;
//Textura del boton de siguiente.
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

	[NonSerialized]
	public static bool controlDialogo;

	[NonSerialized]
	private static bool desactivarEsto = false;

	private Texture texturaMensajeEmergente;
	
	/// <summary>
	/// Set only by the "fin" branch of fEmergente; it keeps the GUI tint white even when the run
	/// was late.
	/// </summary>
	private bool fin;

	public Camera camara;

	public GameObject player;

	private Rect posPergamino;

	public Texture textRojo;

	private float ancho;
	
	private float alto;
	
	private float tamEmergenteX;

	private float tamEmergenteY;

	/// <summary>
	/// Boxed float target Y for the result panel tween, passed unchanged into iTween.Hash.
	/// </summary>
	private object finalEmergente;
	
	private float tamSiguiente;
	
	private float tamestrella;
	
	/// <summary>
	/// Target Y that each earned star tweens to; it is set in Start.
	/// </summary>
	private float finalEstrellas;
	
	private Rect rectCrono;
	
	private int fontSizeCrono;
	
	private GUISkin aspectoGUIPrivado;

	/// <summary>
	/// Targets still left, first counted from tags in BuscarElementos and then decremented on
	/// pickup; OnGUI dims an icon while its count is above zero.
	/// </summary>
	private int llavesNivel;
	
	private int cajasNivel;
	
	private int abanicosNivel;

	private GameObject[] todasLasLlaves;

	private GameObject[] todasLasAbanicos;

	private GameObject[] todasLasCajas;

	/// <summary>
	/// Empty scene object created only to hold the HUD icon position.
	/// </summary>
	private GameObject refIconoLlave;

	private float tamIcono;

	private Rect rectIconoLlave;

	private Rect rectIconoAbanico;

	private Rect rectIconoCaja;

	public Texture texturaIconoLlave;

	public Texture texturaIconoAbanico;

	public Texture texturaIconoCaja;

	/// <summary>
	/// Counts clicks on the timer label; at exactly 10 Update swaps the texture on Arriba.
	/// </summary>
	private int numPulsaciones;
	
	private float Timer;
	
	private bool pulsadoTiempo;
	
	private GameObject personaje;
	
	public Texture GalreroNegro;
	
	public GameObject Arriba;
	//Objeto Galrero invisible.
	public GameObject galreroInvisible;
	
	private GameObject referenciaPausar;
	
	public string nivel = "a1l1";
	
	/// <summary>
	/// Cleared at level end so the timer freezes at the finishing time.
	/// </summary>
	private bool seguirContando = true;
	
	public GameObject invisible5;

	private int auxHuecos;
	
	private GameObject presentacionNiveles;
	
	/// <summary>
	/// Progress value written to the "A1" key on exit when the saved value is not already higher.
	/// </summary>
	public int nivelSuperado;
	
	[NonSerialized]
	public static bool startPulsado = true;
	
	[NonSerialized]
	public static bool bloquearPause = true;
	
	[NonSerialized]
	public static bool habilitarBotonFire1;

	// Use this for initialization
	public virtual void Awake()
	{
		// Re-enabled on every scene load, because the static value survives from the last level
		// where pause or the ending had turned it off.
		usarPoderes = true;
        Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
        Debug.Log("Resucitar " + PlayerPrefs.GetInt("Resucitar"));
        // Saved power counts refill the slots in a fixed order: 3Escudos, Escudo5M, Invisible5M,
        // then the Arsenal items. Each count of 1 to 3 takes that many free slots, earliest first.
        // Other values, including 0, are ignored, and once all three slots are full the rest are
        // dropped.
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
        // A count of 2 runs the fill twice, so two slots get the same power; with one slot already
        // taken, only the last one is filled.
        if (PlayerPrefs.GetInt("3Escudos") == 2)
        {
            int num = 0;
            while (num < PlayerPrefs.GetInt("3Escudos"))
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
                num++;
            }
        }
        if (PlayerPrefs.GetInt("3Escudos") == 3)
        {
            int num2 = 0;
            while (num2 < PlayerPrefs.GetInt("3Escudos"))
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
                num2++;
            }
        }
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
        if (PlayerPrefs.GetInt("Escudo5M") == 2)
        {
            int num3 = 0;
            while (num3 < PlayerPrefs.GetInt("Escudo5M"))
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
                num3++;
            }
        }
        if (PlayerPrefs.GetInt("Escudo5M") == 3)
        {
            int num4 = 0;
            while (num4 < PlayerPrefs.GetInt("Escudo5M"))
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
                num4++;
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
        if (PlayerPrefs.GetInt("Invisible5M") == 2)
        {
            int num5 = 0;
            while (num5 < PlayerPrefs.GetInt("Invisible5M"))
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
                num5++;
            }
        }
        if (PlayerPrefs.GetInt("Invisible5M") == 3)
        {
            int num6 = 0;
            while (num6 < PlayerPrefs.GetInt("Invisible5M"))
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
                num6++;
            }
        }
        // Arsenal items are only considered while the "Arsenal" flag is 1; each item whose own key
        // is exactly 1 takes one slot.
        if (PlayerPrefs.GetInt("Arsenal") == 1)
        {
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
        // Saves how many slots are still free. Slots fill in order, so counting from slot 1 is
        // enough. Example: slots 1 and 2 filled, slot 3 empty gives huecos 1.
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
		pulsadoTiempo = false;
		numPulsaciones = 0;
		controlDialogo = true;
		// OnGUI uses this stored copy of the skin.
		aspectoGUIPrivado = aspectoGUI;

		ancho = Screen.width;
		alto = Screen.height;

        float altoPoder;
        altoPoder = 0f;
        float altoP;
        altoP = 0f;
        float propx;
        propx = 0f;
        float propy;
        propy = 0f;
        float anchoPergamino;
        anchoPergamino = 0f;
        float altoPergamino;
        altoPergamino = 0f;
        float tamPoderes;
        tamPoderes = 0f;

        // The HUD is sized from the source sizes of the scroll and crossbow textures rather than
        // from the screen; power icons are drawn at 80% of the crossbow texture.
        altoP = textPergamino.height;
        anchoPergamino = textPergamino.width;
        propx = ancho / anchoPergamino;
        propy = alto / altoP;
        tamPoderes = textBallesta.width * 0.8f;
        altoPoder = textBallesta.height * 0.8f;

        float prueba;
        prueba = 0f;
        prueba = 0.5833333f;
        // Default layout: the three slots sit in a column inside the scroll on the right edge, one
        // starting near the top of each third of the screen height.
        r1 = new Rect(ancho - (anchoPergamino - tamPoderes * prueba), 0f + altoPoder * 67f / 120f, tamPoderes, altoPoder);
        r2 = new Rect(ancho - (anchoPergamino - tamPoderes * prueba), alto / 3f + altoPoder * 27f / 120f, tamPoderes, altoPoder);
        r3 = new Rect(ancho - (anchoPergamino - tamPoderes * prueba), alto * 2f / 3f - altoPoder * 13f / 120f, tamPoderes, altoPoder);
        float multi;
        multi = 0.5f;
        float multi2;
        multi2 = 1.25f;
        float multiP1;
        multiP1 = ancho - multi * anchoPergamino;
        float multiP2;
        multiP2 = ancho - anchoPergamino;
        float multiP3;
        multiP3 = ancho - multi2 * anchoPergamino;
        posPergamino = new Rect(multiP2, 0f, anchoPergamino, alto);
        float aumentopoder;
        aumentopoder = 0f;
        tamestrella = texturaEstrella.width;
        tamSiguiente = texturaSiguiente.width;
        // Timer font and box size step with screen width: below 900 px smaller, above 1500 px
        // larger, otherwise 60 pt.
        rectCrono = new Rect(5f, 5f, 150f, 85f);
        fontSizeCrono = 60;
        if (ancho < 900f)
        {
            rectCrono = new Rect(5f, 5f, 95f, 55f);
            fontSizeCrono = 40;
        }
        if (ancho > 1500f)
        {
            rectCrono = new Rect(5f, 5f, 200f, 105f);
            fontSizeCrono = 80;
        }
        // Short screens under 584 px draw the scroll at half width and shrink the stars, the Next
        // button and the slots. This replaces the default rectangles computed above.
        if (alto < 584f)
        {
            tamestrella = texturaEstrella.width * 0.75f;
            tamSiguiente = texturaSiguiente.width * 0.75f;
            aumentopoder = 1.16f;
            prueba = 0.5f;
            posPergamino = new Rect(multiP1, 0f, multi * anchoPergamino, alto);
            r1 = new Rect(ancho - (anchoPergamino - tamPoderes * prueba) * multi, 0f + altoPoder * 45f / 120f, aumentopoder * multi * tamPoderes, aumentopoder * multi * altoPoder);
            r2 = new Rect(ancho - (anchoPergamino - tamPoderes * prueba) * multi, alto / 3f + altoPoder * 22.5f / 120f, aumentopoder * multi * tamPoderes, aumentopoder * multi * altoPoder);
            r3 = new Rect(ancho - (anchoPergamino - tamPoderes * prueba) * multi, alto * 2f / 3f - altoPoder * 0f / 120f, aumentopoder * multi * tamPoderes, aumentopoder * multi * altoPoder);
            Debug.Log("-- < 584 ---- alto=" + alto + " altoPoder= " + altoPoder + "------" + prueba);
        }
        // Tall screens over 800 px scale the scroll and slots by 1.25 and the stars and Next
        // button by 1.5. This and the short-screen branch cannot both apply.
        if (alto > 800f)
        {
            tamestrella = texturaEstrella.width * 1.5f;
            tamSiguiente = texturaSiguiente.width * 1.5f;
            aumentopoder = 1f;
            posPergamino = new Rect(multiP3, 0f, multi2 * anchoPergamino, alto);
            r1 = new Rect(ancho - (anchoPergamino - (multi2 - 1) * tamPoderes), 0f + altoPoder * 90f / 120f, aumentopoder * multi2 * tamPoderes, aumentopoder * multi2 * altoPoder);
            r2 = new Rect(ancho - (anchoPergamino - (multi2 - 1) * tamPoderes), alto / 3f + altoPoder * 40f / 120f, aumentopoder * multi2 * tamPoderes, aumentopoder * multi2 * altoPoder);
            r3 = new Rect(ancho - (anchoPergamino - (multi2 - 1) * tamPoderes), alto * 2f / 3f - altoPoder * 10f / 120f, aumentopoder * multi2 * tamPoderes, aumentopoder * multi2 * altoPoder);
            Debug.Log("-- > 800 ---- alto=" + alto + " altoPoder= " + altoPoder + "------" + prueba);
        }
        Debug.Log("ancho " + ancho + " alto " + alto + " anchoP " + anchoPergamino + " altoP " + altoP + " propx " + propx + " propy " + propy + "  --> posPergamino = " + posPergamino);
        Debug.Log("r1 " + r1 + "\nr2 " + r2 + "\nr3 " + r3);

        //Método para encontrar los distintos elementos: llaves, abanicos, cajas...
		BuscarElementos();
	}

		//Encuentra los elementos necesarios.
	public virtual void BuscarElementos()
	{
//Sólo el icono de las llaves. Los abanicos y las cajas usan la misma cantidad de espacio.
		refIconoLlave = new GameObject();//Este se usará para las posiciones de los iconos.
//Tamaño de todos los iconos.
		tamIcono = ancho / 16f;
		// The icon row starts one eighth of the screen width from the left, near the top. Example:
		// ancho 1024 gives tamIcono 64 and icons at x 128, 192 and 256.
		float iconoX;
		iconoX = ancho / 8f;
		Vector3 posIcono = refIconoLlave.transform.position;
		posIcono.x = iconoX;
		refIconoLlave.transform.position = posIcono;
		float iconoY;
		iconoY = alto / 64f;
		posIcono = refIconoLlave.transform.position;
		posIcono.y = iconoY;
		refIconoLlave.transform.position = posIcono;
		// Exact match: only screens exactly 768 or 640 px tall move the row a little to the right
		// and down.
		if (alto == 768 || alto == 640)
		{
			iconoX = ancho / 8f + ancho / 32f;
			posIcono = refIconoLlave.transform.position;
			posIcono.x = iconoX;
			refIconoLlave.transform.position = posIcono;
			iconoY = alto / 32f;
			posIcono = refIconoLlave.transform.position;
			posIcono.y = iconoY;
			refIconoLlave.transform.position = posIcono;
		}
//Ahora sólo falta asignarle a cada rect.
		rectIconoLlave = new Rect(refIconoLlave.transform.position.x, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoAbanico = new Rect(refIconoLlave.transform.position.x + tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoCaja = new Rect(refIconoLlave.transform.position.x + 2 * tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);

		llavesNivel = 0;
		abanicosNivel = 0;
		cajasNivel = 0;
		// Targets are counted once at load by tag, so tagged objects spawned later are not
		// counted.
		todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
		todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
		todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");
		llavesNivel = todasLasLlaves.Length;//Llaves que tengo que coger.
		Debug.Log("Numero de llaves= " + llavesNivel);
		abanicosNivel = todasLasAbanicos.Length;//Objetivos Abanico.
		cajasNivel = todasLasCajas.Length;//Objetivos Caja.
		Debug.Log("Hay " + llavesNivel + " Llaves en este nivel");
	}

	/// <summary>
	/// Relies on ancho and alto from Awake, which Unity runs before Start.
	/// </summary>
	public virtual void Start()
	{
		// posicion de la transicion
        float posTransicionx;
        // The transition image starts one full screen width to the left, so it is off-screen until
        // moved.
        posTransicionx = -ancho;
        float posTransiciony;
        posTransiciony = 0;
		Vector3 posTransicion = referenciaTransicion.transform.position;
		posTransicion.x = posTransicionx;
		referenciaTransicion.transform.position = posTransicion;
		posTransicion = referenciaTransicion.transform.position;
		posTransicion.y = posTransiciony;
		referenciaTransicion.transform.position = posTransicion;
		// posicion de la ventana de finEmergente;
        float posMensajex;
        posMensajex = ancho / 16f;
        float posMensajey;
        // The result panel waits one screen height above the top, and fEmergente later slides it
        // down. It takes 14/16 of the screen, offset by 1/16: at 1024x768 that is 896x672 at x 64,
        // sliding to y 48.
        posMensajey = -alto;
		Vector3 posMensaje = referenciaMensajeEmergente.transform.position;
		posMensaje.x = posMensajex;
		referenciaMensajeEmergente.transform.position = posMensaje;
		posMensaje = referenciaMensajeEmergente.transform.position;
		posMensaje.y = posMensajey;
		referenciaMensajeEmergente.transform.position = posMensaje;
		finalEmergente = alto / 16F;
		tamEmergenteX = ancho * 14/16;
		tamEmergenteY = alto * 14/16;
		// posicion de las estrellas cuando se encienden
//Estrella Tiempo
		float posEstrellaTiempox;
        // Each star sits at a fixed fraction of the panel width (45, 70 and 95 of 128) and starts
        // at y = alto, just below the screen. At 1024 width the time star is at x 64 + 896*45/128
        // = 379.
        posEstrellaTiempox = referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 45 / 128;
		Vector3 posEstrella = referenciaEstrellaTiempo.transform.position;
		posEstrella.x = posEstrellaTiempox;
		referenciaEstrellaTiempo.transform.position = posEstrella;
        float posEstrellaTiempoy;
        posEstrellaTiempoy = alto;
		posEstrella = referenciaEstrellaTiempo.transform.position;
		posEstrella.y = posEstrellaTiempoy;
		referenciaEstrellaTiempo.transform.position = posEstrella;
		// Stars stop at 70/128 of the screen height, which is y 420 on a 768 px screen.
		finalEstrellas = alto *(50f+ 20f)/128f;
//Estrella Abanico
        float posEstrellaAbanicox;
        posEstrellaAbanicox = referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 70 / 128;
		posEstrella = referenciaEstrellaAbanico.transform.position;
		posEstrella.x = posEstrellaAbanicox;
		referenciaEstrellaAbanico.transform.position = posEstrella;
        float posEstrellaAbanicoy;
        posEstrellaAbanicoy = alto;
		posEstrella = referenciaEstrellaAbanico.transform.position;
		posEstrella.y = posEstrellaAbanicoy;
		referenciaEstrellaAbanico.transform.position = posEstrella;
//Estrella Caja
        float posEstrellaCajax;
        posEstrellaCajax = referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 95 / 128;
		posEstrella = referenciaEstrellaCajas.transform.position;
		posEstrella.x = posEstrellaCajax;
		referenciaEstrellaCajas.transform.position = posEstrella;
        float posEstrellaCajay;
        posEstrellaCajay = alto;
		posEstrella = referenciaEstrellaCajas.transform.position;
		posEstrella.y = posEstrellaCajay;
		referenciaEstrellaCajas.transform.position = posEstrella;
	}

	/// <summary>
	/// Handles every trigger the player enters by tag. One collider can match several of the
	/// independent checks below.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida")
		{
			controlDialogo = false;
		}
		if (hit.gameObject.tag == "Plataforma")
		{
			// Parents the player to the platform it lands on.
			gameObject.transform.parent = hit.gameObject.transform;
			gameObject.transform.parent = camara.transform;
		}
		if (hit.gameObject.tag == "Plataforma")
		{
			gameObject.transform.parent = hit.gameObject.transform;
		}
		// Touching a "Gato" object empties all three power slots.
		if (hit.gameObject.tag == "Gato")
		{
			audio.PlayOneShot(gatito);
			BorrarSkill(1);
			BorrarSkill(2);
			BorrarSkill(3);
		}
		if (hit.gameObject.tag == "Salida")
		{
			// The level only finishes at the exit when no tagged key remains in the scene;
			// otherwise touching the exit does nothing more.
			llave = GameObject.FindWithTag("Llave");
			if (llave == null)
			{
				fEmergente("fin");
				audio.volume = 0.45f;
				audio.loop = false;
				audio.clip = victoria;
				audio.Play();
				personaje = GameObject.FindWithTag("Player");
				PlayerScript scriptPersonaje = personaje.GetComponent<PlayerScript>();
				// Calls the static desactivar on PlayerScript; the component fetched just above is
				// not used.
				PlayerScript.desactivar();
			}
		}
		if (hit.gameObject.tag == "Llave")
		{
			audio.PlayOneShot(llaves);
			Destroy(hit.gameObject);
			llavesNivel--;
		}
		// A box leaves a broken copy 0.5 units higher, counts toward the box star, and rolls for a
		// power in Objeto.
		if (hit.gameObject.tag == "Caja")
		{
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			Destroy(hit.gameObject);
			cajasNivel--;
			Objeto();
		}
		// Boss boxes always give a crossbow and do not change cajasNivel.
		if (hit.gameObject.tag == "CajaBoss")
		{
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			audio.PlayOneShot(cajas);
			Destroy(hit.gameObject);
			Objeto2();
		}
		if (hit.gameObject.tag == "Abanico")
		{
			audio.PlayOneShot(abanico);
			Destroy(hit.gameObject);
			abanicosNivel--;
		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		// Leaving a platform clears this object's parent and puts the player object under the
		// camera.
		if (hit.gameObject.tag == "Plataforma")
		{
			gameObject.transform.parent = null;
			player.transform.parent = camara.transform;
		}
		if (hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida")
		{
			controlDialogo = true;
		}
	}

	//Pone la habilidad en el primer hueco libre.
	private void AsignarSlot(string contenido, Texture textura)
	{
		if (slot1Cont == "null")
		{
			slot1Cont = contenido;
			slot1Text = (Texture2D)textura;
		}
		else if (slot2Cont == "null")
		{
			slot2Cont = contenido;
			slot2Text = (Texture2D)textura;
		}
		else if (slot3Cont == "null")
		{
			slot3Cont = contenido;
			slot3Text = (Texture2D)textura;
		}
	}

	public virtual void Objeto()
	{
		// Rolls 0 to 100 and checks bands of 5. Example: 12 falls in the 10 to 15 band and gives
		// "Invisible". Each of the five powers has about a 5% chance, and the other 75% only plays
		// the plain box sound.
		float probabilidad = UnityEngine.Random.value * 100;
		if (probabilidad < 5)
		{
			audio.PlayOneShot(cajaExtra);
			skill = "Ballesta";
			AsignarSlot(skill, textBallesta);
		}
		else if (probabilidad < 10)
		{
			audio.PlayOneShot(cajaExtra);
			skill = "Cuchillo";
			AsignarSlot(skill, textCuchillo);
		}
		else if (probabilidad < 15)
		{
			audio.PlayOneShot(cajaExtra);
			skill = "Invisible";
			AsignarSlot(skill, textInvisible);
		}
		else if (probabilidad < 20)
		{
			audio.PlayOneShot(cajaExtra);
			skill = "Bomba";
			AsignarSlot(skill, textBomba);
		}
		else if (probabilidad < 25)
		{
			audio.PlayOneShot(cajaExtra);
			skill = "Escudo";
			AsignarSlot(skill, textEscudo);
		}
		else
		{
			audio.PlayOneShot(cajas);
		}
	}

	public virtual void Objeto2()
	{
		skill = "Ballesta";
		AsignarSlot(skill, textBallesta);
	}

	/// <summary>
	/// Drawn in a fixed order: target icons, scroll, slots, transition, timer, result panel, stars,
	/// Next button. Later items draw on top of earlier ones.
	/// </summary>
	public virtual void OnGUI()
	{
		if (!desactivarEsto)
		{
			// The target icons are only drawn while Batalla.dialogoBatalla is true. Each one is
			// faded to 30% alpha while its target still has items left.
			if (Batalla.dialogoBatalla)
			{
				Color colorIcono = GUI.color;
				if (llavesNivel > 0)
				{
					colorIcono.a = 0.3f;
				}
				else
				{
					colorIcono.a = 1f;
				}
				GUI.color = colorIcono;
				GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);

				colorIcono = GUI.color;
				if (abanicosNivel > 0)
				{
					colorIcono.a = 0.3f;
				}
				else
				{
					colorIcono.a = 1f;
				}
				GUI.color = colorIcono;
				GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);

				colorIcono = GUI.color;
				if (cajasNivel > 0)
				{
					colorIcono.a = 0.3f;
				}
				else
				{
					colorIcono.a = 1f;
				}
				GUI.color = colorIcono;
				GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);

				// Alpha is reset to full so the later HUD parts are not drawn faded.
				colorIcono = GUI.color;
				colorIcono.a = 1f;
				GUI.color = colorIcono;
			}
			GUI.skin = aspectoGUIPrivado;
			// Changes the label style of the shared skin asset itself, not a copy.
			GUI.skin.label.fontSize = fontSizeCrono;
			GUI.DrawTexture(posPergamino, textPergamino);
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
			// This tint stays on for every later draw this frame, so running late makes the timer,
			// panel and stars red until the level ends.
			if (enTiempo || fin)
			{
				GUI.color = Color.white;
			}
			else
			{
				GUI.color = Color.red;
			}
			GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaTransicion);
			if (mostrarTiempo && GUI.Button(new Rect(5f, 5f, 200f, 100f), informacion, "Label"))
			{
				pulsadoTiempo = true;
			}
			GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x, referenciaMensajeEmergente.transform.position.y, tamEmergenteX, tamEmergenteY), texturaMensajeEmergente, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			// The Next button is always live, even while the panel is off-screen above. Pressing
			// it saves each earned star and the level/wall keys, then raises "A1" to nivelSuperado
			// if that is not lower. It loads a scene only when area is 1.
			if (GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 14 / 16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY * 12 / 16, tamSiguiente, tamSiguiente), texturaSiguiente))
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
				if (PlayerPrefs.GetInt("A1") <= nivelSuperado)
				{
					PlayerPrefs.SetInt("A1", nivelSuperado);
				}
				if (area == 1)
				{
					Application.LoadLevel("A1");
				}
			}
		}
	}

	/// <summary>
	/// These static helpers switch the shared desactivarEsto flag for the whole HUD.
	/// </summary>
	public static void desactivarPergamino()
	{
		desactivarEsto = true;
	}

	public static void activarPergamino()
	{
		desactivarEsto = false;
	}

	public virtual void Update()
	{
		Debug.Log("desactivar pergamino " + desactivarEsto);
		// GetInt defaults to 1 here, so a missing key counts as pending. On that frame the player
		// gets a shield, the invisible object is switched on and a crossbow goes into a free slot.
		// The key is then saved as 0, so this happens once.
		if (PlayerPrefs.GetInt("UsoResucitar", 1) == 1)
		{
			PlayerPrefs.SetInt("UsoResucitar", 0);
			Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			galreroInvisible.active = true;
			AsignarSlot("Ballesta", textBallesta);
		}
		if (seguirContando)
		{
			// Uses time since the level loaded, cut to whole seconds. Example: 125 s gives 2
			// minutes and 5 seconds, shown as "2:05".
			tiempo = (int)Time.timeSinceLevelLoad;
		}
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
		// On time only while whole minutes stay below tiempoObjetivo. With the default 3, the run
		// turns late at 3:00.
		if (tiempoMin < tiempoObjetivo)
		{
			enTiempo = true;
		}
		else
		{
			enTiempo = false;
		}
		Timer += Time.time;
		if (Timer == 20f)
		{
			Timer = 0;
			numPulsaciones = 0;
		}
		// && binds tighter than ||, so Escape pauses whatever bloquearPause is, while the Start
		// button needs bloquearPause. Pausing runs only while startPulsado is true. It stops the
		// invisibility count, hides the HUD, turns on and calls the pause script found by the
		// "Pausa" tag, and blocks powers.
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Start") && bloquearPause)
		{
			if (startPulsado)
			{
				DuracionInvisible.contar = false;
				desactivarPergamino();
				pausarA1L9.pauseHabilitado = true;
				startPulsado = false;
				Debug.Log("pauso el juego");
				referenciaPausar = GameObject.FindWithTag("Pausa");
				objetoPausaA1L9.pulsado = true;
				pausarA1L9 scriptPausa = referenciaPausar.GetComponent<pausarA1L9>();
				scriptPausa.enabled = true;
				pausarA1L9.pausando();
				objetoPausaA1L9.mostrar = false;
				desactivarEsto = true;
				usarPoderes = false;
			}
		}
		// Same saving steps as the Next button in OnGUI, but this path can also load A2 or A3.
		if (Input.GetButtonDown("Fire2") && habilitarBotonFire1)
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
			if (PlayerPrefs.GetInt("A1") <= nivelSuperado)
			{
				PlayerPrefs.SetInt("A1", nivelSuperado);
			}
			Debug.Log("Te tengo llaves " + PlayerPrefs.GetInt(nivel));
			if (area == 1)
			{
				Application.LoadLevel("A1");
			}
			else if (area == 2)
			{
				Application.LoadLevel("A2");
			}
			else if (area == 3)
			{
				Application.LoadLevel("A3");
			}
		}
		if (pulsadoTiempo)
		{
			pulsadoTiempo = false;
			numPulsaciones++;
		}
		if (numPulsaciones == 10)
		{
			Arriba.renderer.material.SetTexture("_MainTex", GalreroNegro);
		}
		// Each input uses a slot and then empties it. Using an empty "null" slot matches no power
		// and only clears it again.
		if (usarPoderes)
		{
			if (Input.GetButtonDown("Fire3"))
			{
				UsarSkill(slot1Cont);
				BorrarSkill(1);
			}
			if (Input.GetButtonDown("Jump"))
			{
				UsarSkill(slot2Cont);
				BorrarSkill(2);
			}
			if (Input.GetButtonDown("Fire2"))
			{
				UsarSkill(slot3Cont);
				BorrarSkill(3);
			}
			if (Input.touchCount > 0)
			{
				foreach (Touch toque in Input.touches)
				{
					Vector2 posToque = toque.position;
					// Touch positions start at the bottom-left while GUI rectangles start at the
					// top-left, so Y is flipped before the hit test.
					posToque.y = Screen.height - posToque.y;
					if (r1.Contains(posToque))
					{
						UsarSkill(slot1Cont);
						BorrarSkill(1);
					}
					if (r2.Contains(posToque))
					{
						UsarSkill(slot2Cont);
						BorrarSkill(2);
					}
					if (r3.Contains(posToque))
					{
						UsarSkill(slot3Cont);
						BorrarSkill(3);
					}
				}
			}
		}
	}

	/// <summary>
	/// Maps a slot string to its power; any other string, including "null", does nothing. Names
	/// starting with Arsenal, 3Escudo, Escudo5 and Invisible5 also change saved counts, while the
	/// plain ones only have a local effect.
	/// </summary>
	public virtual void UsarSkill(string i)
	{
		if (i == "Ballesta")
		{
			UsarBallesta();
		}
		else if (i == "ArsenalBallesta")
		{
			UsarArsenalBallesta();
		}
		else if (i == "Cuchillo")
		{
			UsarCuchillo();
		}
		else if (i == "ArsenalCuchillo")
		{
			UsarArsenalCuchillo();
		}
		else if (i == "Invisible")
		{
			UsarInvisible();
		}
		else if (i == "Bomba")
		{
			UsarBomba();
		}
		else if (i == "ArsenalBomba")
		{
			UsarArsenalBomba();
		}
		else if (i == "Escudo")
		{
			UsarEscudo();
		}
		else if (i == "3Escudo")
		{
			Usar3Escudo();
		}
		else if (i == "Escudo5")
		{
			UsarEscudo5();
		}
		else if (i == "Invisible5")
		{
			UsarInvisible5();
		}
	}

	/// <summary>
	/// Clears the Arsenal flag only when all three item counts are exactly 0, so Awake stops
	/// offering Arsenal items.
	/// </summary>
	public virtual void ComprobarArsenal()
	{
		if (PlayerPrefs.GetInt("ArsenalBallesta") == 0 && PlayerPrefs.GetInt("ArsenalCuchillo") == 0 && PlayerPrefs.GetInt("ArsenalBomba") == 0)
		{
			PlayerPrefs.SetInt("Arsenal", 0);
		}
	}

	public virtual void UsarArsenalBallesta()
	{
		// Spends one saved crossbow and frees one slot in the saved huecos count, then fires like
		// the plain crossbow.
		PlayerPrefs.SetInt("ArsenalBallesta", PlayerPrefs.GetInt("ArsenalBallesta") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(sonido_ballesta);
		Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}

	public virtual void UsarArsenalCuchillo()
	{
		PlayerPrefs.SetInt("ArsenalCuchillo", PlayerPrefs.GetInt("ArsenalCuchillo") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(espada);
		// The knife is spawned 1.8 units below the player.
		Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y - 1.8f, transform.position.z), transform.rotation);
	}

	public virtual void UsarArsenalBomba()
	{
		PlayerPrefs.SetInt("ArsenalBomba", PlayerPrefs.GetInt("ArsenalBomba") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(bomba);
		// The bomb power spawns the pergamino prefab.
		Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}

	public virtual void Usar3Escudo()
	{
		PlayerPrefs.SetInt("3Escudos", PlayerPrefs.GetInt("3Escudos") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		audio.PlayOneShot(sonido_escudo);
		Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		Debug.Log("3Escudos " + PlayerPrefs.GetInt("3Escudos"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}

	public virtual void UsarEscudo5()
	{
		PlayerPrefs.SetInt("Escudo5M", PlayerPrefs.GetInt("Escudo5M") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		audio.PlayOneShot(sonido_escudo);
		// Loads the prefab named "escudo5M" from Resources at the moment of use, not from a field
		// set in the Inspector.
		Instantiate(Resources.Load("escudo5M", typeof(Transform)), new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		Debug.Log("Escudo5M " + PlayerPrefs.GetInt("Escudo5M"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}

	public virtual void UsarInvisible5()
	{
		PlayerPrefs.SetInt("Invisible5M", PlayerPrefs.GetInt("Invisible5M") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		audio.PlayOneShot(invisivilidad);
		// Turns on the invisible5 object already placed in the scene, instead of spawning a copy.
		invisible5.SetActive(true);
		Debug.Log("Invisible5M " + PlayerPrefs.GetInt("Invisible5M"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}

	public virtual void UsarBallesta()
	{
		audio.PlayOneShot(sonido_ballesta);
		Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}

	public virtual void UsarCuchillo()
	{
		audio.PlayOneShot(espada);
		Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y - 1.8f, transform.position.z), transform.rotation);
	}

	public virtual void UsarInvisible()
	{
		audio.PlayOneShot(invisivilidad);
		galreroInvisible.SetActive(true);
	}

	public virtual void UsarBomba()
	{
		audio.PlayOneShot(bomba);
		Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}

	public virtual void UsarEscudo()
	{
		audio.PlayOneShot(sonido_escudo);
		Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}

	/// <summary>
	/// Empties slot 1, 2 or 3 by restoring the "null" marker and clearing the icon; any other
	/// number is ignored.
	/// </summary>
	public virtual void BorrarSkill(int i)
	{
		if (i == 1)
		{
			slot1Cont = "null";
			slot1Text = null;
		}
		else if (i == 2)
		{
			slot2Cont = "null";
			slot2Text = null;
		}
		else if (i == 3)
		{
			slot3Cont = "null";
			slot3Text = null;
		}
	}

	/// <summary>
	/// Starts the result panel. Only "fin" stops the timer, clears slots and textures, and grants
	/// stars. Stars appear in a staggered order: time if on time, fans if none remain, boxes if
	/// none remain. The panel slides in and powers turn off for any tipo.
	/// </summary>
	public virtual void fEmergente(string tipo)
	{
		if (tipo == "fin")
		{
			seguirContando = false;
			fin = true;
			texturaMensajeEmergente = GUIbien;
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
			if (enTiempo)
			{
				// A very high target keeps later Update calls reporting the run as on time after
				// the ending.
				tiempoObjetivo = 999;
				iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", finalEstrellas, "delay", 1, "speed", 3000));
				// These flags are only saved to PlayerPrefs when the player presses Next or Fire2.
				conseguidoTiempo = true;
			}
			// Fan and box stars look at what is left in the scene by tag, not at the counters kept
			// in this class.
			GameObject abanicoRestante = GameObject.FindWithTag("Abanico");
			if (abanicoRestante == null)
			{
				iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", finalEstrellas, "delay", 1.5f, "speed", 3000));
				conseguidoAbanico = true;
			}
			GameObject cajaRestante = GameObject.FindWithTag("Caja");
			if (cajaRestante == null)
			{
				iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", finalEstrellas, "delay", 2, "speed", 3000));
				conseguidoCajas = true;
			}
		}
		iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", 0.1f, "speed", 3000));
		usarPoderes = false;
	}
}
