/*
 * Runs the player character for one level. Awake loads saved items from PlayerPrefs into three
 * skill slots. It then sizes the side scroll, the slot rectangles, the collectible icons and the
 * clock text from the screen size, and counts the tagged keys, fans and boxes. Trigger contacts
 * collect those objects, may roll a random skill into the first free slot, and end the level at
 * the exit once no key remains, through fEmergente("fin"). Update runs the clock, pause and skill
 * use, and OnGUI draws everything every frame. Both the Next button and Fire2 save progress flags
 * and load the area scene. Slots are shared as name strings, where the literal "null" means empty,
 * plus textures that OnGUI draws.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class PersonajeA2L5 : MonoBehaviour {

	/// <summary>
	/// Chooses the scene loaded after finishing: 1 loads "A1", 2 loads "A2", 3 loads "A3"; any
	/// other value loads nothing.
	/// </summary>
	public int area =1;
	/// <summary>
	/// PlayerPrefs keys set to 1 when the time, fan and box stars are earned. muro and nivel below
	/// are set to 1 when no key remains at the end.
	/// </summary>
	public string areaT = "a1l1t";
	public string areaA = "a1l1a";
	public string areaC = "a1l1c";
	public string muro = "Ma1l1";
	
	
	/// <summary>
	/// Prefab spawned 0.5 units above a broken box, with the box's rotation.
	/// </summary>
	public Rigidbody CajaRota;

	//GUI
	public GUISkin aspectoGUI;
	public Texture textPergamino;
	public Texture textBallesta;
	public Texture textCuchillo;
	public Texture textInvisible;
	public Texture textBomba;

	public Texture textEscudo;
	public Texture textEscudo5;
	public Texture textInvisible5;

	//Skills
	public Rigidbody ballesta;
	public Rigidbody cuchillo;
	public Rigidbody pergamino;
	public Rigidbody escudo;
	public Rigidbody invisible;

	//Animacion
	public GameObject referenciaTransicion;
	public Texture texturaTransicion;

	//Mensajes Emergentes y GUI final
	public GameObject referenciaEstrellaAbanico;
	public GameObject referenciaEstrellaTiempo;
	public GameObject referenciaEstrellaCajas;
	public Texture texturaEstrella;
	public GameObject referenciaMensajeEmergente;
	
	private GameObject referenciaNivel;
	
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
	/// Screen rectangles of the three slots. They are used both for drawing in OnGUI and for touch
	/// hit tests in Update, so the two always agree.
	/// </summary>
	Rect r1,r2,r3;
	
	/// <summary>
	/// Set to false while the character is inside a trigger tagged "dialogo" or "Salida", and back
	/// to true on leaving it.
	/// </summary>
	public static bool controlDialogo=true;

	public static bool mostrarTiempo = true;
	/// <summary>
	/// When false, Update ignores every skill button and touch; fEmergente and opening the pause
	/// both clear it.
	/// </summary>
	public static bool usarPoderes = true;
	/// <summary>
	/// Fire2 finishes the level only while this is true; Awake resets it to false.
	/// </summary>
	public static bool habilitarBotonFire1;
	
	//valores GUI skills
	private string skill="";
	/// <summary>
	/// When true, OnGUI draws nothing at all. It is static, so desactivarPergamino and
	/// activarPergamino can toggle it from other scripts.
	/// </summary>
	private static bool desactivarEsto=false;
	/// <summary>
	/// Slot contents hold a skill name or the literal string "null" for empty, not a C# null.
	/// UsarSkill matches these exact names.
	/// </summary>
	private string slot1Cont ="null";
	private Texture slot1Text;
	private string slot2Cont="null";
	private Texture slot2Text;
	private string slot3Cont="null";
	private Texture slot3Text;
	
	GameObject llave;

	//CrONO
	public int tiempoObjetivo = 3;
	public GUISkin aspecto;
	/// <summary>
	/// Whole seconds since the level loaded; it stops updating once seguirContando is false.
	/// </summary>
	private int tiempo;
	private  int tiempoSeg;
	private int tiempoMin;
	private string informacion;
	
	/// <summary>
	/// Tints the clock, transition, popup and stars white while true and red otherwise (see OnGUI).
	/// </summary>
	private bool enTiempo=true;
	/// <summary>
	/// These three are set in fEmergente and turned into saved PlayerPrefs flags when the player
	/// leaves the level.
	/// </summary>
	private bool conseguidoTiempo;
	private bool conseguidoAbanico;
	private bool conseguidoCajas;
	
	/// <summary>
	/// Stays unset until fEmergente assigns GUIbien.
	/// </summary>
	private Texture texturaMensajeEmergente;
	private bool fin=false;
	public Camera  camara;
	public GameObject PlayerObject;

	private Rect posPergamino;
	
	public Texture textRojo;
	
	private float ancho, alto;

	private float tamEmergenteX, tamEmergenteY;
	private float  finalEmergente;
	private float tamSiguiente;
	
	private float tamestrella;
	private float finalEstrellas;
	
	private Rect rectCrono;
	/// <summary>
	/// Applied to the GUI skin's label font every OnGUI pass, so it sizes the clock text.
	/// </summary>
	private int fontSizeCrono;

	/// <summary>
	/// Counts clicks on the clock label. At exactly 10, Update swaps the Arriba material texture.
	/// </summary>
	private int numPulsaciones=0;

	private GUISkin aspectoGUIPrivado;

	//Iconos llaves cajas abanico
	private int llavesNivel=0;
	private int cajasNivel =0;
	private int abanicosNivel=0;
	private GameObject[] todasLasLlaves;
	private GameObject[] todasLasAbanicos;
	private GameObject[] todasLasCajas;
	
	private GameObject refIconoLlave;
	private float tamIcono;
	private Rect rectIconoLlave,rectIconoAbanico,rectIconoCaja;

	public Texture texturaIconoLlave;
	public Texture texturaIconoAbanico;
	public Texture texturaIconoCaja;

	private float Timer=0f;
	private bool pulsadoTiempo=false;
	private GameObject personaje;
	public Texture   GalreroNegro;
	public GameObject Arriba;

	/// <summary>
	/// Pause opens from Update only while this is true, and opening it sets the flag to false.
	/// </summary>
	public static bool startPulsado = true;
	/// <summary>
	/// Gates the "Start" button for pausing; Escape does not depend on it (see Update).
	/// </summary>
	public static bool bloquearPause = true;
	public GameObject galreroInvisible;
	private GameObject referenciaPausar;
	
	//Profe
	public string nivel="a1l1";
	/// <summary>
	/// Cleared in fEmergente to freeze the clock at the finish time.
	/// </summary>
	private bool seguirContando=true;
	
	public GameObject invisible5;
	private int auxHuecos;
	
	private GameObject presentacionNiveles;
	
	/// <summary>
	/// Written to the "A2" key on leaving, but only when it is not below the stored value, so saved
	/// progress never decreases.
	/// </summary>
	public int nivelSuperado;
	
	public void Awake(){

		// These flags are static and survive scene loads, so each level resets them here.
		habilitarBotonFire1 = false;
		usarPoderes = true;
		
		Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
		Debug.Log("Resucitar " + PlayerPrefs.GetInt("Resucitar"));
		
		int aux;
		
		// Saved shield packs: a count of 1 fills one slot, and 2 or 3 loop that many times, each
		// pass taking the first free slot. With all slots empty and a count of 2, for example,
		// slot1 and slot2 are filled. Any other count, including 0, places nothing.
		aux = PlayerPrefs.GetInt("3Escudos");
		
		if(aux == 1){
			
			if(slot1Cont == "null" ){
				slot1Cont = "3Escudo";
				slot1Text = textEscudo;
			}
			else if ( slot2Cont == "null"){
				slot2Cont = "3Escudo";
				slot2Text = textEscudo;
			}
			else if (slot3Cont == "null"){
				slot3Cont = "3Escudo";
				slot3Text = textEscudo;
			}

		}
		else if(aux == 2 ){
			
			for(int i = 0; i < PlayerPrefs.GetInt("3Escudos");i++){
			
				if(slot1Cont == "null" ){
					slot1Cont = "3Escudo";
					slot1Text = textEscudo;
				}
				else if ( slot2Cont == "null"){
					slot2Cont = "3Escudo";
					slot2Text = textEscudo;
				}
				else if (slot3Cont == "null"){
					slot3Cont = "3Escudo";
					slot3Text = textEscudo;
				}
			}
		}
		else if (aux == 3) {
			
			for(int i = 0; i < PlayerPrefs.GetInt("3Escudos");i++){
			
				if(slot1Cont == "null" ){
					slot1Cont = "3Escudo";
					slot1Text = textEscudo;
				}
				else if ( slot2Cont == "null"){
					slot2Cont = "3Escudo";
					slot2Text = textEscudo;
				}
				else if (slot3Cont == "null"){
					slot3Cont = "3Escudo";
					slot3Text = textEscudo;
				}
			}
		}
		
		// Same rule for "Escudo5M". Because this runs after the shields, it only gets the slots
		// they left free; when all three are full, the item is not shown.
		aux = PlayerPrefs.GetInt("Escudo5M");
		
		if(aux == 1){
			
			if(slot1Cont == "null" ){
				slot1Cont = "Escudo5";
				slot1Text = textEscudo5;
			}
			else if ( slot2Cont == "null"){
				slot2Cont = "Escudo5";
				slot2Text = textEscudo5;
			}
			else if (slot3Cont == "null"){
				slot3Cont = "Escudo5";
				slot3Text = textEscudo5;
			}

		}
		else if(aux == 2 ){
			
			for(int i = 0; i < PlayerPrefs.GetInt("Escudo5M");i++){
			
				if(slot1Cont == "null" ){
					slot1Cont = "Escudo5";
					slot1Text = textEscudo5;
				}
				else if ( slot2Cont == "null"){
					slot2Cont = "Escudo5";
					slot2Text = textEscudo5;
				}
				else if (slot3Cont == "null"){
					slot3Cont = "Escudo5";
					slot3Text = textEscudo5;
				}
			}
		}
		else if (aux == 3) {
			
			for(int i = 0; i < PlayerPrefs.GetInt("Escudo5M");i++){
			
				if(slot1Cont == "null" ){
					slot1Cont = "Escudo5";
					slot1Text = textEscudo5;
				}
				else if ( slot2Cont == "null"){
					slot2Cont = "Escudo5";
					slot2Text = textEscudo5;
				}
				else if (slot3Cont == "null"){
					slot3Cont = "Escudo5";
					slot3Text = textEscudo5;
				}
			}
		}

		// Same rule for "Invisible5M", filling after the two shield kinds.
		aux = PlayerPrefs.GetInt("Invisible5M");

		if(aux == 1){
			
			if(slot1Cont == "null" ){
				slot1Cont = "Invisible5";
				slot1Text = textInvisible5;
			}
			else if ( slot2Cont == "null"){
				slot2Cont = "Invisible5";
				slot2Text = textInvisible5;
			}
			else if (slot3Cont == "null"){
				slot3Cont = "Invisible5";
				slot3Text = textInvisible5;
			}

		}
		else if(aux == 2 ){
			
			for(int i = 0; i < PlayerPrefs.GetInt("Invisible5M");i++){
			
				if(slot1Cont == "null" ){
					slot1Cont = "Invisible5";
					slot1Text = textInvisible5;
				}
				else if ( slot2Cont == "null"){
					slot2Cont = "Invisible5";
					slot2Text = textInvisible5;
				}
				else if (slot3Cont == "null"){
					slot3Cont = "Invisible5";
					slot3Text = textInvisible5;
				}
			}
		}
		else if (aux == 3) {
			
			for(int i = 0; i < PlayerPrefs.GetInt("Invisible5M");i++){
			
				if(slot1Cont == "null" ){
					slot1Cont = "Invisible5";
					slot1Text = textInvisible5;
				}
				else if ( slot2Cont == "null"){
					slot2Cont = "Invisible5";
					slot2Text = textInvisible5;
				}
				else if (slot3Cont == "null"){
					slot3Cont = "Invisible5";
					slot3Text = textInvisible5;
				}
			}
		}
		
		// Arsenal items are placed only while the "Arsenal" flag is 1. Each one takes a slot only
		// if its own count is exactly 1.
		if(PlayerPrefs.GetInt("Arsenal") == 1){

			if(PlayerPrefs.GetInt("ArsenalBallesta") == 1) {
				
				if(slot1Cont == "null" ){
					slot1Cont = "ArsenalBallesta";
					slot1Text = textBallesta;
				}
				else if ( slot2Cont == "null"){
					slot2Cont = "ArsenalBallesta";
					slot2Text = textBallesta;
				}
				else if (slot3Cont == "null"){
					slot3Cont = "ArsenalBallesta";
					slot3Text = textBallesta;
				}
			}
			
			if( PlayerPrefs.GetInt("ArsenalCuchillo") == 1){
				
				if(slot1Cont == "null" ){
					slot1Cont = "ArsenalCuchillo";
					slot1Text = textCuchillo;
				}
				else if ( slot2Cont == "null"){
					slot2Cont = "ArsenalCuchillo";
					slot2Text = textCuchillo;
				}
				else if (slot3Cont == "null"){
					slot3Cont = "ArsenalCuchillo";
					slot3Text = textCuchillo;
				}
			}
			
			if( PlayerPrefs.GetInt("ArsenalBomba") == 1) {

				if(slot1Cont == "null" ){
					slot1Cont = "ArsenalBomba";
					slot1Text = textBomba;
				}
				else if ( slot2Cont == "null"){
					slot2Cont = "ArsenalBomba";
					slot2Text = textBomba;
				}
				else if (slot3Cont == "null"){
					slot3Cont = "ArsenalBomba";
					slot3Text = textBomba;
				}
			}
		}

		// Saves the number of free slots. Awake always fills slots in order 1, 2, 3, so checking
		// prefixes is enough. Example: only slot1 filled gives "huecos" = 2.
		if (slot1Cont != "null" && slot2Cont != "null" && slot3Cont != "null") 
			PlayerPrefs.SetInt ("huecos", 0);
		else if (slot1Cont != "null" && slot2Cont != "null" )
			PlayerPrefs.SetInt ("huecos", 1);
		else if (slot1Cont != "null")
			PlayerPrefs.SetInt ("huecos", 2);
		else
			PlayerPrefs.SetInt ("huecos", 3);
		
		Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
		
		// Per-level state is reset because a new instance is created on each scene load.
		pulsadoTiempo = false;
		numPulsaciones=0;
		controlDialogo = true;
		
		// This is the same skin object, not a copy, so font changes in OnGUI also affect
		// aspectoGUI.
		aspectoGUIPrivado = aspectoGUI;
		
		// Screen size in pixels, captured once. All layout below and in Start uses these values.
		ancho = Screen.width;
		alto = Screen.height;
		
		//Clima textura pergamino
		float anchoP, altoP,propx,	propy,	tamPoderesX, tamPoderesY;
		
		//Pergamino	
		altoP = textPergamino.height;
		anchoP = textPergamino.width;
		
		//calcular factores correctores del ancho y alto del pergamino
		propx = ancho/anchoP;
		propy = alto/altoP;
		
		// Each slot icon is 80% of the crossbow texture's size.
		tamPoderesX = textBallesta.width*0.8f;
		tamPoderesY = textBallesta.height*0.8f;
				
		float auto;
		auto = 126.0f/216.0f;
		
		// Default layout puts the slots inside the scroll at x = ancho - anchoP +
		// tamPoderesX*126/216, at the top, one third and two thirds of the height. Example: ancho
		// 1024, anchoP 200 and tamPoderesX 80 give x ≈ 870.7.
		r1 = new Rect(ancho-(anchoP-tamPoderesX*auto), 0			+ tamPoderesY* 67/120, 								tamPoderesX, tamPoderesY);
		r2 = new Rect(ancho-(anchoP-tamPoderesX*auto), alto/3		+ tamPoderesY* 27/120, 								tamPoderesX, tamPoderesY);		
		r3 = new Rect(ancho-(anchoP-tamPoderesX*auto), alto*2/3	- tamPoderesY* 13/120, 								tamPoderesX, tamPoderesY);

		//FACTORES CORRECTORES PERGAMINO
		var maximo = 0.5f;
		var minimo = 1.25f;
		
		var autominimax = ancho - maximo*anchoP;
		var autominimin = ancho - anchoP;
		var automaxmin = ancho - minimo*anchoP;
		
		// Default scroll: natural width, right-aligned, full screen height.
		posPergamino = new Rect(autominimin, 0, anchoP, alto);
		
		tamestrella = texturaEstrella.width;
		tamSiguiente = texturaSiguiente.width;

		float factorposr1,factorposr2,factorposr3;
		
		float tamAncho;
		
		// Tall screens (over 800 px) use a scroll 1.25 times wider and stars and Next button 1.5
		// times larger. Example: anchoP 200 gives a 250 px scroll starting at ancho - 250.
		if (alto>800)
		{
			tamestrella = texturaEstrella.width*1.5f;
			tamSiguiente = texturaSiguiente.width*1.5f;
			
			factorposr1 = 90;
			factorposr2 = 40;
			factorposr3 = 10;
			tamAncho=1f;
			
			posPergamino = new Rect(automaxmin, 0, minimo*anchoP, alto);
			r1 = new Rect(ancho-(anchoP-(minimo-1)*tamPoderesX), 0					+  tamPoderesY* factorposr1/120, 		tamAncho*minimo* tamPoderesX, tamAncho*minimo*tamPoderesY);
			r2 = new Rect(ancho-(anchoP-(minimo-1)*tamPoderesX), alto/3				+  tamPoderesY* factorposr2/120, 		tamAncho*minimo* tamPoderesX, tamAncho*minimo*tamPoderesY);		
			r3 = new Rect(ancho-(anchoP-(minimo-1)*tamPoderesX), alto*2/3			-  tamPoderesY* factorposr3/120, 		tamAncho*minimo* tamPoderesX, tamAncho*minimo*tamPoderesY);
			
			Debug.Log("-- > 800 ---- alto=" + alto + " altoPoder= " + tamPoderesY + "------" + auto);
			
		}
		
		// Short screens (under 584 px) halve the scroll and scale icons by 1.16*0.5 = 0.58. The
		// two branches never both apply, and heights from 584 to 800 keep the default layout.
		if(alto < 584)
		{
			tamestrella = texturaEstrella.width*0.75f;
			tamSiguiente = texturaSiguiente.width*0.75f;
			var factorposicion = 1.16f;
			auto = 0.5f;
			posPergamino = new Rect(autominimax, 0, maximo*anchoP, alto);
			// x = ancho - (anchoP - tamPoderesX*0.5)*0.5 keeps the icons inside the halved scroll.
			r1 = new Rect(ancho-(anchoP-tamPoderesX*auto)*maximo, 0			+  tamPoderesY* 45/120, 	factorposicion*maximo*tamPoderesX, factorposicion*maximo*tamPoderesY);
			r2 = new Rect(ancho-(anchoP-tamPoderesX*auto)*maximo, alto/3		+  tamPoderesY* 22.5f/120, 	factorposicion*maximo*tamPoderesX, factorposicion*maximo*tamPoderesY);		
			r3 = new Rect(ancho-(anchoP-tamPoderesX*auto)*maximo, alto*2/3	-  tamPoderesY* 00/120, 	factorposicion*maximo*tamPoderesX, factorposicion*maximo*tamPoderesY);
			Debug.Log("-- < 584 ---- alto=" + alto + " altoPoder= " + tamPoderesY + "------" + auto);
		}
		
		Debug.Log("ancho " + ancho + " alto " + alto +" anchoP " + anchoP + " altoP " + altoP + " propx " + propx + " propy " + propy + "  --> posPergamino = " +posPergamino);
		Debug.Log("r1 " + r1 +"\nr2 " + r2 +"\nr3 " + r3);

		//FACTOR CRONOMETRO
		rectCrono = new Rect(5, 5, 150, 85);
		fontSizeCrono = 60;
		if(ancho<900)
		{
			rectCrono = new Rect(5, 5, 95, 55);
			fontSizeCrono = 40;
		}
		if(ancho >1500 )
		{

			rectCrono = new Rect(5, 5, 200, 105);
			fontSizeCrono = 80;
		}
		
		// Runs last because it needs ancho and alto to already be set.
		BuscarElementos();
	}

	public void BuscarElementos(){
			
		// An empty GameObject used only to hold the icon position; each call adds one to the
		// scene.
		refIconoLlave = new GameObject();
		
		// Icons are ancho/16 squares starting at (ancho/8, alto/64). Example: ancho 1024, alto 600
		// gives 64 px icons at (128, 9.375).
		tamIcono = ancho/16;
		
		float auxX = ancho/8;
		Vector3 posIcono = refIconoLlave.transform.position;
		posIcono.x = auxX;
		refIconoLlave.transform.position = posIcono;
		float auxY;
		
		auxY = alto/64;
		posIcono = refIconoLlave.transform.position;
		posIcono.y = auxY;
		refIconoLlave.transform.position = posIcono;
		
		// Heights of exactly 768 or 640 move the row to (ancho/8 + ancho/32, alto/32). Example:
		// 1024x768 gives (160, 24).
		if(alto == 768 || alto == 640){
			auxX = ancho/8 + ancho/32;
			posIcono = refIconoLlave.transform.position;
			posIcono.x = auxX;
			refIconoLlave.transform.position = posIcono;
			auxY = alto/32;
			posIcono = refIconoLlave.transform.position;
			posIcono.y = auxY;
			refIconoLlave.transform.position = posIcono;
		}
		
		// Key, fan and box icons sit side by side, each one icon width to the right of the last.
		rectIconoLlave = new Rect(refIconoLlave.transform.position.x,refIconoLlave.transform.position.y, tamIcono,tamIcono);
		rectIconoAbanico = new Rect( refIconoLlave.transform.position.x + tamIcono , refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoCaja = new Rect( refIconoLlave.transform.position.x + 2*tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		
		llavesNivel = 0;
		cajasNivel =0;
		abanicosNivel=0;
		
		// Counts the tagged objects present when Awake runs; pickups in OnTriggerEnter then count
		// these down.
		todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
		todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
		todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");
		
		llavesNivel = todasLasLlaves.Length;
		Debug.Log("Numero de llaves= " + llavesNivel);
		
		abanicosNivel = todasLasAbanicos.Length;
		
		cajasNivel = todasLasCajas.Length;
	
		Debug.Log("Hay " + llavesNivel + " Llaves en este nivel");
	}

	public void Start(){
		
		Vector3 pos;
		
		//TRANSICION
		float aux = -ancho;
		pos = referenciaTransicion.transform.position;
		pos.x = aux;
		referenciaTransicion.transform.position = pos;
		pos = referenciaTransicion.transform.position;
		pos.y = 0;
		referenciaTransicion.transform.position = pos;
		
		//MENSAJE EMERGENTE
		aux = ancho/16;
		pos = referenciaMensajeEmergente.transform.position;
		pos.x = aux;
		referenciaMensajeEmergente.transform.position = pos;
		aux = -alto;
		pos = referenciaMensajeEmergente.transform.position;
		pos.y = aux;
		referenciaMensajeEmergente.transform.position = pos;
		
		//MOVIMIENTO MENSAJE EMERGENTE
		finalEmergente = alto/16;
		tamEmergenteX = ancho*14/16;
		tamEmergenteY = alto*14/16;		

		//ESTRELLAS
		aux = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*45/128;
		pos = referenciaEstrellaTiempo.transform.position;
		pos.x = aux;
		referenciaEstrellaTiempo.transform.position = pos;
		aux = alto;
		pos = referenciaEstrellaTiempo.transform.position;
		pos.y = aux;
		referenciaEstrellaTiempo.transform.position = pos;
		
		//FINAL ESTRELLAS
		finalEstrellas = alto*70/128;
		
		//ESTRELLAS
		aux = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*70/128;
		pos = referenciaEstrellaAbanico.transform.position;
		pos.x = aux;
		referenciaEstrellaAbanico.transform.position = pos;
		aux = alto;
		pos = referenciaEstrellaAbanico.transform.position;
		pos.y = aux;
		referenciaEstrellaAbanico.transform.position = pos;

		aux = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*95/128;
		pos = referenciaEstrellaCajas.transform.position;
		pos.x = aux;
		referenciaEstrellaCajas.transform.position = pos;
		aux = alto;
		pos = referenciaEstrellaCajas.transform.position;
		pos.y = aux;
		referenciaEstrellaCajas.transform.position = pos;
		
	}
	
	//ESTO LANZA DIALOGO BATALLA EN MUSICA Y CONTROL DIALOGO 
	public void OnTriggerEnter(Collider hit)
 	{		
		
		// "Salida" is checked here and again further down, so the exit both clears the dialog flag
		// and runs the finish check.
		if (hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida"){
			controlDialogo = false;
		}

		// Of these two blocks, the second sets the parent back to the platform, so the character
		// ends up parented to the platform it entered.
		if (hit.gameObject.tag == "Plataforma"){
			transform.parent = hit.gameObject.transform;
			transform.parent = camara.transform;
		}
		
		if (hit.gameObject.tag == "Plataforma"){
			transform.parent= hit.gameObject.transform;
		}
		
		// The else-if chain handles one tag per contact. A "Gato" contact empties all three slots
		// without using them.
		if (hit.gameObject.tag == "Gato"){ 
			audio.PlayOneShot(gatito);
			BorrarSkill(1);
			BorrarSkill(2);
			BorrarSkill(3);
		}else if (hit.gameObject.tag == "Salida"){
			// The level ends only when no object tagged "Llave" remains. Then the victory clip
			// plays once at lower volume and the player's input is turned off.
			llave =  GameObject.FindWithTag("Llave");
			if (llave == null){
				fEmergente("fin");
				audio.volume = 0.45f;
				audio.loop = false;
				audio.clip = victoria;
				audio.Play();
				
				personaje = GameObject.FindWithTag("Player");
				PlayerScript  Script = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.desactivar();
			
			}
		}else if (hit.gameObject.tag == "Llave"){
			// The key is destroyed and llavesNivel lowered, which brings the key icon to full
			// opacity once it reaches 0.
			audio.PlayOneShot(llaves);
			Destroy(hit.gameObject);
			llavesNivel--;
		}else if (hit.gameObject.tag == "Caja"){
			// A box is replaced by the broken-box prefab 0.5 units higher, its counter lowered,
			// and a random item rolled. Objeto plays the box sound itself.
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x,hit.gameObject.transform.position.y +0.5f,hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			Destroy(hit.gameObject);
			cajasNivel--;
			Objeto();
		}else if(hit.gameObject.tag == "CajaBoss"){
			// Boss boxes always give a crossbow and are not part of cajasNivel, so they never
			// affect the box icon or the box star.
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x,hit.gameObject.transform.position.y +0.5f,hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			audio.PlayOneShot(cajas);
			Destroy(hit.gameObject);
			Objeto2();
		}else if (hit.gameObject.tag == "Abanico"){
			audio.PlayOneShot(abanico);
			Destroy(hit.gameObject);
			abanicosNivel--;
		}
	}

	public void OnTriggerExit(Collider hit)
	{		
		// Leaving a platform detaches the character and parents PlayerObject to the camera.
		if (hit.gameObject.tag == "Plataforma"){
			transform.parent = null;
			PlayerObject.transform.parent = camara.transform;
		}
		
		// Restores the dialog flag cleared on entering.
		if (hit.gameObject.tag == "dialogo" ||hit.gameObject.tag == "Salida"){
			controlDialogo = true;
		}
	}
	
	
	public void Objeto(){
		
		// Rolls a value from 0 to 100 in bands of 5: below 5 crossbow, below 10 knife, below 15
		// invisibility, below 20 bomb, below 25 shield, otherwise no item. That makes each item
		// about 5% and nothing about 75%. Example: 12.3 gives "Invisible". When all slots are
		// full, the extra sound still plays but the item is lost.
		float caja = UnityEngine.Random.value*100;
		
		if(caja<5){
			audio.PlayOneShot(cajaExtra);
			skill = "Ballesta";
			
			if(slot1Cont == "null" ){
				slot1Cont = skill;
				slot1Text = textBallesta;
			}
			else if ( slot2Cont == "null"){
				slot2Cont = skill;
				slot2Text = textBallesta;
			}
			else if (slot3Cont == "null"){
				slot3Cont = skill;
				slot3Text = textBallesta;
			}
			
		}else if(caja <10){
			audio.PlayOneShot(cajaExtra);
			skill = "Cuchillo";
			
			if(slot1Cont == "null" ){
				slot1Cont = skill;
				slot1Text = textCuchillo;
			}
			else if ( slot2Cont == "null"){
				slot2Cont = skill;
				slot2Text = textCuchillo;
			}
			else if (slot3Cont == "null"){
				slot3Cont = skill;
				slot3Text = textCuchillo;
			}
		}else if(caja <15){
			audio.PlayOneShot(cajaExtra);
			skill = "Invisible";
			
			if(slot1Cont == "null" ){
				slot1Cont = skill;
				slot1Text = textInvisible;
			}
			else if ( slot2Cont == "null"){
				slot2Cont = skill;
				slot2Text = textInvisible;
			}
			else if (slot3Cont == "null"){
				slot3Cont = skill;
				slot3Text = textInvisible;
			}
		}else if(caja <20){
			audio.PlayOneShot(cajaExtra);
			skill = "Bomba";
			
			if(slot1Cont == "null" ){
				slot1Cont = skill;
				slot1Text = textBomba;
			}
			else if ( slot2Cont == "null"){
				slot2Cont = skill;
				slot2Text = textBomba;
			}
			else if (slot3Cont == "null"){
				slot3Cont = skill;
				slot3Text = textBomba;
			}
		}
		else if(caja <25){
			audio.PlayOneShot(cajaExtra);
			skill = "Escudo";
			
			if(slot1Cont == "null" ){
				slot1Cont = skill;
				slot1Text = textEscudo;
			}
			else if ( slot2Cont == "null"){
				slot2Cont = skill;
				slot2Text = textEscudo;
			}
			else if (slot3Cont == "null"){
				slot3Cont = skill;
				slot3Text = textEscudo;
			}
		}
		else
			audio.PlayOneShot(cajas);

	}
	
	/// <summary>
	/// Always gives a crossbow in the first free slot and plays no sound itself; the caller plays
	/// the box clip.
	/// </summary>
	public void Objeto2(){
		
		skill = "Ballesta";
			
		if(slot1Cont == "null" ){
			slot1Cont = skill;
			slot1Text = textBallesta;
		}
		else if ( slot2Cont == "null"){
			slot2Cont = skill;
			slot2Text = textBallesta;
		}
		else if (slot3Cont == "null"){
			slot3Cont = skill;
			slot3Text = textBallesta;
		}
	}
	 
	
	//GUI habilidades
	//DIBUJA
 public void OnGUI(){
		
  // The whole GUI, including the Next button, is skipped while desactivarEsto is true.
  if(!desactivarEsto){
				
			
				// Collectible icons are shown only while Batallaboss2.dialogoBatalla is true. Each
				// is drawn at 0.3 alpha while items of its kind remain and at full alpha once all
				// are collected.
				if (Batallaboss2.dialogoBatalla){
			
					//LLAVE
					if(llavesNivel >0){
					
						var r = 0.3f; // value that will be used to modify the alpha.
						var c = GUI.color;
						c.a = r;
						GUI.color = c;  
						GUI.DrawTexture(rectIconoLlave,	texturaIconoLlave);
					
					}
					else{
					
						var r = 1.0f; // value that will be used to modify the alpha.
						var c = GUI.color;
						c.a = r;
						GUI.color = c;  
						GUI.DrawTexture(rectIconoLlave,	texturaIconoLlave);
					
					}
					
					//ABANICO
					if(abanicosNivel >0){
					
						var r = 0.3f; // value that will be used to modify the alpha.
						var c = GUI.color;
						c.a = r;
						GUI.color = c;  
						GUI.DrawTexture(rectIconoAbanico,	texturaIconoAbanico);
					
					}
					else{
					
						var r = 1.0f; // value that will be used to modify the alpha.
						var c = GUI.color;
						c.a = r;
						GUI.color = c;  
						GUI.DrawTexture(rectIconoAbanico,	texturaIconoAbanico);
					
					}
					
					//CAJA
					if(cajasNivel >0){
					
						var r = 0.3f; // value that will be used to modify the alpha.
						var c = GUI.color;
						c.a = r;
						GUI.color = c;  
						GUI.DrawTexture(rectIconoCaja,	texturaIconoCaja);
					
					}
					else{
					
						var r = 1.0f; // value that will be used to modify the alpha.
						var c = GUI.color;
						c.a = r;
						GUI.color = c;  
						GUI.DrawTexture(rectIconoCaja,	texturaIconoCaja);
					
					}
					
					// Puts alpha back to 1 so the scroll and slots drawn next are not faded.
					var alfa = 1.0f; // value that will be used to modify the alpha.
					var c1 = GUI.color;
					c1.a = alfa;
					GUI.color = c1; 
					
					
				}
				
				
				GUI.skin = aspectoGUIPrivado;
				GUI.skin.label.fontSize = fontSizeCrono;
				// The scroll is drawn before the slot icons so they appear on top of it.
				GUI.DrawTexture(posPergamino, textPergamino);
				
				
				if (slot1Text != null)
					GUI.DrawTexture(r1, slot1Text);
				if (slot2Text != null)
					GUI.DrawTexture(r2, slot2Text);
				if (slot3Text != null)
					GUI.DrawTexture(r3, slot3Text);
				
				// This colour is set after the slots, so it tints only what comes later:
				// transition, clock, popup and stars.
				if(enTiempo || fin)
					GUI.color = Color.white;
				else
					GUI.color = Color.red;
				
				//ANIMACION
				GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x,referenciaTransicion.transform.position.y, ancho, alto), texturaTransicion);  
				
				//GUI CRONO
				if(mostrarTiempo)
					if(GUI.Button( new Rect(5, 5, 200, 100), informacion, "Label")){
						pulsadoTiempo = true;
					}
					
				//MENSAJE EMERGENTE
				GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x,referenciaMensajeEmergente.transform.position.y, tamEmergenteX, tamEmergenteY),  texturaMensajeEmergente,ScaleMode.ScaleToFit);
				
				//ESTRELLAS
				GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x,referenciaEstrellaTiempo.transform.position.y, tamestrella, tamestrella),  texturaEstrella,ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x,referenciaEstrellaCajas.transform.position.y, tamestrella, tamestrella),  texturaEstrella,ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x,referenciaEstrellaAbanico.transform.position.y, tamestrella, tamestrella),  texturaEstrella,ScaleMode.ScaleToFit);
				
				//BOTON SIGUIENTE
				if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX*14/16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY*12/16, tamSiguiente, tamSiguiente),  texturaSiguiente)){
					
					// Removes the object tagged "A1" before the next scene loads.
					referenciaNivel = GameObject.FindWithTag("A1");
					Debug.Log ("ELIMINAR " + referenciaNivel);
					Destroy(referenciaNivel);
					
					
					GameObject llaveVuelta;
					llaveVuelta = GameObject.FindWithTag("Llave");
					
					if(conseguidoTiempo)
						PlayerPrefs.SetInt(areaT, 1);
					
					if(conseguidoAbanico)
						PlayerPrefs.SetInt(areaA, 1);
					
					if(conseguidoCajas)
						PlayerPrefs.SetInt(areaC, 1);
					
					// Level and wall unlock flags are saved only if no key is left in the scene.
					if (llaveVuelta == null)
					{	
						PlayerPrefs.SetInt(nivel,1);
						PlayerPrefs.SetInt(muro,1);
					}
					
					// Only raises the stored "A2" progress and never lowers it.
					if(PlayerPrefs.GetInt("A2") <= nivelSuperado)
						PlayerPrefs.SetInt("A2", nivelSuperado);
					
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
	/// Hides the whole OnGUI drawing; other scripts can call it through the static flag.
	/// </summary>
	public static void desactivarPergamino(){
	
		desactivarEsto = true;
	
	}
	public static void activarPergamino(){
	
		desactivarEsto = false;
	
	}
	
	public void Update(){
	
		Debug.Log("desactivar pergamino " + desactivarEsto);
		Debug.Log("Habilitar boton fire " + habilitarBotonFire1);
		//CONTROL SI SE USO RESUCITAR EN EL FRACASO
		if (PlayerPrefs.GetInt("UsoResucitar", 1) == 1){
			PlayerPrefs.SetInt("UsoResucitar", 0);
		
			Instantiate(escudo, new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);
			galreroInvisible.active = true;
			
			
			if(slot1Cont == "null" ){	
				slot1Cont = "Ballesta";
				slot1Text = textBallesta;
			}
			else if ( slot2Cont == "null"){
				slot2Cont = "Ballesta";
				slot2Text = textBallesta;
			}
			else if (slot3Cont == "null"){
				slot3Cont = "Ballesta";
				slot3Text = textBallesta;
			}
		}
		
		//Profe
		
		if(seguirContando)
			tiempo = (int) Time.timeSinceLevelLoad;
		
		tiempoMin = tiempo/60;
		tiempoSeg = tiempo%60;
	
		if(tiempoSeg <= 9)
			informacion = tiempoMin + ":0" + tiempoSeg;
		else
			informacion = tiempoMin + ":" + tiempoSeg;
	
		if(tiempoMin < tiempoObjetivo)	
			enTiempo = true;
		else 
			enTiempo = false;
			
		Timer += Time.time;

		//AQUI ESTA EL CONTADOR DE TIEMPO DESDE QUE TERMINA
		if (Timer == 20)
		{
			Timer = 0;
			numPulsaciones = 0;
			
		}

		// && binds tighter than ||, so Escape always opens the pause. The "Start" button opens it
		// only while bloquearPause is true.
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Start") && bloquearPause)
		{
		
			if (startPulsado)
			{
				DuracionInvisible.contar = false;
				desactivarPergamino ();

				//desactivar boton start
				pausarA2L5.pauseHabilitado = true;
				startPulsado = false;
				Debug.Log("pauso el juego");
				
				// Enables the pausarA2L5 component on the object tagged "Pausa" and starts the
				// pause. It also hides this GUI and blocks skill use, so nothing is triggered
				// while paused.
				referenciaPausar = GameObject.FindWithTag("Pausa"); 

				objetoPausaA2L5.pulsado = true;
				
				pausarA2L5 pausa = (pausarA2L5) referenciaPausar.GetComponent("pausarA2L5");
				pausa.enabled = true;
				pausarA2L5.pausando();
				objetoPausaA2L5.mostrar = false;
				desactivarEsto = true;
				usarPoderes = false;
			}
			
		}
		
		// Same save-and-load sequence as the Next button in OnGUI. Fire2 is also the slot-3 button
		// below, so if both conditions hold in one frame, both actions run.
		if(Input.GetButtonDown("Fire2") && habilitarBotonFire1)
		{
										
			referenciaNivel = GameObject.FindWithTag("A1");
			Debug.Log ("ELIMINAR " + referenciaNivel);
			Destroy(referenciaNivel);
						
			GameObject llaveVuelta;
			llaveVuelta = GameObject.FindWithTag("Llave");
			
			if(conseguidoTiempo)
				PlayerPrefs.SetInt(areaT, 1);
			
			if(conseguidoAbanico)
				PlayerPrefs.SetInt(areaA, 1);
			
			if(conseguidoCajas)
				PlayerPrefs.SetInt(areaC, 1);
			
			if (llaveVuelta == null)
			{	
				PlayerPrefs.SetInt(nivel,1);
				PlayerPrefs.SetInt(muro,1);
			}
			
			if(PlayerPrefs.GetInt("A2") <= nivelSuperado)
				PlayerPrefs.SetInt("A2", nivelSuperado);
			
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

		//Profe
		
		if(pulsadoTiempo){
			pulsadoTiempo = false;
			numPulsaciones++;
		}
			
		// The check is for exactly 10, so the texture is set every frame while the count stays at
		// 10.
		if(numPulsaciones == 10)
			Arriba.renderer.material.SetTexture("_MainTex", GalreroNegro);
		
				
		//SISTEMA DE USO DE SKILLS
		if(usarPoderes){
			
			// Fire3 uses slot 1, Jump slot 2 and Fire2 slot 3, and each use empties its slot. An
			// empty slot passes "null", which UsarSkill ignores.
			if(Input.GetButtonDown("Fire3")){
				UsarSkill(slot1Cont);
				BorrarSkill(1);
			}
			
			if(Input.GetButtonDown("Jump")){
				UsarSkill(slot2Cont);
				BorrarSkill(2);
			}
			
			if(Input.GetButtonDown("Fire2")){
				UsarSkill(slot3Cont);
				BorrarSkill(3);
			}
		
			if (Input.touchCount > 0)
			{
				foreach (Touch touch in Input.touches)
				{
					Vector2 fingerPos = touch.position;
					// Touch positions start from the bottom-left and GUI rects from the top-left,
					// so y is flipped before testing r1 to r3.
					fingerPos.y = Screen.height - fingerPos.y;
					
					if (r1.Contains(fingerPos))
					{
						UsarSkill(slot1Cont);
						BorrarSkill(1);
					}
					
					if (r2.Contains(fingerPos))
					{
						UsarSkill(slot2Cont);
						BorrarSkill(2);
					}
					
					if (r3.Contains(fingerPos))
					{
					
						UsarSkill(slot3Cont);
						BorrarSkill(3);
					}
				}
			}
		
		}			
	}
	
	public void UsarSkill(string i){
		// Maps a slot name to its action. Any other string, including "null", does nothing.
		switch(i){
			
			case("Ballesta"):
				UsarBallesta();
				break;
			case ("ArsenalBallesta"):
				UsarArsenalBallesta();
				break;
			case("Cuchillo"):
				UsarCuchillo();
				break;
			case ("ArsenalCuchillo"):
				UsarArsenalCuchillo();
				break;
			case("Invisible"):
				UsarInvisible();
				break;
			case("Bomba"):
				UsarBomba();
				break;
			case ("ArsenalBomba"):
				UsarArsenalBomba();
				break;
			case("Escudo"):
				UsarEscudo();
				break;
			case("3Escudo"):
				Usar3Escudo();
				break;
			case ("Escudo5"):
				UsarEscudo5();
				break;
			case("Invisible5"):
				UsarInvisible5();
				break;
		}
	}
	
	public void ComprobarArsenal(){
		// Clears the "Arsenal" flag only when all three arsenal counts are 0. Awake then skips all
		// arsenal items.
		if (PlayerPrefs.GetInt("ArsenalBallesta") == 0 &&
		    PlayerPrefs.GetInt("ArsenalCuchillo") == 0 &&
		    PlayerPrefs.GetInt("ArsenalBomba") == 0 )
			PlayerPrefs.SetInt("Arsenal", 0);
			
	}

	
	/// <summary>
	/// Arsenal items are saved: each use lowers the saved count and adds one to "huecos".
	/// Box-rolled skills such as UsarBallesta change nothing in PlayerPrefs.
	/// </summary>
	public void UsarArsenalBallesta(){
		
		PlayerPrefs.SetInt("ArsenalBallesta", PlayerPrefs.GetInt("ArsenalBallesta") -1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") +1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		
		
		audio.PlayOneShot(sonido_ballesta);
		Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}
	
	public void UsarArsenalCuchillo(){
		PlayerPrefs.SetInt("ArsenalCuchillo", PlayerPrefs.GetInt("ArsenalCuchillo") -1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") +1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(espada);
		// The knife is spawned 1.8 units below the character.
		Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y-1.8f, transform.position.z), transform.rotation);
	}
	
	public void UsarArsenalBomba(){
		PlayerPrefs.SetInt("ArsenalBomba", PlayerPrefs.GetInt("ArsenalBomba") -1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") +1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		audio.PlayOneShot(bomba);
		// The bomb action spawns the prefab stored in the pergamino field.
		Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}
		
	/// <summary>
	/// Lowers the saved shield-pack count and raises "huecos", but does not touch the "Arsenal"
	/// flag.
	/// </summary>
	public void Usar3Escudo(){
		PlayerPrefs.SetInt("3Escudos", PlayerPrefs.GetInt("3Escudos") -1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") +1);
		
		audio.PlayOneShot(sonido_escudo);
		Instantiate(escudo, new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);
		
		Debug.Log("3Escudos " + PlayerPrefs.GetInt("3Escudos"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}
	
	public void UsarEscudo5(){
		PlayerPrefs.SetInt("Escudo5M", PlayerPrefs.GetInt("Escudo5M") -1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") +1);
		
		audio.PlayOneShot(sonido_escudo);
		// This shield is loaded by name from a Resources folder at use time rather than from a
		// field.
		Instantiate(Resources.Load("escudo5M", typeof(Transform)) as Transform, new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);

		Debug.Log("Escudo5M " + PlayerPrefs.GetInt("Escudo5M"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		
	}
	
	public void UsarInvisible5(){
		PlayerPrefs.SetInt("Invisible5M", PlayerPrefs.GetInt("Invisible5M") -1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") +1);
		
		audio.PlayOneShot(invisivilidad);
		// Activates the scene object assigned to invisible5.
		invisible5.SetActive(true);
		
		Debug.Log("Invisible5M " + PlayerPrefs.GetInt("Invisible5M"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}
	
	public void UsarBallesta(){
		audio.PlayOneShot(sonido_ballesta);
		Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}
	public void UsarCuchillo(){
		audio.PlayOneShot(espada);
		Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y-1.8f, transform.position.z), transform.rotation);
	}
	public void UsarInvisible(){
		audio.PlayOneShot(invisivilidad);
		galreroInvisible.SetActive(true);
	}
	public void UsarBomba(){
		audio.PlayOneShot(bomba);
		Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}
	public void UsarEscudo(){
		audio.PlayOneShot(sonido_escudo);
		Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}
	
	/// <summary>
	/// Resets a slot to the "null" marker and a null texture. Indices other than 1 to 3 are
	/// ignored.
	/// </summary>
	public void BorrarSkill(int i){
		switch(i){
			case (1):
				slot1Cont = "null";
				slot1Text = null;
				break;
			case (2):
				slot2Cont = "null";
				slot2Text = null;
				break;
			case (3):
				slot3Cont = "null";
				slot3Text = null;
				break;
		}
		
	}
	
	public void fEmergente(string tipo){
		
		// Only "fin" changes state. Any value still slides the popup down and turns off skills
		// below.
		switch(tipo)
		{
		case "fin":
			seguirContando = false;
			
			fin = true;
			texturaMensajeEmergente = GUIbien;
			
			// Clears the scroll and skill textures and empties all slots, so no slot icon is drawn
			// after the finish.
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
			
			
			//Estrellas
			
			if(enTiempo){
				// Raising the target to 999 keeps enTiempo true on later Update calls, so the
				// finished clock stays white.
				tiempoObjetivo = 999;
				
				//MOVIMIENTO
				iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", finalEstrellas, "delay", 1, "speed", 3000));
				conseguidoTiempo = true;
			}
			
			// The fan star is earned only if no "Abanico" object remains, and the box star only if
			// no "Caja" object remains. The stars rise one after another with delays of 1, 1.5 and
			// 2 seconds.
			GameObject llave = GameObject.FindWithTag("Abanico");
			
			//MOVIMIENTO
			if (llave == null){
				iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", finalEstrellas, "delay", 1.5f, "speed", 3000));
				conseguidoAbanico = true;
			}
			
			GameObject caja = GameObject.FindWithTag("Caja");
			
			if (caja == null){
				//MOVIMIENTO
				iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", finalEstrellas, "delay", 2, "speed", 3000));
				conseguidoCajas = true;
			}
			break;

		}
		
		//MOVIMIENTO
		iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", 0.1f, "speed", 3000));
		
		// Also stops the slot buttons and touches from using skills after the popup appears.
		usarPoderes =false;
	
	}

}
