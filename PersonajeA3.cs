/*
 * Runs the player side of a level: a three-slot power inventory, pickups and the exit reached
 * through triggers, a level timer, an OnGUI HUD, and an end-of-level popup with stars and a coin
 * counter. Awake fills the slots from saved PlayerPrefs counts, works out screen-size rectangles,
 * then calls BuscarElementos to count the tagged pickups. Start moves the popup, stars and coin
 * display off screen so iTween can later slide them in. Reaching the exit with no key left calls
 * fEmergente, which awards stars and lets the player advance with the next button in OnGUI or with
 * Fire2 in Update. Slots hold skill names, with the string "null" marking an empty one; UsarSkill
 * dispatches on that name. Static flags let other classes pause the game, hide the scroll or block
 * powers.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The audio property used in the trigger handlers and in the Usar* methods needs an AudioSource,
/// so Unity adds one to the object along with this script.
/// </summary>
[RequireComponent (typeof (AudioSource))]
[System.Serializable]


public class PersonajeA3 : MonoBehaviour {
	
	//Combos
	public int area = 1;
	/// <summary>
	/// PlayerPrefs keys for the time, fan and box stars of this level. Each is set to 1 when the
	/// level is left after fEmergente has awarded that star.
	/// </summary>
	public string areaT = "a1l1t";
	public string areaA = "a1l1a";
	public string areaC = "a1l1c";
	
	//Gestion de las habilidades
	public Rigidbody CajaRota;
	/// <summary>
	/// Screen rectangles for slots 1–3, in GUI coordinates. They are used both to draw the slot
	/// icons and to hit-test touches in Update, so both stay in step.
	/// </summary>
	private Rect r1;
	private Rect r2;
	private Rect r3;
	public GUISkin aspectoGUI;
	public Texture textPergamino;
	
	public Texture textBallesta;
	public Texture textCuchillo;
	public Texture textInvisible;
	public Texture textBomba;
	public Texture textEscudo;
	
	public Rigidbody ballesta;
	public Rigidbody cuchillo;
	public Rigidbody pergamino;
	public Rigidbody escudo;
	public Rigidbody invisible;
	
	/// <summary>
	/// Looked up by tag at the exit and when the level is left; a null result means every key has
	/// been picked up.
	/// </summary>
	private GameObject llave; //Llave en la escena (debe estar DESpausada)
	
	/// <summary>
	/// Name of the power most recently rolled or granted. Objeto and Objeto2 write it into the
	/// first free slot.
	/// </summary>
	private string skill = string.Empty;
	/// <summary>
	/// Each slot is a pair of a skill name and the icon drawn for it. The literal string "null"
	/// means empty. Slots always fill in the order 1, 2, 3, so the first slot whose name is "null"
	/// gets the next item.
	/// </summary>
	private string slot1Cont = "null";
	private Texture slot1Text;
	private string slot2Cont = "null";
	private Texture slot2Text;
	private string slot3Cont = "null";
	private Texture slot3Text;
	
	//Gestion del Tiempo
	public int tiempoObjetivo = 3;//Minutos (no superar 59)
	public GUISkin aspecto;
	/// <summary>
	/// Whole seconds since the level loaded. Update splits it into minutes and seconds for the
	/// clock text.
	/// </summary>
	private int tiempo;
	private int tiempoSeg; // El tiempo en segundos 
	private int tiempoMin; // El tiempo en minutos
	private string informacion;
	/// <summary>
	/// True while the elapsed minutes are below tiempoObjetivo. OnGUI uses it to draw in red once
	/// time runs out, and fEmergente uses it to award the time star.
	/// </summary>
	private bool enTiempo = true;
	private bool conseguidoTiempo = false;
	private bool conseguidoAbanico = false;
	private bool conseguidoCajas = false;
	
	//Gestion del Pergamino de Victoria
	public GameObject referenciaTransicion;
	public Texture texturaTransicion;
	public GameObject referenciaEstrellaAbanico;
	public GameObject referenciaEstrellaTiempo;
	public GameObject referenciaEstrellaCajas;
	public Texture texturaEstrella;
	public GameObject referenciaMensajeEmergente;
	private Texture texturaMensajeEmergente; //Victoria o derrota
	public Texture GUIbien;
	public Texture GUIfracaso;
	public Texture texturaSiguiente;
	
	
	/// <summary>
	/// Set by fEmergente at the exit. From then on the GUI is drawn in white even if the target
	/// time has passed.
	/// </summary>
	private bool fin = false;
	
	public Camera camara;
	public GameObject pj;
	/// <summary>
	/// Where the scroll texture behind the three slots is drawn. Awake sets it once for the default
	/// height, then overrides it for short or tall screens.
	/// </summary>
	Rect posPergamino;
	public Texture textRojo;	
	
	private float ancho;
	private float alto;
	private float tamEmergenteX;
	private float tamEmergenteY;
	
	/// <summary>
	/// Target y for the popup's slide-in, set to alto/16 in Start.
	/// </summary>
	private float finalEmergente;
	
	private float tamSiguiente;
	private float tamestrella;
	/// <summary>
	/// Target y for the three stars' slide-in, set to alto*70/128 in Start.
	/// </summary>
	private float finalEstrellas;
	
	
	private Rect rectCrono;
	private int fontSizeCrono;
	
	
	public AudioClip cajas;
	public AudioClip llaves;
	public AudioClip abanico;
	public AudioClip sonido_ballesta;
	public AudioClip espada;
	public AudioClip sonido_escudo;
	public AudioClip bomba;
	public AudioClip victoria;
	
	private GameObject referenciaNivel;
	
	/// <summary>
	/// How many keys and fans are left. BuscarElementos sets them from tag counts and the trigger
	/// handlers lower them by one on each pickup. OnGUI draws the key and fan icons faded while
	/// they stay above zero.
	/// </summary>
	private int llavesNivel;
	private int cajasNivel;
	private int abanicosNivel;
	
	private GameObject[] todasLasLlaves;
	private GameObject[] todasLasAbanicos;
	private GameObject[] todasLasCajas;
	
	/// <summary>
	/// An empty GameObject created by BuscarElementos. Only its position is used, as the anchor of
	/// the row of collection icons.
	/// </summary>
	private GameObject refIconoLlave;
	private float tamIcono;
	private Rect rectIconoLlave;
	private Rect rectIconoAbanico;
	private Rect rectIconoCaja;
	
	public Texture texturaIconoLlave;
	public Texture texturaIconoAbanico;
	public Texture texturaIconoCaja;
	
	public AudioClip gatito;
	public AudioClip gusano;
	public AudioClip invisivilidad;
	
	/// <summary>
	/// Static so other scripts can hide the clock. The clock button in OnGUI is only drawn and
	/// clickable while this is true.
	/// </summary>
	static public bool mostrarTiempo = true; //Variable para mostrar o no mostrar el cronometro
	
	/// <summary>
	/// Set false while inside a "dialogo" or "Salida" trigger. That hides the key, fan and box
	/// icons in OnGUI, and OnTriggerExit sets it back to true.
	/// </summary>
	public static bool controlDialogo;
	
	/// <summary>
	/// Counts clicks on the clock label. Timer clears the count every 20 seconds, and reaching 10
	/// clicks swaps the texture on Arriba.
	/// </summary>
	private int numPulsaciones = 0;
	private float Timer;
	private bool pulsadoTiempo;
	
	public Texture GalreroNegro;
	public GameObject Arriba;
	/// <summary>
	/// Static gate on all power input in Update. Awake sets it true and fEmergente sets it false at
	/// level end.
	/// </summary>
	public static bool usarPoderes = true; // Variable para controlar el uso de poderes 
	/// <summary>
	/// While true, OnGUI draws nothing at all. It is toggled by the static desactivarPergamino and
	/// activarPergamino methods and set by the pause code in Update.
	/// </summary>
	static private bool desactivarEsto = false;
	
	
	private GameObject personaje;
	private GameObject referenciaPausar;
	public GameObject galreroInvisible;
	public string nivel = "a1l1";
	public string muro = "Ma1l1";
	public GameObject referenciaMoneda;
	public GameObject referenciaInfoMoneda;
	public Texture texturaMoneda;
	private float tamMoneda;
	/// <summary>
	/// Static so the pause code can only fire once; pressing pause clears it and only another class
	/// can re-arm it.
	/// </summary>
	public static bool startPulsado = true;
	private float finalMoneda;
	private float finalInfoMoneda;
	private string infoMonedas;
	/// <summary>
	/// Coins already saved in PlayerPrefs before this level's coins are added at the exit.
	/// </summary>
	private int auxMoneda;
	private bool seguirContando = true;
	
	public AudioSource sourceCajas;
	/// <summary>
	/// One-shot flag so the coin-counter sound starts only once when counting begins.
	/// </summary>
	private bool sonar = false;
	public AudioClip contadorMonedas;
	public AudioClip cajaExtra;
	
	private GUISkin aspectoGUIPrivado;
	
	public GameObject invisible5;
	/// <summary>
	/// Number of empty slots persisted under the PlayerPrefs key "huecos". Awake recomputes it and
	/// each persistent-item use adds one.
	/// </summary>
	private int auxHuecos;
	public Texture textEscudo5;
	public Texture textInvisible5;
	
	private GameObject presentacionNiveles;
	/// <summary>
	/// Set by fEmergente. While true, Fire2 in Update does the same save-and-load as the popup's
	/// next button.
	/// </summary>
	private bool habilitarBotonFire1 = false;
	
	public void  Awake (){
		
		// Reset here because the static value survives from the previous level, where fEmergente
		// cleared it.
		usarPoderes = true;
		Debug.Log("Huecos "+PlayerPrefs.GetInt("huecos"));
		Debug.Log("Resucitar "+PlayerPrefs.GetInt("Resucitar"));
		// Each of the three persistent item types stores a count in PlayerPrefs; counts 1, 2 and 3
		// each put that many copies into the first free slots. Any other value, including 0 or
		// more than 3, places none. Example: 3Escudos=2 fills slots 1 and 2, then Escudo5M=1 takes
		// slot 3.
		if (PlayerPrefs.GetInt("3Escudos")==1){
			if (slot1Cont == "null") { slot1Cont = "3Escudo"; slot1Text = textEscudo; }
			else if (slot2Cont == "null") { slot2Cont = "3Escudo"; slot2Text = textEscudo; }
			else if (slot3Cont == "null") { slot3Cont = "3Escudo"; slot3Text = textEscudo; }	
		}
		else if (PlayerPrefs.GetInt("3Escudos")==2){
			for (int i = 0; i < PlayerPrefs.GetInt("3Escudos"); i++){
				if (slot1Cont == "null") { slot1Cont = "3Escudo"; slot1Text = textEscudo; }
				else if (slot2Cont == "null") { slot2Cont = "3Escudo"; slot2Text = textEscudo; }
				else if (slot3Cont == "null") { slot3Cont = "3Escudo"; slot3Text = textEscudo; }	
			}
		}
		else if (PlayerPrefs.GetInt("3Escudos")==3){
			for (int u = 0; u < PlayerPrefs.GetInt("3Escudos"); u++){
				if (slot1Cont == "null") { slot1Cont = "3Escudo"; slot1Text = textEscudo; }
				else if (slot2Cont == "null") { slot2Cont = "3Escudo"; slot2Text = textEscudo; }
				else if (slot3Cont == "null") { slot3Cont = "3Escudo"; slot3Text = textEscudo; }	
			}
		}
		
		if (PlayerPrefs.GetInt("Escudo5M")==1){
			if (slot1Cont == "null") { slot1Cont = "Escudo5"; slot1Text = textEscudo5; }
			else if (slot2Cont == "null") { slot2Cont = "Escudo5"; slot2Text = textEscudo5; }
			else if (slot3Cont == "null") { slot3Cont = "Escudo5"; slot3Text = textEscudo5; }	
		}
		else if (PlayerPrefs.GetInt("Escudo5M")==2){
			for (int j = 0; j < PlayerPrefs.GetInt("Escudo5M"); j++){
				if (slot1Cont == "null") { slot1Cont = "Escudo5"; slot1Text = textEscudo5; }
				else if (slot2Cont == "null") { slot2Cont = "Escudo5"; slot2Text = textEscudo5; }
				else if (slot3Cont == "null") { slot3Cont = "Escudo5"; slot3Text = textEscudo5; }	
			}
		}
		else if (PlayerPrefs.GetInt("Escudo5M")==3){
			for (int k = 0; k < PlayerPrefs.GetInt("Escudo5M"); k++){
				if (slot1Cont == "null") { slot1Cont = "Escudo5"; slot1Text = textEscudo5; }
				else if (slot2Cont == "null") { slot2Cont = "Escudo5"; slot2Text = textEscudo5; }
				else if (slot3Cont == "null") { slot3Cont = "Escudo5"; slot3Text = textEscudo5; }	
			}
		}
		
		if (PlayerPrefs.GetInt("Invisible5M")==1){
				if (slot1Cont == "null") { slot1Cont = "Invisible5"; slot1Text = textInvisible5; }
				else if (slot2Cont == "null") { slot2Cont = "Invisible5"; slot2Text = textInvisible5; }
				else if (slot3Cont == "null") { slot3Cont = "Invisible5"; slot3Text = textInvisible5; }	
		}
		else if (PlayerPrefs.GetInt("Invisible5M")==2){
			for (int z = 0; z < PlayerPrefs.GetInt("Invisible5M"); z++){
				if (slot1Cont == "null") { slot1Cont = "Invisible5"; slot1Text = textInvisible5; }
				else if (slot2Cont == "null") { slot2Cont = "Invisible5"; slot2Text = textInvisible5; }
				else if (slot3Cont == "null") { slot3Cont = "Invisible5"; slot3Text = textInvisible5; }	
			}
		}
		else if (PlayerPrefs.GetInt("Invisible5M")==3){
			for (int e = 0; e < PlayerPrefs.GetInt("Invisible5M"); e++){
				if (slot1Cont == "null") { slot1Cont = "Invisible5"; slot1Text = textInvisible5; }
				else if (slot2Cont == "null") { slot2Cont = "Invisible5"; slot2Text = textInvisible5; }
				else if (slot3Cont == "null") { slot3Cont = "Invisible5"; slot3Text = textInvisible5; }	
			}
		}
		
		
		// The arsenal items are only read when the "Arsenal" flag is 1. Each arsenal item adds at
		// most one slot, and only if its own count is exactly 1.
		if (PlayerPrefs.GetInt("Arsenal")==1){
			if (PlayerPrefs.GetInt("ArsenalBallesta")==1){
				if (slot1Cont == "null") { slot1Cont = "ArsenalBallesta"; slot1Text = textBallesta; }
				else if (slot2Cont == "null") { slot2Cont = "ArsenalBallesta"; slot2Text = textBallesta; }
				else if (slot3Cont == "null") { slot3Cont = "ArsenalBallesta"; slot3Text = textBallesta; }	
			}
			if (PlayerPrefs.GetInt("ArsenalCuchillo")==1){
				if (slot1Cont == "null") { slot1Cont = "ArsenalCuchillo"; slot1Text = textCuchillo; }
				else if (slot2Cont == "null") { slot2Cont = "ArsenalCuchillo"; slot2Text = textCuchillo; }
				else if (slot3Cont == "null") { slot3Cont = "ArsenalCuchillo"; slot3Text = textCuchillo; }	
			}
			if (PlayerPrefs.GetInt("ArsenalBomba")==1){
				if (slot1Cont == "null") { slot1Cont = "ArsenalBomba"; slot1Text = textBomba; }
				else if (slot2Cont == "null") { slot2Cont = "ArsenalBomba"; slot2Text = textBomba; }
				else if (slot3Cont == "null") { slot3Cont = "ArsenalBomba"; slot3Text = textBomba; }	
			}
		}
		
		// Stores how many slots are left free. The checks rely on slots filling from slot 1
		// upward, so only these four patterns can occur, giving 0, 1, 2 or 3. Example: only slots
		// 1 and 2 filled → huecos=1.
		if (slot1Cont!="null"&&slot2Cont!="null"&&slot3Cont!="null"){
			PlayerPrefs.SetInt("huecos",0);
		}
		else if (slot1Cont!="null"&&slot2Cont!="null"){
			PlayerPrefs.SetInt("huecos",1);
		}
		else if (slot1Cont!="null"){
			PlayerPrefs.SetInt("huecos",2);
		}
		else{
			PlayerPrefs.SetInt("huecos",3);
		}
		Debug.Log("Huecos "+PlayerPrefs.GetInt("huecos"));
		
		
		// Clears a static sound flag on refMuerteA3 at the start of the level.
		refMuerteA3.suena=false;

		pulsadoTiempo = false;
		numPulsaciones = 0;
		// Starts with the collection icons shown; the trigger handlers toggle this later.
		controlDialogo = true;
		aspectoGUIPrivado = aspectoGUI;
		// Screen size is captured once here, so every rectangle below and in Start is fixed for
		// the whole level.
		ancho = Screen.width;
		alto = Screen.height;
				
		
		float altoPergamino;
		float anchoPergamino;
		float altoPoder;
		float anchoPoder;
		
		/* Como no se puede parametrizar las medidas de los poderes, calculo sus medidas en funcion de las medidas del pergamino.
		Asi en cada resolucion los poderes se veran siempre en la misma posicion respecto al pergamino */
		
		altoPergamino = textPergamino.height;
		anchoPergamino = textPergamino.width;
		
		// Slot icons are drawn at 80% of the crossbow texture's size; that texture serves as the
		// reference size for every power.
		anchoPoder = textBallesta.width*0.8f;
		altoPoder = textBallesta.height*0.8f;
		
		//El factor define el lugar donde se van a colocar los poderes horizontalmente
		float factorX = 0.5833333f;
		
		// The x value places the slots inside the scroll at the right edge. Example: ancho=1024,
		// scroll width 200, crossbow width 100 → anchoPoder=80, x = 1024 − (200 − 80×0.5833) ≈
		// 870.7. The y values spread the three slots over the top, middle and lower thirds of the
		// screen.
		r1 = new Rect(ancho - (anchoPergamino - anchoPoder*(factorX)),0+altoPoder*67/120,anchoPoder,altoPoder);
		r2 = new Rect(ancho - (anchoPergamino - anchoPoder*(factorX)),alto/3+altoPoder*27/120,anchoPoder,altoPoder);
		r3 = new Rect(ancho - (anchoPergamino - anchoPoder*(factorX)),alto*2/3-altoPoder*13/120,anchoPoder,altoPoder);
		
		float factor500 = 0.5f;
		float factor500X = 1.25f;
		
		// Scroll x positions for the half-width (short screens) and 1.25×-width (tall screens)
		// variants. The default layout uses posY500, which is simply ancho minus the scroll width.
		float posX500=ancho-factor500*anchoPergamino;
		float posY500=ancho-anchoPergamino;
		float posX800=ancho-factor500X*anchoPergamino;
		posPergamino = new Rect(posY500,0,anchoPergamino,alto);
		
		float factorX2 = 0;
		
		tamestrella=texturaEstrella.width;
		tamSiguiente=texturaSiguiente.width;
		tamMoneda=texturaMoneda.width;
		tamMoneda=tamMoneda*0.05f;
		rectCrono = new Rect(5, 5, 150, 85);
		fontSizeCrono=60;
        
        // Width tiers set the coin size and the clock size. Because the height tiers below run
        // afterwards, a short or tall screen resets tamMoneda to 5% again.
        if (ancho<900){
        	tamMoneda=texturaMoneda.width*0.05f;
			rectCrono = new Rect(5, 5, 95, 55);
			fontSizeCrono=40;
			Debug.Log("IPHONE 4 Y 4S");
		}
		
		if (ancho>1500){
			tamMoneda=texturaMoneda.width*0.2f;
			rectCrono = new Rect(5, 5, 200, 105);
			fontSizeCrono=80;
			Debug.Log("1500");
		}
		
		/*MENOS DE 584------------------------------------------------------------------------------*/
		if (alto <584){
			tamestrella=texturaEstrella.width*0.75f;
	        tamSiguiente=texturaSiguiente.width*0.75f;
	        tamMoneda=texturaMoneda.width*0.05f;
			factorX=0.5f;
			factorX2=1.16f;
			
			posPergamino = new Rect(posX500,0,factor500*anchoPergamino,alto);
			r1 = new Rect(ancho - (anchoPergamino - anchoPoder*(factorX))*factor500,0+altoPoder*45/120, factorX2*factor500*anchoPoder, factorX2*factor500*altoPoder);
			r2 = new Rect(ancho - (anchoPergamino - anchoPoder*(factorX))*factor500,alto/3+altoPoder*22.5f/120, factorX2*factor500*anchoPoder, factorX2*factor500*altoPoder);
			r3 = new Rect(ancho - (anchoPergamino - anchoPoder*(factorX))*factor500,alto*2/3-altoPoder*0/120, factorX2*factor500*anchoPoder, factorX2*factor500*altoPoder);
			
			Debug.Log("-- < 584 ---- alto="+alto+" altoPoder= "+altoPoder+"------"+factorX);
		}/*MENOS DE 584-------------------------------------------------------------------------------*/
		
		/*MAS DE 800-------------------------------------------------------------------------------*/
		if (alto > 800){
			tamMoneda=texturaMoneda.width*0.05f;
			tamestrella=texturaEstrella.width*1.5f;
	        tamSiguiente=texturaSiguiente.width*1.5f;
			factorX2=1;
		
			posPergamino = new Rect(posX800,0,factor500X*anchoPergamino,alto);
			r1 = new Rect(ancho - (anchoPergamino - (factor500X-1)*anchoPoder), 0+altoPoder*90/120, factorX2*factor500X*anchoPoder, factorX2*factor500X*altoPoder);
			r2 = new Rect(ancho - (anchoPergamino - (factor500X-1)*anchoPoder), alto/3+altoPoder*40/120, factorX2*factor500X*anchoPoder, factorX2*factor500X*altoPoder);
			r3 = new Rect(ancho - (anchoPergamino - (factor500X-1)*anchoPoder), alto*2/3-altoPoder*10/120, factorX2*factor500X*anchoPoder, factorX2*factor500X*altoPoder);
			
			Debug.Log("-- > 800 ---- alto="+alto+" altoPoder= "+altoPoder+"------"+factorX);
		}/*MAS DE 800-------------------------------------------------------------------------------*/		
		
		
		// Must run after ancho and alto are set, because the icon rectangles are derived from
		// them.
		BuscarElementos();
	}
	
	/// <summary>
	/// Lays out the key, fan and box icons as a row of squares one sixteenth of the screen width,
	/// starting at one eighth of the width. It then counts the tagged pickups in the scene.
	/// Example: 1024×768 → icon 64 px, x = 128 + 32 = 160, y = 24.
	/// </summary>
	public void BuscarElementos(){
		refIconoLlave = new GameObject();
		tamIcono = ancho/16;
		float anchoIconos = ancho/8;
		
		Vector3 loqueCambia = refIconoLlave.transform.position;
		loqueCambia.x = anchoIconos;
		refIconoLlave.transform.position = loqueCambia;
		
		float altoIconos = alto/64;
		loqueCambia = refIconoLlave.transform.position;
		loqueCambia.y = altoIconos;
		refIconoLlave.transform.position = loqueCambia;
		
		// Heights of exactly 768 or 640 move the row a little right and down.
		if (alto == 768 || alto == 640){
			anchoIconos = ancho/8 + ancho/32;
			loqueCambia = refIconoLlave.transform.position;
			loqueCambia.x = anchoIconos;
			refIconoLlave.transform.position = loqueCambia;
			
			altoIconos = alto/32;
			loqueCambia = refIconoLlave.transform.position;
			loqueCambia.y = altoIconos;
			refIconoLlave.transform.position = loqueCambia;
		}
		
		rectIconoLlave = new Rect(refIconoLlave.transform.position.x, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoAbanico = new Rect(refIconoLlave.transform.position.x + tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoCaja = new Rect(refIconoLlave.transform.position.x + 2*tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		
		
		llavesNivel = 0;
		abanicosNivel = 0;
		cajasNivel = 0;
		
		// Counts only objects that are active when this runs, so pickups spawned or enabled later
		// are not included.
		todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
		todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
		todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");
		
		llavesNivel = todasLasLlaves.Length;
		abanicosNivel = todasLasAbanicos.Length;
		cajasNivel = todasLasCajas.Length;
	}
	
	/// <summary>
	/// Places the transition, popup, stars and coin display off screen. The final* fields store
	/// where iTween will later move them. Start runs after Awake, so ancho and alto are already
	/// set.
	/// </summary>
	public void Start () {
		
		finalEmergente=alto/16;
		finalMoneda=alto*70/84;
		finalInfoMoneda=alto*70/88;
		desactivarEsto=false;
		
		// The transition texture sits one screen width to the left, which hides it.
		float posXSalida = -ancho;
		Vector3 loqueCambia = referenciaTransicion.transform.position;
		loqueCambia.x = posXSalida;
		referenciaTransicion.transform.position = loqueCambia;
		int posYinicial = 0;
		
		//Posiciones iniciales
		float posXPergamino = ancho/16;	//posicion X del pergamino
		// The popup starts one screen height above the top edge; fEmergente slides it down to
		// finalEmergente.
		float posYPergamino = -alto;
		loqueCambia = referenciaTransicion.transform.position;
		loqueCambia.y = posYinicial;
		referenciaTransicion.transform.position = loqueCambia;
		
		//Aqui posiciona el pergamino en la posicion indicada
		loqueCambia = referenciaMensajeEmergente.transform.position;
		loqueCambia.x = posXPergamino;
		referenciaMensajeEmergente.transform.position = loqueCambia;
		loqueCambia = referenciaMensajeEmergente.transform.position;
		loqueCambia.y = posYPergamino;
		referenciaMensajeEmergente.transform.position = loqueCambia;
		
		//Reescalado para distintas resoluciones
		tamEmergenteX=ancho*14/16;
		tamEmergenteY=alto*14/16;		
		
		//Emergente estrellas
		float posXEstrellaTiempo= referenciaMensajeEmergente.transform.position.x + tamEmergenteX*45/128;
		loqueCambia=referenciaEstrellaTiempo.transform.position;
		loqueCambia.x=posXEstrellaTiempo;
		referenciaEstrellaTiempo.transform.position=loqueCambia;
		float posYEstrella= alto;
		loqueCambia=referenciaEstrellaTiempo.transform.position;
		loqueCambia.y=posYEstrella;
		referenciaEstrellaTiempo.transform.position=loqueCambia;
		
		finalEstrellas=alto*70/128;
		//Emergente estrellas
		float posXEstrellaAbanico= referenciaMensajeEmergente.transform.position.x + tamEmergenteX*70/128;
		loqueCambia=referenciaEstrellaAbanico.transform.position;
		loqueCambia.x=posXEstrellaAbanico;
		referenciaEstrellaAbanico.transform.position=loqueCambia;
		posYEstrella= alto;
		loqueCambia=referenciaEstrellaAbanico.transform.position;
		loqueCambia.y=posYEstrella;
		referenciaEstrellaAbanico.transform.position=loqueCambia;
		
		
		float posXEstrellaCajas= referenciaMensajeEmergente.transform.position.x + tamEmergenteX*95/128;
		loqueCambia=referenciaEstrellaCajas.transform.position;
		loqueCambia.x=posXEstrellaCajas;
		referenciaEstrellaCajas.transform.position=loqueCambia;
		posYEstrella= alto;
		loqueCambia=referenciaEstrellaCajas.transform.position;
		loqueCambia.y=posYEstrella;
		referenciaEstrellaCajas.transform.position=loqueCambia;
		
		// The coin x is offset from its own position as placed in the scene, not from the popup,
		// so its final x depends on where it was put in the scene.
		float posXMoneda=referenciaMoneda.transform.position.x + tamEmergenteX*45/117;
		loqueCambia=referenciaMoneda.transform.position;
		loqueCambia.x=posXMoneda;
		referenciaMoneda.transform.position=loqueCambia;

		float posYMoneda= -alto;
		loqueCambia=referenciaMoneda.transform.position;
		loqueCambia.y=posYMoneda;
		referenciaMoneda.transform.position=loqueCambia;
		
		float posXContMoneda=referenciaMoneda.transform.position.x + tamEmergenteX*45/4096;
		loqueCambia=referenciaInfoMoneda.transform.position;
		loqueCambia.x=posXContMoneda;
		referenciaInfoMoneda.transform.position=loqueCambia;
		
		float posYContMoneda= -alto;
		loqueCambia=referenciaInfoMoneda.transform.position;
		loqueCambia.y=posYContMoneda;
		referenciaInfoMoneda.transform.position=loqueCambia;
		
		// On wide screens the coin is resized again, and the counter text is moved further right
		// and a little lower.
		if (ancho>1500){
			tamMoneda=texturaMoneda.width*0.1f;
			
			float posXContMoneda500=referenciaMoneda.transform.position.x + tamEmergenteX*45/1000;
			loqueCambia=referenciaInfoMoneda.transform.position;
			loqueCambia.x=posXContMoneda500;
			referenciaInfoMoneda.transform.position=loqueCambia;
			finalInfoMoneda=alto*70/87;
		}
		
		// Exact-resolution adjustments to the coin and counter targets. They run in order, so a
		// 960-wide screen overrides the 768 and 480 values.
		if (alto==768){
		finalMoneda=alto*70/92;
		finalInfoMoneda=alto*70/97;
		}
		
		if (alto==480){
		finalInfoMoneda=alto*70/93;
		}
		
		
		if (ancho==960){
			finalMoneda=alto*70/88;
		finalInfoMoneda=alto*70/95;
		}
		
	}
	
	/// <summary>
	/// Every branch checks the tag of the collider entered, and more than one branch can act on the
	/// same hit, as both "Plataforma" branches do.
	/// </summary>
	public void OnTriggerEnter (Collider hit){
		if(hit.gameObject.tag=="dialogo" || hit.gameObject.tag=="Salida"){
			controlDialogo=false;
		}
		
		if (hit.gameObject.tag == "Plataforma"){
			gameObject.transform.parent = hit.gameObject.transform;
			gameObject.transform.parent=camara.transform;
			Debug.Log("Parentado");
		}
		if (hit.gameObject.tag == "Plataforma"){
			gameObject.transform.parent = hit.gameObject.transform;
			Debug.Log("Parentado");
		}
		
		// Picking up a worm only plays a sound and removes it.
		if (hit.gameObject.tag == "Gusano"){
			Debug.Log("Gusano");
			audio.PlayOneShot(gusano);
			Destroy(hit.gameObject);
		}
		// Touching a cat empties all three slots. This changes only the in-memory slots, not the
		// PlayerPrefs counts of persistent items.
		if (hit.gameObject.tag == "Gato"){
			audio.PlayOneShot(gatito);
			BorrarSkill(1);
			BorrarSkill(2);
			BorrarSkill(3);
		}
		
		// The exit only ends the level once no object tagged "Llave" is left.
		if (hit.gameObject.tag == "Salida"){
			llave = GameObject.FindWithTag("Llave");
			
			if (llave == null){
				auxMoneda=PlayerPrefs.GetInt("monedas");
				// Adds the coins collected in this level, kept on managerMonedas, to the saved
				// total. cadena keeps the digit count, which Update uses to zero-pad the display.
				misMonedas=managerMonedas.totalMonedas+auxMoneda;
				PlayerPrefs.SetInt("monedas",misMonedas);
				
				cadena=misMonedas.ToString();
				Debug.Log("cadena "+cadena.Length);
				
				// The coroutine waits three seconds before sliding in the coin counter, so the
				// popup appears first.
				StartCoroutine(contadorUnaCifra());
				Debug.Log("MONEDAS "+managerMonedas.totalMonedas);
				
				fEmergente ("fin");
				audio.volume=0.45f;
				audio.loop=false;
				audio.clip = victoria;
				audio.Play();
				
				// Looks up "Arriba" by name and stops its animation; the lookup returns null if no
				// object has that name.
				GameObject invisible = GameObject.Find("Arriba");
				invisible.animation.Stop();
				
				personaje=GameObject.FindWithTag("Player");
				
				PlayerScript.desactivar();
			}
		}

		//llave
		if (hit.gameObject.tag == "Llave"){
			Debug.Log("Llave");
			audio.PlayOneShot(llaves);
			Destroy(hit.gameObject); //Debe eliminar la llave
			llavesNivel--;
		}
		
		//Activa el efecto de Romper
		if (hit.gameObject.tag == "Caja"){
			Instantiate(CajaRota,new Vector3(hit.gameObject.transform.position.x,hit.gameObject.transform.position.y+0.5f,hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			Destroy(hit.gameObject);
			cajasNivel--;
			Objeto();
		}
		
		
		// A boss box always gives a crossbow through Objeto2 and does not lower cajasNivel.
		if (hit.gameObject.tag == "CajaBoss"){
			Instantiate(CajaRota,new Vector3(hit.gameObject.transform.position.x,hit.gameObject.transform.position.y+0.5f,hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			audio.PlayOneShot(cajas);
			Destroy(hit.gameObject);
			Objeto2();
		}
		
		if (hit.gameObject.tag == "Abanico"){
			audio.PlayOneShot(abanico); 			
			Destroy(hit.gameObject);
			abanicosNivel--;
           }
        
    }
    
	/// <summary>
	/// Leaving a platform detaches this object and re-parents pj to the camera.
	/// </summary>
	public void OnTriggerExit (Collider hit){
		
		Debug.Log("HA ENTRADO EL TRIGGER EN "+this.gameObject.name);


		
		if (hit.gameObject.tag == "Plataforma"){
			gameObject.transform.parent = null;
			pj.transform.parent = camara.transform;
			Debug.Log("Desparentado");
		}
		if(hit.gameObject.tag=="dialogo"|| hit.gameObject.tag=="Salida"){
			controlDialogo=true;
		}
	}
	
	/// <summary>
	/// Rolls 0–100 and gives one power per 5-point band: below 5 crossbow, 5–10 knife, 10–15
	/// invisibility, 15–20 bomb, 20–25 shield. That is a 25% chance in total. Example: a roll of
	/// 12.3 gives "Invisible". A roll of 25 or more only plays the box sound. When all slots are
	/// full, the bonus sound still plays but the power is dropped.
	/// </summary>
	public void Objeto(){
		float numRandPODER = Random.value * 100f;
		
		if (numRandPODER < 5f){
		audio.PlayOneShot(cajaExtra);
		skill = "Ballesta";
		if (slot1Cont == "null") { slot1Cont = skill; slot1Text = textBallesta; }
		else if (slot2Cont == "null") { slot2Cont = skill; slot2Text = textBallesta; }
		else if (slot3Cont == "null") { slot3Cont = skill; slot3Text = textBallesta; }
		}
		else {
		if (numRandPODER < 10f){
		audio.PlayOneShot(cajaExtra);
		skill = "Cuchillo";
		if (slot1Cont == "null") { slot1Cont = skill; slot1Text = textCuchillo; }
		else if (slot2Cont == "null") { slot2Cont = skill; slot2Text = textCuchillo; }
		else if (slot3Cont == "null") { slot3Cont = skill; slot3Text = textCuchillo; }
		}
			else {
		if (numRandPODER < 15f){
		audio.PlayOneShot(cajaExtra);
		skill = "Invisible";
		if (slot1Cont == "null") { slot1Cont = skill; slot1Text = textInvisible; }
		else if (slot2Cont == "null") { slot2Cont = skill; slot2Text = textInvisible; }
		else if (slot3Cont == "null") { slot3Cont = skill; slot3Text = textInvisible; }
		}
				else {
		if (numRandPODER < 20f){
		audio.PlayOneShot(cajaExtra);
		skill = "Bomba";
		if (slot1Cont == "null") { slot1Cont = skill; slot1Text = textBomba; }
		else if (slot2Cont == "null") { slot2Cont = skill; slot2Text = textBomba; }
		else if (slot3Cont == "null") { slot3Cont = skill; slot3Text = textBomba; }
		}
					else {
		if (numRandPODER < 25f){
		audio.PlayOneShot(cajaExtra);
		skill = "Escudo";
		if (slot1Cont == "null") { slot1Cont = skill; slot1Text = textEscudo; }
		else if (slot2Cont == "null") { slot2Cont = skill; slot2Text = textEscudo; }
		else if (slot3Cont == "null") { slot3Cont = skill; slot3Text = textEscudo; }
		}
							else audio.PlayOneShot(cajas);
		}
		}
		}
		}
		
				
	}
	
	/// <summary>
	/// Guaranteed crossbow. It is lost if all three slots are full.
	/// </summary>
	public void Objeto2(){
		skill = "Ballesta";
		if (slot1Cont == "null") { slot1Cont = skill; slot1Text = textBallesta; }
		else if (slot2Cont == "null") { slot2Cont = skill; slot2Text = textBallesta; }
		else if (slot3Cont == "null") { slot3Cont = skill; slot3Text = textBallesta; }
	}


	
	
	/// <summary>
	/// Draws the whole HUD every GUI event: collection icons, scroll and slots, transition, clock,
	/// popup, stars, coin counter and the next button. It draws nothing while desactivarEsto is
	/// set.
	/// </summary>
	public void OnGUI (){
		
		if(!desactivarEsto){
			Debug.Log(Batallaboss3.dialogoBatalla);
			if(controlDialogo){
		
				// A collected category is shown at full opacity; one still present is shown at 30%
				// alpha. The int 1 assigned to alpha is 1.0f.
				if(llavesNivel>0){
			float alphaLlave = 0.3f;
			Color tempColorLlave = GUI.color;
			tempColorLlave.a = alphaLlave;
			GUI.color = tempColorLlave;
			GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
				}
				else{
					int alphaLlavep = 1;
					Color tempColorLlavep = GUI.color;
					tempColorLlavep.a = alphaLlavep;
					GUI.color = tempColorLlavep;
					GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);	
				}
			
				if(abanicosNivel>0){
			float alphaAbanico = 0.3f;
			Color tempColorAbanico = GUI.color;
			tempColorAbanico.a = alphaAbanico;
			GUI.color = tempColorAbanico;
			GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);	
				}
				else{
					int alphaAbanicop = 1;
					Color tempColorAbanicop = GUI.color;
					tempColorAbanicop.a = alphaAbanicop;
					GUI.color = tempColorAbanicop;
					GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);		
				}
				
				// The box icon searches for active "Caja" objects on every GUI call instead of
				// reading cajasNivel.
				if(GameObject.FindGameObjectsWithTag("Caja").Length>0){
			float alphaCaja = 0.3f;
			Color tempColorCaja = GUI.color;
			tempColorCaja.a = alphaCaja;
			GUI.color = tempColorCaja;
			GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
			}
			else{
				int alphaCajap = 1;
					Color tempColorCajap = GUI.color;
					tempColorCajap.a = alphaCajap;
					GUI.color = tempColorCajap;
					GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);		
			}
			
			// Restores full alpha so the drawing that follows is not faded.
			int alphaGeneral = 1;
			Color tempColorGeneral = GUI.color;
			tempColorGeneral.a = alphaGeneral;
			GUI.color = tempColorGeneral;
	
			}
			
			GUI.skin = aspectoGUI;
			GUI.skin.label.fontSize = fontSizeCrono;
			
			// After fEmergente the scroll and slot textures are null; slot icons are skipped when
			// null.
			GUI.DrawTexture(posPergamino, textPergamino);
			if (slot1Text != null) GUI.DrawTexture(r1, slot1Text);
			if (slot2Text != null) GUI.DrawTexture(r2, slot2Text);
			if (slot3Text != null) GUI.DrawTexture(r3, slot3Text);
			
			// The clock turns red once the target minutes are reached, unless the level has ended.
			if (enTiempo == true || fin == true)
				GUI.color = Color.white;
			else 
				GUI.color = Color.red;

			//Pintar la textura de transicion de pantalla
			GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x,referenciaTransicion.transform.position.y,ancho,alto),texturaTransicion);

			//Pintar el crono
			if ( mostrarTiempo == true && GUI.Button (new Rect(5, 5, 200, 100), informacion, "Label") ){
				Debug.Log("PULSADO "+numPulsaciones);
				pulsadoTiempo=true;
			}
			
			//Pintar el mensaje emergente
			GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x,referenciaMensajeEmergente.transform.position.y,tamEmergenteX,tamEmergenteY),texturaMensajeEmergente, ScaleMode.ScaleToFit);
				
			GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x,referenciaEstrellaTiempo.transform.position.y,tamestrella,tamestrella),texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x,referenciaEstrellaCajas.transform.position.y,tamestrella,tamestrella),texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x,referenciaEstrellaAbanico.transform.position.y,tamestrella,tamestrella),texturaEstrella, ScaleMode.ScaleToFit);
			
			GUI.DrawTexture(new Rect(referenciaMoneda.transform.position.x,referenciaMoneda.transform.position.y,tamMoneda,tamMoneda),texturaMoneda, ScaleMode.ScaleToFit);
			if ( GUI.Button (new Rect(referenciaInfoMoneda.transform.position.x,referenciaInfoMoneda.transform.position.y,200,100), infoMonedas, "Label") ){
				Debug.Log("MONEDAS");
			}
			
			// Next button at the lower right of the popup. The popup is off screen until
			// fEmergente slides it in.
			if (GUI.Button (new Rect(referenciaMensajeEmergente.transform.position.x+(tamEmergenteX*14/16),referenciaMensajeEmergente.transform.position.y+(tamEmergenteY*12/16),tamSiguiente,tamSiguiente ), texturaSiguiente )){
				
				referenciaNivel=GameObject.FindWithTag("A2");
				Debug.Log("ELIMINAR "+referenciaNivel);
				Destroy(referenciaNivel);
			
				GameObject llave = GameObject.FindWithTag("Llave"); //Busca la llave

				// Saves each star earned, and unlocks the next level and its wall only if no key
				// is left. "A3" keeps the highest value of nivelSuperado reached.
				if (conseguidoTiempo == true) PlayerPrefs.SetInt(areaT, 1);
				if (conseguidoAbanico == true) PlayerPrefs.SetInt(areaA, 1);
				if (conseguidoCajas == true) PlayerPrefs.SetInt(areaC, 1);
				
				if (llave == null){
					//Sube el nivel siguiente
					PlayerPrefs.SetInt(nivel, 1);
					//Sube el muro (de esa parte)
					PlayerPrefs.SetInt(muro, 1);
				}
				
				if (PlayerPrefs.GetInt("A3")<=nivelSuperado){
					PlayerPrefs.SetInt("A3", nivelSuperado);
				}
				
				
				// Areas 1–3 load the scene with the same name; any other area loads nothing.
				int a = area;
				switch (a){
					case 1: Application.LoadLevel("A1"); break;
					case 2: Application.LoadLevel("A2"); break;
					case 3: Application.LoadLevel("A3"); break;
				}				
			}
		}
	}
	
	public static void desactivarPergamino(){
		desactivarEsto=true;
	}
	
	public static void activarPergamino(){
		desactivarEsto=false;
	}	
	
	
	
	/// <summary>
	/// After 3 s it slides the coin and counter into place and starts the scrolling-digits effect
	/// in Update.
	/// </summary>
	public IEnumerator contadorUnaCifra() {
		yield return new WaitForSeconds (3);		
		iTween.MoveTo(referenciaMoneda,iTween.Hash("y",finalMoneda,"delay",.1f,"speed",3000));
		iTween.MoveTo(referenciaInfoMoneda,iTween.Hash("y",finalInfoMoneda,"delay",.1f,"speed",3000));
		contadorUnDigito=true;
		sonar=true;
		
	}
	
	/// <summary>
	/// Ends the digits effect 2.5 s after it starts and switches the counter to the real saved
	/// total.
	/// </summary>
	public IEnumerator esperarTiempo() {
		yield return new WaitForSeconds (2.5f);
		score=true;
		contadorUnDigito=false;
	}
	
	private bool contadorUnDigito=false;


	//Variables para el texto del contador de monedas
	private string cadena;
	private int misMonedas;
	private int cifras;
	
	public int nivelSuperado;

	private bool score=false;
	
	/// <summary>
	/// Each frame it handles a pending revive, the coin counter, the clock, pause, advancing after
	/// the win, the clock easter egg and power input, in that order.
	/// </summary>
	public void Update(){
		
		// A revive requested through PlayerPrefs is handled once: the flag is cleared, a shield is
		// spawned, galreroInvisible is enabled and a crossbow goes to the first free slot.
		if (PlayerPrefs.GetInt("UsoResucitar")==1){
			PlayerPrefs.SetInt("UsoResucitar",0);		
			Instantiate(escudo,new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);
			galreroInvisible.active=true;
			
			if (slot1Cont == "null") { slot1Cont = "Ballesta"; slot1Text = textBallesta; }
			else if (slot2Cont == "null") { slot2Cont = "Ballesta"; slot2Text = textBallesta; }
			else if (slot3Cont == "null") { slot3Cont = "Ballesta"; slot3Text = textBallesta; }
		}	
		
		// While the digits effect runs, the counter shows a random 5-digit number each frame.
		// Every frame also starts another esperarTiempo; the first one to finish clears the flag.
		if (contadorUnDigito==true){
        	infoMonedas=""+Random.Range(10000,99999);
        	StartCoroutine(esperarTiempo());
        	if (sonar==true){
        		sonar=false;
        		sourceCajas.clip=contadorMonedas;
        		sourceCajas.Play();
        	}
        }
        
        if (score==true){
        	
        	// Left-pads the saved total to five digits using the length of cadena. Example: 347
        	// has length 3 and gives "00347". Any length outside 2–5, including 1, takes the
        	// four-zero branch.
        	if (cadena.Length==5){
        		infoMonedas=""+PlayerPrefs.GetInt("monedas");
			}
			else if (cadena.Length==4){
				infoMonedas="0"+PlayerPrefs.GetInt("monedas");
			}
			else if (cadena.Length==3){
				infoMonedas="00"+PlayerPrefs.GetInt("monedas");
			}
			else if (cadena.Length==2){
				infoMonedas="000"+PlayerPrefs.GetInt("monedas");
			}
			else {
				infoMonedas="0000"+PlayerPrefs.GetInt("monedas");
			}
			
			
    	}
		
		if (seguirContando==true)
			tiempo = (int)Time.timeSinceLevelLoad;
			
        // Example: 125 s → 2 min 5 s → "2:05".
        tiempoMin = tiempo / 60; // Se calculan los minutos.
		tiempoSeg = tiempo % 60; // Se calculan los segundos

        if (tiempoSeg <= 9) {
            informacion = tiempoMin + ":0" + tiempoSeg + "";
        } else {
            informacion = tiempoMin + ":" + tiempoSeg + "";
        }
        
		if (tiempoMin < tiempoObjetivo) {
			enTiempo = true;
		} else {
			enTiempo = false;
		}
		
		
		// Every 20 seconds the click count is cleared, so the 10 clicks must fall within one
		// 20-second window.
		Timer += Time.deltaTime;
		if (Timer >= 20) {
			Timer = 0;
			numPulsaciones = 0;
		}
		
		//Condicion para pausar con la tecla escape
		if(Input.GetKeyDown (KeyCode.Escape) || (Input.GetButtonDown("Start"))){
			if(startPulsado){
			DuracionInvisible.contar=false;
			usarPoderes=false;
			pausarA3.pauseHabilitado = true;
			startPulsado = false;
			Debug.Log("pauso el juego");
	        referenciaPausar=GameObject.FindWithTag("Pausa");
			objetoPausaA3.pulsado = true;
			pausarA3 _pausarA3 = referenciaPausar.GetComponent<pausarA3>();
			_pausarA3.enabled=true;
			pausarA3.pausando();
			objetoPausaA3.mostrar=false;
			desactivarEsto=true;
			}
		}	
		
		//Condicion para pasar de nivel con el boton Fire2
		if (Input.GetButtonDown("Fire2") && habilitarBotonFire1){
				referenciaNivel=GameObject.FindWithTag("A2");
				Debug.Log("ELIMINAR "+referenciaNivel);
				Destroy(referenciaNivel);
			
				GameObject llave = GameObject.FindWithTag("Llave"); //Busca la llave

				if (conseguidoTiempo == true) PlayerPrefs.SetInt(areaT, 1);
				if (conseguidoAbanico == true) PlayerPrefs.SetInt(areaA, 1);
				if (conseguidoCajas == true) PlayerPrefs.SetInt(areaC, 1);
				
				if (llave == null){
					//Sube el nivel siguiente
					PlayerPrefs.SetInt(nivel, 1);
					//Sube el muro (de esa parte)
					PlayerPrefs.SetInt(muro, 1);
				}
				
				if (PlayerPrefs.GetInt("A3")<=nivelSuperado){
					PlayerPrefs.SetInt("A3", nivelSuperado);
				}
				
				int a = area;
				switch (a){
					case 1: Application.LoadLevel("A1"); break;
					case 2: Application.LoadLevel("A2"); break;
					case 3: Application.LoadLevel("A3"); break;
				}				
		}		
	
		// Click count from the clock label; at exactly 10, Arriba's main texture is replaced with
		// GalreroNegro.
		if (pulsadoTiempo) {
			pulsadoTiempo = false;
			numPulsaciones++;
		}
		if (numPulsaciones == 10) {
			Arriba.renderer.material.SetTexture("_MainTex",
			GalreroNegro);
		}
		
		if (usarPoderes==true){
					
		//NUEVOS BOTONES PARA LOS TRES ULTIMOS PODERES
		if (Input.GetButtonDown("Fire3")) {
		pausarA3.espero=true;
		UsarSkill(slot1Cont);
		BorrarSkill(1);
		}

		if (Input.GetButtonDown("Jump")) {
		pausarA3.espero=true;
		UsarSkill(slot2Cont);
		BorrarSkill(2);
		}

		if (Input.GetButtonDown("Fire2")) {
		pausarA3.espero=true;
		UsarSkill(slot3Cont);
		BorrarSkill(3);
		}
		
			
		// Touch y is flipped because touches count from the bottom of the screen and GUI
		// rectangles from the top. Touches use the same rectangles the slots are drawn in.
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				Vector2 pos = touch.position;
				pos.y = Screen.height - pos.y;
				if (r1.Contains(pos))
				{
				UsarSkill(slot1Cont);
				BorrarSkill(1);
				}
				if (r2.Contains(pos))
				{
				UsarSkill(slot2Cont);
				BorrarSkill(2);
				}
				if (r3.Contains(pos))
				{
				UsarSkill(slot3Cont);
				BorrarSkill(3);
				}
			}
		}
		}
	}
	
	/// <summary>
	/// Maps a slot name to its effect; names with no case, including "null", do nothing.
	/// </summary>
	public void UsarSkill(string i){
		switch (i){
		case "Ballesta" : UsarBallesta(); break;
		case "ArsenalBallesta" : UsarArsenalBallesta(); break;
		case "Cuchillo" : UsarCuchillo(); break;
		case "ArsenalCuchillo" : UsarArsenalCuchillo(); break;
		case "Invisible" : UsarInvisible(); break;
		case "Bomba" : UsarBomba(); break;
		case "ArsenalBomba" : UsarArsenalBomba(); break;
		case "Escudo" : UsarEscudo(); break;
		case "3Escudo" : Usar3Escudo(); break;
		case "Escudo5" : UsarEscudo5(); break;
		case "Invisible5" : UsarInvisible5(); break;
		}
	}
	
	/// <summary>
	/// Clears the "Arsenal" flag once all three arsenal counts reach 0, so Awake stops reading them
	/// in later levels.
	/// </summary>
	public void ComprobarArsenal(){
		if (PlayerPrefs.GetInt("ArsenalBallesta")==0 && PlayerPrefs.GetInt("ArsenalCuchillo")==0 && PlayerPrefs.GetInt("ArsenalBomba")==0){
			PlayerPrefs.SetInt("Arsenal",0);
		}
	}
	
	/// <summary>
	/// Arsenal and other persistent items also change PlayerPrefs: their own count goes down by one
	/// and the free-slot count "huecos" goes up by one.
	/// </summary>
	public void UsarArsenalBallesta(){
		PlayerPrefs.SetInt("ArsenalBallesta",PlayerPrefs.GetInt("ArsenalBallesta")-1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(sonido_ballesta);
		Instantiate(ballesta,new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);
	}
	
	public void UsarArsenalCuchillo(){
		PlayerPrefs.SetInt("ArsenalCuchillo",PlayerPrefs.GetInt("ArsenalCuchillo")-1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(espada);
		// The knife spawns 1.8 units below the player.
		Instantiate(cuchillo,new Vector3(transform.position.x,transform.position.y-1.8f,transform.position.z), transform.rotation);
	}
	
	public void UsarArsenalBomba(){
		PlayerPrefs.SetInt("ArsenalBomba",PlayerPrefs.GetInt("ArsenalBomba")-1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(bomba);
		// The bomb spawns the pergamino prefab at the player's position.
		Instantiate(pergamino,new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);
	}
	
	public void Usar3Escudo(){
		PlayerPrefs.SetInt("3Escudos",PlayerPrefs.GetInt("3Escudos")-1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		audio.PlayOneShot(sonido_escudo);
		Instantiate(escudo,new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);
		Debug.Log("3Escudos "+PlayerPrefs.GetInt("3Escudos"));
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
	}
	
	public void UsarEscudo5(){
		PlayerPrefs.SetInt("Escudo5M",PlayerPrefs.GetInt("Escudo5M")-1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		audio.PlayOneShot(sonido_escudo);
		// Loads the shield prefab from Resources by name each time it is used.
		Instantiate(Resources.Load("escudo5M",typeof(Transform)),new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);
		Debug.Log("Escudo5M "+PlayerPrefs.GetInt("Escudo5M"));
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
	}
	
	public void UsarInvisible5(){
		PlayerPrefs.SetInt("Invisible5M",PlayerPrefs.GetInt("Invisible5M")-1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		// Invisibility enables an object already in the scene instead of spawning one.
		invisible5.SetActive(true);
		Debug.Log("Invisible5M "+PlayerPrefs.GetInt("Invisible5M"));
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
	}
	
	/// <summary>
	/// Slot-only powers, from boxes or a revive, play a sound and spawn or enable their effect
	/// without touching PlayerPrefs.
	/// </summary>
	public void UsarBallesta(){
		audio.PlayOneShot(sonido_ballesta);
		Instantiate(ballesta,new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);
	}
	
	public void UsarCuchillo(){
		audio.PlayOneShot(espada);
		Instantiate(cuchillo,new Vector3(transform.position.x,transform.position.y-1.8f,transform.position.z), transform.rotation);
	}
	
	public void UsarInvisible(){
	audio.PlayOneShot(invisivilidad);
	galreroInvisible.SetActive(true);
	}
	
	public void UsarBomba(){
		audio.PlayOneShot(bomba);
		Instantiate(pergamino,new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);
	}
	
	public void UsarEscudo(){
		audio.PlayOneShot(sonido_escudo);
		Instantiate(escudo,new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);
	}
	
	/// <summary>
	/// Resets a slot to the "null" name and clears its icon; slot numbers other than 1–3 are
	/// ignored.
	/// </summary>
	public void BorrarSkill(int i){
		switch (i){
		case 1 : slot1Cont = "null"; slot1Text = null; break;
		case 2 : slot2Cont = "null"; slot2Text = null; break;
		case 3 : slot3Cont = "null"; slot3Text = null; break;
		}
	}
	
	/// <summary>
	/// Only "fin" has a case. It sets the win texture, removes the scroll and all slots, and awards
	/// each star whose condition holds, sliding them in with delays of 1, 1.5 and 2 s. Setting
	/// tiempoObjetivo to 999 keeps enTiempo true from then on. The lines after the switch run for
	/// any tipo: they slide the popup in, enable Fire2 advancing and block powers.
	/// </summary>
	public void fEmergente(string tipo){
		switch (tipo){
			case "fin":
				fin = true;
				texturaMensajeEmergente=GUIbien;
				textPergamino=null;
				textBallesta = null;
		        textCuchillo = null;
		        textInvisible = null;
		        textBomba = null;
		        textEscudo = null;
		        slot1Cont = "null"; slot1Text = null;
				slot2Cont = "null"; slot2Text = null;
				slot3Cont = "null"; slot3Text = null;
				if (enTiempo){
					tiempoObjetivo=999;
					iTween.MoveTo(referenciaEstrellaTiempo,iTween.Hash("y",finalEstrellas,"delay",1,"speed",3000));
					conseguidoTiempo=true;
				}
				
				GameObject abanico = GameObject.FindWithTag("Abanico"); //Busca los abanicos
				if (abanico == null){
				iTween.MoveTo(referenciaEstrellaAbanico,iTween.Hash("y",finalEstrellas,"delay",1.5f,"speed",3000));
				conseguidoAbanico=true;
				}
				
				GameObject caja = GameObject.FindWithTag("Caja"); //Busca las cajas
				if (caja == null){
				iTween.MoveTo(referenciaEstrellaCajas,iTween.Hash("y",finalEstrellas,"delay",2,"speed",3000));
				conseguidoCajas=true;
				}
				break;
			}
			iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",finalEmergente,"delay",.1f,"speed",3000));
			habilitarBotonFire1 = true;
			usarPoderes=false;
	}
	
}
