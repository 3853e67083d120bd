/*
 * Runs the player object for one level. At load it fills three skill slots from saved PlayerPrefs
 * counts and lays out a scroll, collectible icons, a timer and an end panel sized to the screen.
 * Each frame it reacts to triggers, input and the clock. Picking up keys, fans and crates lowers
 * per-level counters, and crates may put a skill into the first empty slot. Using a slot, by
 * button or by a touch inside r1–r3, passes the slot's string to UsarSkill and then clears the
 * slot with BorrarSkill. Reaching the exit with no key left adds the coins, runs the coin counter
 * and calls fEmergente, which stops the clock and slides in the panel and earned stars; leaving
 * then saves progress and loads the area scene.
 */
using UnityEngine;
using System.Collections;

//[System.Serializable] indica al editor que serializa la clase correspondiente
[System.Serializable]

// indica las dependencias de este script con otros
// indicates that this script depends on others
[RequireComponent (typeof(AudioSource))]
public class PersonajeA2L3 : MonoBehaviour 
{
	/// <summary>
	/// Public and static, so it is one value for the whole game rather than one per instance; OnGUI
	/// draws the timer as a tappable label only while it is true.
	/// </summary>
	[System.NonSerialized]
	public static bool mostrarTiempo=true;
	
	//indica si las habilidades estan disponibles para usar
	// indicates whether the skills can be used or not
	[System.NonSerialized]
	public static bool usarPoderes=true;

	/// <summary>
	/// Update opens the pause only while this is true and sets it false when it does, so further
	/// presses do nothing until it is set true again.
	/// </summary>
	[System.NonSerialized]
	public static bool startPulsado=true;

	//a 1 escena
	public int area =1;
	/// <summary>
	/// PlayerPrefs keys for the time, fan and crate goals; each is set to 1 when the level is left
	/// with that goal met.
	/// </summary>
	public string areaT="a1l1t";
	public string areaA="a1l1a";
	public string areaC="a1l1c";

	/// <summary>
	/// Prefab spawned 0.5 units above any broken crate, using that crate's rotation.
	/// </summary>
	public Rigidbody CajaRota;

	//guimanager
	public GUISkin aspectoGUI;
	/// <summary>
	/// Its pixel width and height set the scroll's size and the slot rectangles computed in Awake.
	/// </summary>
	public Texture textPergamino;
	
	//skillTextures
	public Texture textBallesta;
	public Texture textCuchillo;
	public Texture textInvisible;
	public Texture textBomba;
	public Texture textEscudo;

	//prefabs
	public Rigidbody ballesta;
	/// <summary>
	/// Spawned prefabs: ballesta, cuchillo and escudo by their skills, and pergamino by both bomb
	/// skills.
	/// </summary>
	public Rigidbody cuchillo;
	public Rigidbody pergamino;
	public Rigidbody escudo;
	public Rigidbody invisible;

	//transparencia
	public GameObject referenciaTransicion;
	public Texture texturaTransicion;
	
	/// <summary>
	/// Screen rectangles of the three slots, used both to draw each slot's texture and to hit-test
	/// touches in Update.
	/// </summary>
	private Rect r1;
	private Rect r2;
	private Rect r3;
	
	/// <summary>
	/// Set on reaching the exit to the first object tagged Llave; a null result means every key is
	/// gone.
	/// </summary>
	private GameObject llave;

	/// <summary>
	/// Name of the skill a crate last granted, copied into the first empty slot.
	/// </summary>
	private string skill= string.Empty;
	
	//Almacenan los objetos que se tienen en cada casilla
	// contain the objects in each slot
	private string slot1Cont= "null";
	/// <summary>
	/// Texture drawn in r1, kept in step with slot1Cont: every fill sets both and BorrarSkill
	/// clears both. An empty slot holds the string "null", not a null reference. Every fill routine
	/// tries slot 1, then 2, then 3, so an item that arrives while all three are full is dropped.
	/// </summary>
	private Texture2D slot1Text;
	
	private string slot2Cont= "null";
	private Texture2D slot2Text;
	
	private string slot3Cont= "null";
	private Texture2D slot3Text;

	/// <summary>
	/// Limit in whole minutes for the time star: the level counts as on time while the elapsed
	/// minutes are below this. With 3, 2:59 is on time and 3:00 is not.
	/// </summary>
	public int tiempoObjetivo= 3;
	public GUISkin aspecto;
	
	//tiempo
	private int tiempo;
	/// <summary>
	/// Both are derived from tiempo in Update; informacion holds the "m:ss" text shown in the timer
	/// label.
	/// </summary>
	private int tiempoSeg;
	private int tiempoMin;
	private string informacion;

	//emergentes
	public GameObject referenciaEstrellaAbanico;
	/// <summary>
	/// These objects are used only as movable positions: Start places them off screen, iTween
	/// slides their y, and OnGUI reads transform x and y as GUI pixel coordinates.
	/// </summary>
	public GameObject referenciaEstrellaTiempo;
	public GameObject referenciaEstrellaCajas;

	/// <summary>
	/// Position of the end panel; its x and y also anchor the next button.
	/// </summary>
	public GameObject referenciaMensajeEmergente;
	public Texture GUIbien;
	public Texture GUIfracaso;

	/// <summary>
	/// Recomputed every frame from the timer; when false and the level is not finished, OnGUI tints
	/// the GUI red.
	/// </summary>
	private bool enTiempo = true;
	/// <summary>
	/// Set by fEmergente for each goal met, and written to areaT, areaA and areaC when the level is
	/// left.
	/// </summary>
	private bool conseguidoTiempo;
	private bool conseguidoAbanico;
	private bool conseguidoCajas;

	/// <summary>
	/// Stays null until fEmergente sets it to GUIbien.
	/// </summary>
	private Texture texturaMensajeEmergente;

	public Texture texturaEstrella;
	public Texture texturaSiguiente;

	/// <summary>
	/// Set by fEmergente; keeps the GUI tint white after the level ends, whatever the time.
	/// </summary>
	private bool fin;

	//sonidos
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

	//carteles de seguir escena
	public Camera camara;
	/// <summary>
	/// Re-parented to the camera when this object leaves a platform trigger.
	/// </summary>
	public GameObject pj;

	//carteles de seguir escena
	public Texture textRojo;

	//referencia pergamino y recuperar fondo transparente
	private Rect posPergamino;
	//controlar si el pergamino esta desactivado o no
	private static bool desactivarEsto = false;

	//redondar circulos y otros
	private float ancho;
	/// <summary>
	/// Screen width and height in pixels, captured once in Awake; all layout below is derived from
	/// them.
	/// </summary>
	private float alto;
	
	/// <summary>
	/// The end panel is drawn at 14/16 of the screen size on each axis.
	/// </summary>
	private float tamEmergenteX;
	private float tamEmergenteY;

	/// <summary>
	/// Holds a boxed float, alto/16, used only as the target y handed to iTween for the panel.
	/// </summary>
	private object finalEmergente;
	private float tamSiguiente;
	
	/// <summary>
	/// Star size in pixels; finalEstrellas is the y the earned stars slide to.
	/// </summary>
	private float tamestrella;
	private float finalEstrellas;

	private Rect rectCrono;
	/// <summary>
	/// Applied to the skin's label font size on every OnGUI call, which sets the timer's text size.
	/// </summary>
	private int fontSizeCrono;

	/// <summary>
	/// Counts taken from tagged objects in BuscarElementos and lowered on each pickup; the key and
	/// fan icons stay faded while their count is above zero.
	/// </summary>
	private int llavesNivel = 0;
	private int cajasNivel = 0;
	private int abanicosNivel = 0;
	
	/// <summary>
	/// Tagged objects found once at load; only their lengths are used.
	/// </summary>
	private GameObject[] todasLasLlaves;
	private GameObject[] todasLasAbanicos;
	private GameObject[] todasLasCajas;

	//controlar si el mensaje esta activado o no
	//carteles de seguir escena
	[System.NonSerialized]
	public static bool controlDialogo = true;

	/// <summary>
	/// Empty object created only so its transform can hold the origin of the icon row.
	/// </summary>
	private GameObject refIconoLlave;
	private float tamIcono;
	private Rect rectIconoLlave;
	private Rect rectIconoAbanico;
	private Rect rectIconoCaja;
	
	private GameObject referenciaNivel;

	public Texture texturaIconoLlave;
	public Texture texturaIconoAbanico;
	public Texture texturaIconoCaja;
	
	/// <summary>
	/// Taps on the timer label; Update resets it when Timer reaches 20 and swaps the Arriba texture
	/// when it reaches 10.
	/// </summary>
	private int numPulsaciones = 0;
	
	private bool pulsadoTiempo = false;
	private float Timer = 0;

	public Texture GalreroNegro;
	public GameObject Arriba;
	
	private GameObject personaje;

	private GameObject referenciaPausar;
	public GameObject galreroInvisible;

	/// <summary>
	/// PlayerPrefs keys set to 1 when the level is left with no key remaining.
	/// </summary>
	public string nivel = "a2l1";
	public  string muro = "Ma2l3"; // varible para mostrar el muro del nivel si lo hemos superado

	/// <summary>
	/// Position holders for the coin and its number, slid up from below the screen by
	/// contadorUnaCifra.
	/// </summary>
	public GameObject referenciaMoneda;
	public GameObject referenciaInfoMoneda;
	public Texture texturaMoneda;
	private float tamMoneda;
	private float finalMoneda;
	private float finalInfoMoneda;

	/// <summary>
	/// Text of the coin label: a random five-digit number while counting, then the saved total
	/// padded to five digits.
	/// </summary>
	private string infoMonedas;
	private int auxMoneda;
	/// <summary>
	/// Cleared by fEmergente so that the timer freezes at the moment of the exit.
	/// </summary>
	private bool seguirContando = true;

	/// <summary>
	/// Separate source for the coin-count sound, so it does not cut the victory clip on this
	/// object's AudioSource.
	/// </summary>
	public AudioSource sourceCajas;
	private bool sonar;
	public AudioClip contadorMonedas;
	
	private GUISkin aspectoGUIPrivado;

	public GameObject invisible5;

	private int auxHuecos;
	private GameObject presentacionNiveles;
	/// <summary>
	/// Lets Fire2 leave the level; set only by fEmergente.
	/// </summary>
	private bool habilitarBotonFire1;
	public Texture textEscudo5;
	public Texture textInvisible5;
	private int misMonedas;
	/// <summary>
	/// Digits of the new coin total worked out at the exit; its length chooses the zero padding in
	/// Update.
	/// </summary>
	private string cadena;
	private int cifras;
	/// <summary>
	/// Progress value stored under "A2" when the level is left, if it is not lower than the stored
	/// one.
	/// </summary>
	public int nivelSuperado;
	/// <summary>
	/// contadorUnDigito drives the rolling random number; score switches the label to the padded
	/// real total.
	/// </summary>
	private bool contadorUnDigito;
	private bool score;
		
	/// <summary>
	/// Fills the slots from saved counts in a fixed order: 3Escudos, Escudo5M, Invisible5M, then
	/// the arsenal items. Earlier kinds take the lower slots, and anything past slot 3 is not
	/// placed. It then stores the number of free slots in "huecos", works out the slot and scroll
	/// rectangles for the screen size, and last counts the collectibles.
	/// </summary>
	public virtual void Awake()
	{
		// Static fields keep their value across scene loads, so skill use is switched back on at
		// every load.
		usarPoderes = true;
		
		Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
		Debug.Log("Resucitar " + PlayerPrefs.GetInt("Resucitar"));

		//Escudo
		int count_3 = PlayerPrefs.GetInt("3Escudos");
		// A count of 1 places one shield. Counts of 2 and 3 loop that many times, each pass taking
		// the next empty slot. Any other count places nothing. Example: 3Escudos = 2 with all
		// slots empty fills slots 1 and 2.
		if(count_3 == 1){ 

			if(slot1Cont=="null")
			{
				slot1Cont = "3Escudo";
				slot1Text = (Texture2D)textEscudo;
			}
			else if(slot2Cont=="null")
			{
				slot2Cont = "3Escudo";
				slot2Text = (Texture2D)textEscudo;
			}
			else if(slot3Cont=="null")
			{
				slot3Cont = "3Escudo";
				slot3Text = (Texture2D)textEscudo;
			}

		} else if(count_3 == 2){

			for (int i = 0; i < PlayerPrefs.GetInt("3Escudos"); i++) {
				if(slot1Cont=="null")
				{
					slot1Cont = "3Escudo";
					slot1Text = (Texture2D)textEscudo;
				}
				else if(slot2Cont=="null")
				{
					slot2Cont = "3Escudo";
					slot2Text = (Texture2D)textEscudo;
				}
				else if(slot3Cont=="null")
				{
					slot3Cont = "3Escudo";
					slot3Text = (Texture2D)textEscudo;
				}
			}
		} else if(count_3 == 3){

			for (int i = 0; i < PlayerPrefs.GetInt("3Escudos"); i++) {
				if(slot1Cont=="null")
				{
					slot1Cont = "3Escudo";
					slot1Text = (Texture2D)textEscudo;
				}
				else if(slot2Cont=="null")
				{
					slot2Cont = "3Escudo";
					slot2Text = (Texture2D)textEscudo;
				}
				else if(slot3Cont=="null")
				{
					slot3Cont = "3Escudo";
					slot3Text = (Texture2D)textEscudo;
				}
			}
		}

		//Escudo 5M
		int count_4 = PlayerPrefs.GetInt("Escudo5M");
		// Same rule for Escudo5M; these go only into slots the shields left empty.
		if(count_4 == 1){ 

			if(slot1Cont=="null")
			{
				slot1Cont = "Escudo5";
				slot1Text = (Texture2D)textEscudo5;
			}
			else if(slot2Cont=="null")
			{
				slot2Cont = "Escudo5";
				slot2Text = (Texture2D)textEscudo5;
			}
			else if(slot3Cont=="null")
			{
				slot3Cont = "Escudo5";
				slot3Text = (Texture2D)textEscudo5;
			}
			
		} else if(count_4 == 2){
			
			for (int i = 0; i < PlayerPrefs.GetInt("Escudo5M"); i++) {
				if(slot1Cont=="null")
				{
					slot1Cont = "Escudo5";
					slot1Text = (Texture2D)textEscudo5;
				}
				else if(slot2Cont=="null")
				{
					slot2Cont = "Escudo5";
					slot2Text = (Texture2D)textEscudo5;
				}
				else if(slot3Cont=="null")
				{
					slot3Cont = "Escudo5";
					slot3Text = (Texture2D)textEscudo5;
				}
			}
		} else if(count_4 == 3){
			
			for (int i = 0; i < PlayerPrefs.GetInt("Escudo5M"); i++) {
				if(slot1Cont=="null")
				{
					slot1Cont = "Escudo5";
					slot1Text = (Texture2D)textEscudo5;
				}
				else if(slot2Cont=="null")
				{
					slot2Cont = "Escudo5";
					slot2Text = (Texture2D)textEscudo5;
				}
				else if(slot3Cont=="null")
				{
					slot3Cont = "Escudo5";
					slot3Text = (Texture2D)textEscudo5;
				}
			}
		}

		//Invisible
		int count_5 = PlayerPrefs.GetInt("Invisible5M");
		// Same rule for Invisible5M, placed after both shield kinds.
		if(count_5 == 1){ 
			
			if(slot1Cont=="null")
			{
				slot1Cont = "Invisible5";
				slot1Text = (Texture2D)textInvisible5;
			}
			else if(slot2Cont=="null")
			{
				slot2Cont = "Invisible5";
				slot2Text = (Texture2D)textInvisible5;
			}
			else if(slot3Cont=="null")
			{
				slot3Cont = "Invisible5";
				slot3Text = (Texture2D)textInvisible5;
			}
			
		} else if(count_5 == 2){
			
			for (int i = 0; i < PlayerPrefs.GetInt("Invisible5M"); i++) {
				if(slot1Cont=="null")
				{
					slot1Cont = "Invisible5";
					slot1Text = (Texture2D)textInvisible5;
				}
				else if(slot2Cont=="null")
				{
					slot2Cont = "Invisible5";
					slot2Text = (Texture2D)textInvisible5;
				}
				else if(slot3Cont=="null")
				{
					slot3Cont = "Invisible5";
					slot3Text = (Texture2D)textInvisible5;
				}
			}
		} else if(count_5 == 3){
			
			for (int i = 0; i < PlayerPrefs.GetInt("Invisible5M"); i++) {
				if(slot1Cont=="null")
				{
					slot1Cont = "Invisible5";
					slot1Text = (Texture2D)textInvisible5;
				}
				else if(slot2Cont=="null")
				{
					slot2Cont = "Invisible5";
					slot2Text = (Texture2D)textInvisible5;
				}
				else if(slot3Cont=="null")
				{
					slot3Cont = "Invisible5";
					slot3Text = (Texture2D)textInvisible5;
				}
			}
		}


		//Arsenal
		if(PlayerPrefs.GetInt("Arsenal") == 1){
			// Each arsenal item takes at most one slot, and only when the Arsenal flag and its own
			// count are both exactly 1.
			if(PlayerPrefs.GetInt("ArsenalBallesta") == 1){
				if(slot1Cont=="null")
				{
					slot1Cont = "ArsenalBallesta";
					slot1Text = (Texture2D)textBallesta;
				}
				else if(slot2Cont=="null")
				{
					slot2Cont = "ArsenalBallesta";
					slot2Text = (Texture2D)textBallesta;
				}
				else if(slot3Cont=="null")
				{
					slot3Cont = "ArsenalBallesta";
					slot3Text = (Texture2D)textBallesta;
				}
			} 

			if(PlayerPrefs.GetInt("ArsenalCuchillo") == 1){
				if(slot1Cont=="null")
				{
					slot1Cont = "ArsenalCuchillo";
					slot1Text = (Texture2D)textCuchillo;
				}
				else if(slot2Cont=="null")
				{
					slot2Cont = "ArsenalCuchillo";
					slot2Text = (Texture2D)textCuchillo;
				}
				else if(slot3Cont=="null")
				{
					slot3Cont = "ArsenalCuchillo";
					slot3Text = (Texture2D)textCuchillo;
				}
			} 

			if(PlayerPrefs.GetInt("ArsenalBomba") == 1){
				if(slot1Cont=="null")
				{
					slot1Cont = "ArsenalBomba";
					slot1Text = (Texture2D)textBomba;
				}
				else if(slot2Cont=="null")
				{
					slot2Cont = "ArsenalBomba";
					slot2Text = (Texture2D)textBomba;
				}
				else if(slot3Cont=="null")
				{
					slot3Cont = "ArsenalBomba";
					slot3Text = (Texture2D)textBomba;
				}
			} 
		}
		
		//Control del Utimo slot
		if(slot1Cont!="null" && slot2Cont !="null" && slot3Cont !="null")
		{
			// "huecos" records the free slots. Since slots are filled in order, the free ones are
			// always the last ones: all full gives 0, only slot 3 free gives 1, slot 1 taken and
			// slot 2 free gives 2, and slot 1 free gives 3.
			PlayerPrefs.SetInt("huecos", 0);
		}

		if(slot1Cont!="null" && slot2Cont!="null" && slot3Cont=="null")
		{
			PlayerPrefs.SetInt("huecos", 1);
		}

		if (slot1Cont !="null" && slot2Cont =="null") {
			PlayerPrefs.SetInt("huecos", 2);
		}

		if(slot1Cont=="null")
		{
			PlayerPrefs.SetInt("huecos", 3);
		}
		
		Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
		
		// Clears the suena flag on the refMuerte component of this object at each load.
		refMuerte refMuerte = (refMuerte)GetComponent("refMuerte");
		refMuerte.suena = false;

		pulsadoTiempo = false;
		numPulsaciones=0;
		
		//tratamiento del cartel de seguir escena
		controlDialogo = true;

		//controlar el pergamino
		aspectoGUIPrivado = aspectoGUI;
		
		ancho = Screen.width;
		alto = Screen.height;

		float altoPergamino;
		float anchoPergamino;
		
		float factorX;
		float factorY;
		
		float anchoPoder; 
		float altoPoderes;

		float tamEmergente;

		// The scroll texture's own size, in pixels, is the base for all slot positions below.
		altoPergamino = textPergamino.height;
		anchoPergamino = textPergamino.width;

		factorX = ancho / anchoPergamino;
		factorY = alto / altoPergamino;

		// A slot icon is 80% of the crossbow texture's size.
		anchoPoder = textBallesta.width * 0.8f;
		altoPoderes = textBallesta.height * 0.8f;
		

		//Rectángulos de los poderes adquiridos
		//rectangle of the slots containing the skills
		float tam1;
		// Default layout. Slot x is ancho − (anchoPergamino − anchoPoder·tam1). For example, with
		// ancho 1024, a scroll 256 wide and a crossbow 160 wide, anchoPoder is 128 and x = 1024 −
		// (256 − 74.67) ≈ 842.7. The three slots start near the top, at alto/3 and at 2·alto/3.
		tam1 = 0.5833333f;//ipad
		
		r1 = new Rect(ancho - (anchoPergamino - anchoPoder * tam1) , 0 + altoPoderes * 67 / 120, anchoPoder, altoPoderes);
		r2 = new Rect(ancho - (anchoPergamino - anchoPoder * tam1), alto / 3 + altoPoderes * 27 / 120, anchoPoder, altoPoderes);
		r3 = new Rect(ancho - (anchoPergamino - anchoPoder * tam1), alto * 2 / 3 - altoPoderes * 13 / 120, anchoPoder, altoPoderes);


		//con esto consigo ajustar la variable con la anchura del pergamino para obtener la posición en el
		//eje x deseado para cada report area
		//we get the for each resolution the posX of each variable reporting the slot status
		float variable50p;
		variable50p = 0.5f;
		
		float variable125p;
		variable125p = 1.25f;
		
		//ipad 2 tiene 1024
		//iphone 1334
		float posX50p = ancho - variable50p * anchoPergamino;
		float posX192p = (ancho - anchoPergamino);
		float posX125p = ancho - variable125p * anchoPergamino;
		
		posPergamino = new Rect(posX192p, 0, anchoPergamino, alto);

		//posicion inicial de los iconos , y la final para cuando carga el mensaje
		//we get the PosX for each resolution, and the final position for each icon when the emergence message is shown
		float finalInfoMoneda;

		float tam2;

		//iPad 2, iPad Mini, iPhone 4 y 4S
		tamestrella = texturaEstrella.width;
		tamSiguiente= texturaSiguiente.width;

		tamMoneda = texturaMoneda.width;//128
		tamMoneda = tamMoneda * 0.05f;
		
		// Defaults, then independent size checks run in order, so a later match overrides an
		// earlier one. Example: ancho 1600 and alto 900 first set tamMoneda to 0.2 of the coin
		// width, then the alto > 800 block sets it back to 0.05.
		rectCrono = new Rect(5, 5, 150, 85);
		fontSizeCrono = 60;
		
		//iPhone4 y 4S
		if(ancho < 900 ){

			tamMoneda = texturaMoneda.width*0.05f;

			rectCrono = new Rect(5, 5, 95, 55);
			fontSizeCrono = 40;
			Debug.Log("IPHONE 4 Y 4S");
		}
		
		//iPhone 5, iPhone 4 y 4S, (Samsung Galaxy S3)
		if(ancho > 1500 ){
			
			tamMoneda = texturaMoneda.width*0.2f;

			rectCrono = new Rect(5, 5, 200, 105);
			fontSizeCrono = 80;
			Debug.Log("1500");
		}
		
		//iPhone 4 y 4S
		if(alto <584)
		{
			// Short screens draw the scroll at half width. Slot x becomes ancho − (anchoPergamino
			// − anchoPoder·0.5)·0.5, and each slot is 1.16·0.5 = 0.58 of anchoPoder in size.
			tamestrella = texturaEstrella.width * 0.75f;
			tamSiguiente = texturaSiguiente.width * 0.75f;

			tamMoneda = texturaMoneda.width*0.05f;

			tam2 = 1.16f;
			tam1 = 0.5f;
			
			posPergamino = new Rect(posX50p, 0, variable50p * anchoPergamino, alto);
			
			r1 = new Rect(ancho - (anchoPergamino - anchoPoder * tam1) * variable50p, 0 + altoPoderes * 45 / 120, tam2 * variable50p * anchoPoder, tam2 * variable50p * altoPoderes);
			r2 = new Rect(ancho - (anchoPergamino - anchoPoder * tam1) * variable50p, alto / 3 + altoPoderes * 22.5f / 120, tam2 * variable50p * anchoPoder, tam2 * variable50p * altoPoderes);
			r3 = new Rect(ancho - (anchoPergamino - anchoPoder * tam1)* variable50p, alto * 2 / 3 - altoPoderes * 0 / 120, tam2 * variable50p * anchoPoder, tam2 * variable50p * altoPoderes);

			Debug.Log("-- < 584 ---- alto=" + alto + " altoPoder= " + altoPoderes + "------" + tam1);
		}
		
		// Tall screens draw the scroll at 1.25 times its width, with each slot 1.25 times
		// anchoPoder. This block and the alto < 584 one cannot both apply, so at most one of them
		// replaces r1–r3.
		if(alto>800)
		{
			tamMoneda = texturaMoneda.width*0.05f;
			
			tamestrella = texturaEstrella.width * 1.5f;
			tamSiguiente = texturaSiguiente.width * 1.5f;

			tam2 = 1f;
			
			posPergamino = new Rect(posX125p, 0, variable125p * anchoPergamino, alto);
			
			r1 = new Rect(ancho - (anchoPergamino - (variable125p-1) * anchoPoder), 0 + altoPoderes * 90 / 120, tam2 * variable125p * anchoPoder, tam2 * variable125p * altoPoderes);
			r2 = new Rect(ancho - (anchoPergamino - (variable125p-1) * anchoPoder) , alto / 3 + altoPoderes * 40 / 120,tam2 * variable125p * anchoPoder, tam2 * variable125p * altoPoderes);
			r3 = new Rect(ancho - (anchoPergamino - (variable125p-1) * anchoPoder), alto * 2 / 3 - altoPoderes * 10 / 120, tam2 * variable125p * anchoPoder, tam2 * variable125p * altoPoderes);

			Debug.Log("-- > 800 ---- alto=" + alto + " altoPoder= " + altoPoderes + "------" + tam1);
		}
		
		// Must come after ancho and alto are set, because the icon row is sized from them.
		BuscarElementos();
	}
	/// <summary>
	/// Places the collectible icon row and counts the collectibles. Icons are squares ancho/16
	/// wide, side by side from (ancho/8, alto/64); heights of 768 or 640 shift the row to (ancho/8
	/// + ancho/32, alto/32). Example: 1024×768 gives size 64, with the key icon at x 160, y 24, the
	/// fan at 224 and the crate at 288.
	/// </summary>
	public virtual void BuscarElementos ()
	{
		//collectibles
		refIconoLlave = new GameObject();
		tamIcono = ancho / 16;

		Vector3 posIcono;

		float posX1 = ancho/8;
		posIcono = refIconoLlave.transform.position;
		posIcono.x = posX1;
		refIconoLlave.transform.position = posIcono;
		
		float posY1 = alto/64;
		posIcono = refIconoLlave.transform.position;
		posIcono.y = posY1;
		refIconoLlave.transform.position = posIcono;
		
		if(alto == 768 || alto == 640) {
			
			float posX1bis = ancho /8 + ancho /32;
			posIcono = refIconoLlave.transform.position;
			posIcono.x = posX1bis;
			refIconoLlave.transform.position = posIcono;
			
			float posY1bis = alto/32;
			posIcono = refIconoLlave.transform.position;
			posIcono.y = posY1bis;
			refIconoLlave.transform.position = posIcono;
		}
		
		rectIconoLlave = new Rect(refIconoLlave.transform.position.x, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoAbanico = new Rect(refIconoLlave.transform.position.x + tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoCaja = new Rect(refIconoLlave.transform.position.x + 2 * tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		
		llavesNivel= 0;
		abanicosNivel = 0;
		cajasNivel = 0;
		
		// FindGameObjectsWithTag returns only active objects, so the counts cover what is active
		// at load.
		todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
		todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
		todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");
		
		llavesNivel = todasLasLlaves.Length;
		Debug.Log("Numero de llaves= " + llavesNivel);
		
		abanicosNivel = todasLasAbanicos.Length;
		
		cajasNivel = todasLasCajas.Length;
		
		Debug.Log("Hay "+ llavesNivel + " Llaves en este nivel");
	}
	
	
	
	/// <summary>
	/// Puts the transition overlay, end panel, stars and coin display off screen, and works out the
	/// y each one slides to later.
	/// </summary>
	public virtual void Start () 
	{
		// Float arithmetic on alto: at 768 this gives 640 and 610.9, before the 768 case below
		// replaces them.
		finalMoneda = alto * 70/84;
		finalInfoMoneda = alto * 70 / 88;

		//controlar el pergamino
		desactivarEsto = false;
		
		//situacion inicial y tamaños para las emergentes
		Vector3 posicion;

		// The overlay starts one full screen width to the left, out of view.
		float xAnterior = - ancho;
		posicion = referenciaTransicion.transform.position;
		posicion.x = xAnterior;
		referenciaTransicion.transform.position = posicion;
		
		posicion = referenciaTransicion.transform.position;
		posicion.y = 0;
		referenciaTransicion.transform.position = posicion;

		//ipad 2
		float anchoEmergente1 = ancho/16;
		// The panel sits at x = ancho/16 and starts one screen height above the top; sliding it to
		// alto/16 leaves a margin of 1/16 on every side of its 14/16 size.
		posicion = referenciaMensajeEmergente.transform.position;
		posicion.x = anchoEmergente1;
		referenciaMensajeEmergente.transform.position = posicion;
		
		float altoEmergente1 = -alto;
		posicion = referenciaMensajeEmergente.transform.position;
		posicion.y = altoEmergente1;
		referenciaMensajeEmergente.transform.position = posicion;

		finalEmergente = alto/16;

		//ipad 2
		tamEmergenteX = ancho * 14/16;
		
		tamEmergenteY = alto * 14/16;
		
		// Stars sit at 45/128, 70/128 and 95/128 of the panel width from its left edge, starting
		// just below the screen. With ancho 1024 the panel is 896 wide at x 64, so the stars are
		// at about 379, 554 and 729.
		float posBallestaX = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*45/128;
		posicion = referenciaEstrellaTiempo.transform.position;
		posicion.x = posBallestaX;
		referenciaEstrellaTiempo.transform.position = posicion;
		
		float posBallestayCartel = alto;
		posicion = referenciaEstrellaTiempo.transform.position;
		posicion.y = posBallestayCartel;
		referenciaEstrellaTiempo.transform.position = posicion;

		finalEstrellas =  alto* 70/128;

		float posCuchilloX =  referenciaMensajeEmergente.transform.position.x+ tamEmergenteX*70/128;
		posicion = referenciaEstrellaAbanico.transform.position;
		posicion.x = posCuchilloX;
		referenciaEstrellaAbanico.transform.position = posicion;
		
		float posCuchilloyCartel = alto;
		posicion = referenciaEstrellaAbanico.transform.position;
		posicion.y = posCuchilloyCartel;
		referenciaEstrellaAbanico.transform.position = posicion;
		
		float posInvisibleX = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*95/128;
		posicion = referenciaEstrellaCajas.transform.position;
		posicion.x = posInvisibleX;
		referenciaEstrellaCajas.transform.position = posicion;
		
		float posInvisibleyCartel = alto;
		posicion = referenciaEstrellaCajas.transform.position;
		posicion.y = posInvisibleyCartel;
		referenciaEstrellaCajas.transform.position = posicion;

		//moneda
		float posMonedaX = referenciaMoneda.transform.position.x+ tamEmergenteX*45/117;
		posicion = referenciaMoneda.transform.position;
		posicion.x = posMonedaX;
		referenciaMoneda.transform.position = posicion;
		
		float posMonedaY = -alto;
		posicion = referenciaMoneda.transform.position;
		posicion.y = posMonedaY;
		referenciaMoneda.transform.position = posicion;
		
		// The number label sits a few pixels right of the coin: 896·45/4096 ≈ 9.8 at a width of
		// 1024.
		float posInfoMonedaX = referenciaMoneda.transform.position.x+ tamEmergenteX*45/4096;
		posicion = referenciaInfoMoneda.transform.position;
		posicion.x = posInfoMonedaX;
		referenciaInfoMoneda.transform.position = posicion;
		
		float posInfoMonedaY = -alto;
		posicion = referenciaInfoMoneda.transform.position;
		posicion.y = posInfoMonedaY;
		referenciaInfoMoneda.transform.position = posicion;

		// Wide screens use a larger coin and move the label further right; this replaces the
		// tamMoneda value from Awake.
		if(ancho>1500 ){
			
			tamMoneda = texturaMoneda.width*0.1f;

			float posInfoMonedaX2 = referenciaMoneda.transform.position.x+ tamEmergenteX*45/1000;
			posicion = referenciaInfoMoneda.transform.position;
			posicion.x = posInfoMonedaX2;
			referenciaInfoMoneda.transform.position = posicion;

			finalInfoMoneda = alto * 70/87;

		}

		// Fixed heights and a width of 960 override the final y values; the width check runs last,
		// so it wins when both match.
		if(alto == 768){
			finalMoneda = alto * 70 / 92;
			finalInfoMoneda = alto * 70 / 97;
		}

		if(alto == 480){
			finalInfoMoneda = alto * 70 / 93;
		}


		//ipad
		if(ancho== 960){
			finalMoneda = alto*70/88;

			finalInfoMoneda = alto * 70 / 95;
			
		}
		// fin de la definicion de valores
	}

	/// <summary>
	/// Each tag is tested in its own if statement, so one contact runs every branch whose tag
	/// matches.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit) 
	{
		//control de mensaje que sale en el primer nivel
		//control the display of the message in the first level
		if(hit.gameObject.tag=="dialogo" || hit.gameObject.tag=="Salida")
		{
			// Hides the collectible icons while inside a dialog or exit trigger; OnTriggerExit
			// shows them again.
			controlDialogo=false;
		}
		
		if(hit.gameObject.tag=="Plataforma") {
			// With both blocks run, the parent ends up as the platform: platform, then camera,
			// then platform again.
			gameObject.transform.parent = hit.gameObject.transform;
			gameObject.transform.parent = camara.transform;
			Debug.Log("Parentado");
		}
		
		if(hit.gameObject.tag=="Plataforma") {
			gameObject.transform.parent = hit.gameObject.transform;
			Debug.Log("Parentado");
		}

		// Touching a Gato empties all three slots without using any of their skills.
		if(hit.gameObject.tag=="Gato") {
			gameObject.audio.PlayOneShot(gatito);
			BorrarSkill(1);
			BorrarSkill(2);
			BorrarSkill(3);
		}

		if(hit.gameObject.tag=="Salida") {
			
			// The exit only completes when no active object tagged Llave remains.
			llave = GameObject.FindWithTag("Llave");
			if(llave == null)
			{
				auxMoneda = PlayerPrefs.GetInt("monedas");
				// The new total is the saved coins plus managerMonedas.totalMonedas. Example: 120
				// saved and 35 collected writes 155, so cadena is "155", with length 3.
				misMonedas = (managerMonedas.totalMonedas + auxMoneda);
				
				PlayerPrefs.SetInt("monedas",misMonedas);

				cadena = misMonedas.ToString();
				Debug.Log("cadena " + cadena.Length);


				// The coroutine waits 3 seconds before the coins move, while fEmergente brings the
				// panel in straight away.
				StartCoroutine(contadorUnaCifra());

				Debug.Log("MONEDAS " + managerMonedas.totalMonedas);
				fEmergente("fin");

				// Plays the victory clip once through the object's own source, at a lower volume.
				gameObject.audio.volume = 0.45f;
				gameObject.audio.loop = false;
				gameObject.audio.clip = victoria;
				gameObject.audio.Play();
				
				// Looked up by name, separate from the Arriba field, to stop its animation.
				GameObject galrero = GameObject.Find("Arriba");
				galrero.animation.Stop();
				
				personaje = GameObject.FindWithTag("Player");
				PlayerScript personajeScript = (PlayerScript)personaje.GetComponent("PlayerScript");
				// Calls the static desactivar on PlayerScript.
				PlayerScript.desactivar();
			}
		}
		
		if(hit.gameObject.tag=="Llave") {
			Debug.Log("Llave");
			
			gameObject.audio.PlayOneShot(llaves);
			Destroy(hit.gameObject);
			
			// Lowers the count that fades or shows the key icon.
			llavesNivel--;
		}
		
		// Plain crates play no sound here; Objeto plays either a plain or a bonus sound.
		if(hit.gameObject.tag=="Caja") {
			Instantiate (CajaRota, 
			             new Vector3 (hit.gameObject.transform.position.x, 
			             			hit.gameObject.transform.position.y+0.5f,
			             			hit.gameObject.transform.position.z), 
			            			 hit.gameObject.transform.rotation);
			Destroy (hit.gameObject);
			
			cajasNivel--;
			
			Objeto();
		}

		// Boss crates always give a crossbow and are not counted in cajasNivel.
		if(hit.gameObject.tag=="CajaBoss") {
			Instantiate (CajaRota, 
			             new Vector3 (hit.gameObject.transform.position.x, 
			             			hit.gameObject.transform.position.y+0.5f,
			             			hit.gameObject.transform.position.z), 
			            			 hit.gameObject.transform.rotation);
			gameObject.audio.PlayOneShot(cajas);
			Destroy (hit.gameObject);
			
			
			Objeto2();
		}

		// These crates always give a shield.
		if(hit.gameObject.tag=="cajaEscudo") {
			Instantiate (CajaRota, 
			             new Vector3 (hit.gameObject.transform.position.x, 
			             			hit.gameObject.transform.position.y+0.5f,
			             			hit.gameObject.transform.position.z), 
			            			 hit.gameObject.transform.rotation);
			gameObject.audio.PlayOneShot(cajas);
			Destroy (hit.gameObject);
			
			
			Objeto3();
		}
		
		if(hit.gameObject.tag=="Abanico") {
			gameObject.audio.PlayOneShot(abanico);
			Destroy(hit.gameObject);
			
			abanicosNivel--;
		}
	}
	
	/// <summary>
	/// Undoes the platform parenting and turns the collectible icons back on when a dialog or exit
	/// trigger is left.
	/// </summary>
	public virtual void OnTriggerExit(Collider hit) 
	{
		Debug.Log("HA ENTRADO EL TRIGGER EN " + gameObject.name);

		if(hit.gameObject.tag=="Plataforma") {
			gameObject.transform.parent = null;
			// This object is unparented while pj is moved under the camera.
			pj.transform.parent = camara.transform;
			Debug.Log("Desparentado");
		}
		
		//control del mensaje de la primera escena
		if(hit.gameObject.tag=="dialogo" || hit.gameObject.tag=="Salida")
		{
			controlDialogo=true;
		}
	}
	
	/// <summary>
	/// Rolls a number from 0 to 100 and checks it in 5-point bands: below 5 gives a crossbow, below
	/// 10 a knife, below 15 invisibility, below 20 a bomb and below 25 a shield; anything else only
	/// plays the crate sound. Example: 12.3 gives invisibility. When all slots are full the bonus
	/// sound still plays, but the item is not stored.
	/// </summary>
	public virtual void Objeto()
	{
		float nObjeto = Random.value * 100;

		if(nObjeto < 5){
			
			gameObject.audio.PlayOneShot(cajaExtra);
			skill = "Ballesta";

			if(slot1Cont=="null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textBallesta;
			}
			else if(slot2Cont=="null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textBallesta;
			}
			else if(slot3Cont=="null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textBallesta;
			}
		} else if(nObjeto < 10){
			
			gameObject.audio.PlayOneShot(cajaExtra);
			skill = "Cuchillo";
			
			if(slot1Cont=="null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textCuchillo;
			}
			else if(slot2Cont=="null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textCuchillo;
			}
			else if(slot3Cont=="null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textCuchillo;
			}
		} else if(nObjeto < 15){
			
			gameObject.audio.PlayOneShot(cajaExtra);
			skill = "Invisible";
			
			if(slot1Cont=="null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textInvisible;
			}
			else if(slot2Cont=="null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textInvisible;
			}
			else if(slot3Cont=="null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textInvisible;
			}
		} else if(nObjeto < 20){
			
			gameObject.audio.PlayOneShot(cajaExtra);
			skill = "Bomba";
			
			if(slot1Cont=="null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textBomba;
			}
			else if(slot2Cont=="null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textBomba;
			}
			else if(slot3Cont=="null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textBomba;
			}
		} else if(nObjeto < 25){
			
			gameObject.audio.PlayOneShot(cajaExtra);
			skill = "Escudo";
			
			if(slot1Cont=="null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textEscudo;
			}
			else if(slot2Cont=="null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textEscudo;
			}
			else if(slot3Cont=="null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textEscudo;
			}
		}
		
		else {
			gameObject.audio.PlayOneShot(cajas);
		}
	}
	
	/// <summary>
	/// Gives a crossbow into the first empty slot, with the bonus sound.
	/// </summary>
	public virtual void Objeto2()
	{
		gameObject.audio.PlayOneShot(cajaExtra);
		skill = "Ballesta";
		
		if(slot1Cont=="null")
		{
			slot1Cont = skill;
			slot1Text = (Texture2D)textBallesta;
		}
		else if(slot2Cont=="null")
		{
			slot2Cont = skill;
			slot2Text = (Texture2D)textBallesta;
		}
		else if(slot3Cont=="null")
		{
			slot3Cont = skill;
			slot3Text = (Texture2D)textBallesta;
		}
	}
	
	/// <summary>
	/// Gives a shield into the first empty slot, with the bonus sound.
	/// </summary>
	public virtual void Objeto3()
	{
		gameObject.audio.PlayOneShot(cajaExtra);
		skill = "Escudo";
		
		if(slot1Cont=="null")
		{
			slot1Cont = skill;
			slot1Text = (Texture2D)textEscudo;
		}
		else if(slot2Cont=="null")
		{
			slot2Cont = skill;
			slot2Text = (Texture2D)textEscudo;
		}
		else if(slot3Cont=="null")
		{
			slot3Cont = skill;
			slot3Text = (Texture2D)textEscudo;
		}
	}
	
	/// <summary>
	/// Draws in order, later items on top: collectible icons, scroll, slots, overlay, timer, end
	/// panel, stars, coin, and the next button. Nothing is drawn while desactivarEsto is set, as it
	/// is during pause.
	/// </summary>
	public virtual void OnGUI() 
	{
		//control del pergamino. si desactiva GUI se desactiva en pausa 1
		if(desactivarEsto==false) 
		{
			// comprobación del minijuego
			Debug.Log(Batallaboss2.dialogoBatalla);

			//GUI de las llaves (cartel con fondo transparente)
			if(controlDialogo)
			{
				Color colorIcono;

				// Alpha 0.3 while items of that kind remain and 1 once all are taken; alpha goes
				// back to 1 afterwards so the fading does not carry over to later drawing.
				if(llavesNivel> 0)
				{
					colorIcono = GUI.color;
					colorIcono.a = 0.3f;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
				}else{
					colorIcono = GUI.color;
					colorIcono.a = 1;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
				}
				if(abanicosNivel > 0)
				{
					colorIcono = GUI.color;
					colorIcono.a = 0.3f;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
				}else{
					
					colorIcono = GUI.color;
					colorIcono.a = 1;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
				}
				// The crate icon counts the tagged crates every frame instead of using cajasNivel.
				if(GameObject.FindGameObjectsWithTag("Caja").Length > 0)
				{
					colorIcono = GUI.color;
					colorIcono.a = 0.3f;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
				}else{
					
					
					colorIcono = GUI.color;
					colorIcono.a = 1;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
				}
				
				colorIcono = GUI.color;
				colorIcono.a = 1;
				GUI.color = colorIcono;
			}
			
			//pintar el pergamino
			GUI.skin = aspectoGUI;
			// Changes the font size on the shared skin label, which also affects other labels
			// drawn with this skin.
			GUI.skin.label.fontSize = fontSizeCrono;
			GUI.DrawTexture(posPergamino, textPergamino);
			
			//GUI aspecto para las habilidades dentro del pergamino
			if(slot1Text != null)
			{
				GUI.DrawTexture(r1, slot1Text);
			}
			if(slot2Text != null)
			{
				GUI.DrawTexture(r2, slot2Text);
			}
			if(slot3Text != null)
			{
				GUI.DrawTexture(r3, slot3Text);
			}
		
			
			// recortina transparente
			if(enTiempo || fin)
			{
				// GUI.color stays set, so red also tints the timer, panel, stars and coin drawn
				// after it.
				GUI.color = Color.white;
			}
			else
			{
				GUI.color = Color.red;
			}
			
			GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaTransicion);
			
			//información de tiempo y segundos
			if(mostrarTiempo == true)
			{
				// The timer is a button drawn as a label; a tap only sets pulsadoTiempo, and
				// Update counts it.
				if(GUI.Button(new Rect(5, 5, 200, 100), informacion, "Label")) 
				{
					Debug.Log("PULSADO " + numPulsaciones);
					
					pulsadoTiempo = true;
				}
			}
			//cartel de emergentes
			GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x, referenciaMensajeEmergente.transform.position.y, tamEmergenteX, tamEmergenteY ), texturaMensajeEmergente, ScaleMode.ScaleToFit);
			
			//iconos de los cristales
			GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			
			//monedas
			GUI.DrawTexture(new Rect(referenciaMoneda.transform.position.x, referenciaMoneda.transform.position.y, tamMoneda, tamMoneda), texturaMoneda, ScaleMode.ScaleToFit);
			
			if(GUI.Button(new Rect(referenciaInfoMoneda.transform.position.x, referenciaInfoMoneda.transform.position.y, 200, 100), infoMonedas, "Label")) 
			{
				Debug.Log("MONEDAS");
			}
			
			//botonsiguiente
			if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX*14/16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY*12/16, tamSiguiente, tamSiguiente ), texturaSiguiente)) 
			{
				// The next button sits at 14/16 across and 12/16 down the panel and moves with it,
				// so it stays off screen until fEmergente slides the panel in. Pressing it removes
				// the A1-tagged object, saves the goals, and saves the level and wall keys when no
				// key remains.
				referenciaNivel = GameObject.FindWithTag("A1");
				Debug.Log("ELIMINAR " + referenciaNivel);
				Destroy (referenciaNivel);
				
				// Unlike the Fire2 path, the goal flags here are saved even when a key remains.
				var llave2 = GameObject.FindWithTag("Llave");
				

				if(conseguidoTiempo)
				{
					PlayerPrefs.SetInt(areaT, 1);
				}

				if(conseguidoAbanico)
				{
					PlayerPrefs.SetInt(areaA, 1);
				}

				if(conseguidoCajas)
				{
					PlayerPrefs.SetInt(areaC, 1);
				}

				if(llave2 == null)
				{
					PlayerPrefs.SetInt(nivel, 1);
					PlayerPrefs.SetInt(muro, 1);
				}

				// Keeps the highest value: stored 2 with nivelSuperado 3 becomes 3, while stored 4
				// stays 4.
				if(PlayerPrefs.GetInt("A2") <= nivelSuperado)
				{
					PlayerPrefs.SetInt("A2", nivelSuperado);
				}

				// Only areas 1 to 3 load a scene; any other value stays in this level.
				switch(area){
				case 1: Application.LoadLevel("A1"); break;
				case 2: Application.LoadLevel("A2"); break; 
				case 3: Application.LoadLevel( "A3"); break;

				}
			}
		}
	}
	
	//funciones para controlar el pergamino, desactivar y reactivar
	public static void desactivarPergamino()
	{
		// Static toggles for drawing the whole GUI, used around pausing.
		desactivarEsto = true;
	}
	
	public static void activarPergamino()
	{
		desactivarEsto = false;
	}

	//variables para controlar el contador de monedas
	public virtual IEnumerator contadorUnaCifra() {
		// After a 3-second wait, slides the coin and label to their final y and sets the flags
		// that start the rolling count and its sound in Update.
		yield return new WaitForSeconds(3);
		iTween.MoveTo(referenciaMoneda, iTween.Hash("y", finalMoneda , "delay", .1f, "speed", 3000.0f));
		iTween.MoveTo(referenciaInfoMoneda, iTween.Hash("y", finalInfoMoneda, "delay", .1f, "speed", 3000.0f));

		contadorUnDigito = true;
		
		sonar = true;
	}

	/// <summary>
	/// Update starts one of these on every frame while the count rolls, so several run at once; the
	/// first to end, 2.5 seconds after the roll began, switches to the real total and stops the
	/// roll.
	/// </summary>
	public virtual IEnumerator esperarTiempo() {
		yield return new WaitForSeconds(2.5f);
		score = true;
		contadorUnDigito = false;
	}
	
	/// <summary>
	/// Each frame it handles the revive grant, the coin display, the timer, pause, leaving the
	/// level, timer taps and skill use.
	/// </summary>
	public virtual void Update () 
	{
		//Resucitar
		if(PlayerPrefs.GetInt("UsoResucitar",1)==1)
		{
			// "UsoResucitar" counts as 1 when the key is missing, so this block runs on a first
			// launch. Setting it to 0 first limits it to one run until the key is set to 1 again.
			// It gives a shield, turns on galreroInvisible and puts a crossbow in the first free
			// slot.
			PlayerPrefs.SetInt("UsoResucitar",0);

			//skil escudo
			Instantiate (escudo, 
			             new Vector3 (transform.position.x, 
			             			transform.position.y,
			             			transform.position.z), 
			             			transform.rotation);

			//activar invisivilidad
			galreroInvisible.active = true;

			if(slot1Cont=="null")
			{
				slot1Cont = "Ballesta";
				slot1Text = (Texture2D)textBallesta;
			}
			else if(slot2Cont=="null")
			{
				slot2Cont = "Ballesta";
				slot2Text = (Texture2D)textBallesta;
			}
			else if(slot3Cont=="null")
			{
				slot3Cont = "Ballesta";
				slot3Text = (Texture2D)textBallesta;
			}

		}
		
		if (contadorUnDigito == true) {
			// Random.Range on ints leaves out its upper bound, so the rolling number runs from
			// 10000 to 99998.
			infoMonedas = string.Empty + Random.Range (10000, 99999);
			StartCoroutine(esperarTiempo());
			
			if(sonar == true){
				// sonar is cleared so the count sound starts only once.
				sonar = false;
				sourceCajas.clip = contadorMonedas;
				sourceCajas.Play();
			}
		}
		
		if (score == true) {
			
			// Pads the saved total to five digits by the length of cadena. Example: a total of 155
			// shows "00155", and a one-digit total gets four zeros.
			if(cadena.Length == 5){
				
				infoMonedas = string.Empty + PlayerPrefs.GetInt("monedas");
			}
			else if(cadena.Length == 4){

				infoMonedas = "0" +  PlayerPrefs.GetInt("monedas");
			}
			else if(cadena.Length == 3){
				
				infoMonedas = "00" +  PlayerPrefs.GetInt("monedas");
			}
			else if(cadena.Length == 2){
				
				infoMonedas = "000" +  PlayerPrefs.GetInt("monedas");
			}
			else{
				
				infoMonedas = "0000" +  PlayerPrefs.GetInt("monedas");
			}
		}
		
		//cronometro
		if(seguirContando)
		tiempo = (int)Time.timeSinceLevelLoad;

		// Whole seconds since the level loaded, frozen once seguirContando is cleared. Example:
		// 125 seconds gives 2 and 5, shown as "2:05".
		tiempoMin = tiempo/60;
		tiempoSeg = tiempo%60;
		
		if(tiempoSeg <= 9)
		{
			informacion = tiempoMin + ":" + "0"+ tiempoSeg;
		}
		else
		{
			informacion = tiempoMin + ":" + tiempoSeg ;
		}
		
		//controlar si se ha superado o no el tiempo objetivo
		if (tiempoMin < tiempoObjetivo)
		{
			// With a limit of 3, 179 seconds (minute 2) is on time, and 180 seconds (minute 3) is
			// not.
			enTiempo = true;
		}else{
			enTiempo = false;
		}
		
		//poderes
		RaycastHit hit;
		
		// Timer adds the total time since start on every frame; only an exact value of 20 resets
		// it and the tap count.
		Timer += Time.time;
		
		if (Timer == 20) {
			
			Timer=0;
			numPulsaciones=0;
		}
		
		//pausar
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Start")) 
		{
			// recuperar pergamino
			if (startPulsado) {
				
				// Pausing stops the invisibility countdown, turns off skill use, turns on and
				// calls the pausarA2L3 script on the Pausa-tagged object, and hides this GUI so
				// the pause screen shows.
				DuracionInvisible.contar = false;
				
				usarPoderes = false;
				pausarA2L3.pauseHabilitado=true;
				
				startPulsado=false;

				Debug.Log("pauso el juego");
				
				referenciaPausar = GameObject.FindWithTag("Pausa");

				var referenciaB = (objetoPausaA2L3)GetComponent("objetoPausaA2L3"); 
				objetoPausaA2L3.pulsado=true;
				
				var referenciaScript = (pausarA2L3)referenciaPausar.GetComponent("pausarA2L3"); 
				referenciaScript.enabled = true;
				pausarA2L3.pausando();
				
				//desactivar pergamino para que aparezca cartel de pause
				objetoPausaA2L3.mostrar = false;
				desactivarEsto = true;
				
			}
		}

		// Fire2 only leaves once fEmergente has run, and by then usarPoderes is false, so Fire2 no
		// longer uses slot 3. Here all saving depends on no key remaining, but the scene still
		// loads either way.
		if(Input.GetButtonDown("Fire2") && habilitarBotonFire1)
		{
			var referenciaNivel = GameObject.FindWithTag("A1");
			Debug.Log("ELIMINAR " + referenciaNivel);
			Destroy (referenciaNivel);

			var llave = GameObject.FindWithTag("Llave");
			
			if(llave == null)
			{
				if(conseguidoTiempo)
				{
					PlayerPrefs.SetInt(areaT, 1);
				}
				
				if(conseguidoAbanico)
				{
					PlayerPrefs.SetInt(areaA, 1);
				}
				
				if(conseguidoCajas)
				{
					PlayerPrefs.SetInt(areaC, 1);
				}
				
				if(llave == null)
				{
					PlayerPrefs.SetInt(nivel, 1);
					PlayerPrefs.SetInt(muro, 1);
				}

				if(PlayerPrefs.GetInt("A2") <= nivelSuperado)
				{
					PlayerPrefs.SetInt("A2", nivelSuperado);
				}
			}

			switch(area){
			case 1: Application.LoadLevel("A1"); break;
			case 2: Application.LoadLevel("A2"); break; 
			case 3: Application.LoadLevel( "A3"); break;
				
			}
		}
		
		if(pulsadoTiempo)
		{
			pulsadoTiempo = false;
			numPulsaciones++;
		}
		
		// While the count is exactly 10, the Arriba material uses GalreroNegro.
		if(numPulsaciones == 10)
		{

				Arriba.renderer.material.SetTexture ("_MainTex", GalreroNegro);

		}
		
		//toque en movil
		if (usarPoderes) {
			
			// Fire3, Jump and Fire2 use slots 1, 2 and 3. The slot is cleared after use; an empty
			// slot's "null" matches no skill, so pressing it does nothing.
			if (Input.GetButtonDown("Fire3")) {
				pausarA2L3.espero = true;
				UsarSkill(slot1Cont);
				BorrarSkill(1);
			}
			
			if (Input.GetButtonDown("Jump")) {
				pausarA2L3.espero = true;
				UsarSkill(slot2Cont);
				BorrarSkill(2);
			}
			
			if (Input.GetButtonDown("Fire2")) {
				pausarA2L3.espero = true;
				UsarSkill(slot3Cont);
				BorrarSkill(3);
			}
			
			// Touches in any phase are checked, but the slot is cleared on the first frame, so
			// holding a finger there uses the skill once. The y is flipped because touch positions
			// start at the bottom while GUI rectangles start at the top.
			if (Input.touchCount > 0)
			{
				
				for(int i = 0; i < Input.touches.Length; i++)
				{
					Vector2 posicion = Input.touches[i].position;
					posicion.y = Screen.height - posicion.y;
					
					if(r1.Contains(posicion))
					{
						UsarSkill(slot1Cont);
						BorrarSkill(1);
					}
					
					if(r2.Contains(posicion))
					{
						UsarSkill(slot2Cont);
						BorrarSkill(2);
					}
					
					if(r3.Contains(posicion))
					{
						UsarSkill(slot3Cont);
						BorrarSkill(3);
					}
				}
			}
		}
	}

	//Skills
	public virtual void UsarSkill (string i) 
	{
		// Any string without a case, including "null", does nothing.
		switch(i){
			
			case "Ballesta" : 
			UsarBallesta(); 
				break;
			
			case "ArsenalBallesta" : 
				UsarArsenalBallesta(); 
				break;
			
			case "Cuchillo" : 
				UsarCuchillo(); 
				break;
			case "ArsenalCuchillo" : 
				UsarArsenalCuchillo(); 
				break;
			case "Invisible" : 
				UsarInvisible(); 
				break;
			case "Bomba" : 
				UsarBomba(); 
				break;
			case "ArsenalBomba" : 
				UsarArsenalBomba(); 
				break;
			case "Escudo" : 
				UsarEscudo(); 
				break;
			case "3Escudo" : 
				Usar3Escudo(); 
				break;
			case "Escudo5" : 
				UsarEscudo5(); 
				break;
			case "Invisible5" : 
				UsarInvisible5(); 
				break;
		}
	}

	/// <summary>
	/// Clears the saved Arsenal flag once all three arsenal counts are 0, so Awake stops placing
	/// arsenal items.
	/// </summary>
	public virtual void ComprobarArsenal () {
		if(PlayerPrefs.GetInt("ArsenalBallesta") == 0 && PlayerPrefs.GetInt("ArsenalCuchillo") == 0 && PlayerPrefs.GetInt("ArsenalBomba") == 0){
			PlayerPrefs.SetInt("Arsenal", 0);
		}
	}

	/// <summary>
	/// Arsenal skills use up saved stock: the item's count goes down and "huecos" goes up before
	/// the effect is spawned.
	/// </summary>
	public virtual void UsarArsenalBallesta () {
		PlayerPrefs.SetInt("ArsenalBallesta",PlayerPrefs.GetInt("ArsenalBallesta") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		gameObject.audio.PlayOneShot(sonido_ballesta);
		Instantiate (ballesta, new Vector3 (transform.position.x, 
				                                transform.position.y,
				                                transform.position.z), 
				                                transform.rotation);
	}

	public virtual void UsarArsenalCuchillo () {
		PlayerPrefs.SetInt("ArsenalCuchillo",PlayerPrefs.GetInt("ArsenalCuchillo") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		gameObject.audio.PlayOneShot(espada);
		// The knife spawns 1.8 units below this object.
		Instantiate (cuchillo, new Vector3 (transform.position.x, 
			                                    transform.position.y - 1.8f,
			                                    transform.position.z), 
				                                transform.rotation);
	}
	//Skills del arsenal
	public virtual void UsarArsenalBomba () {
		PlayerPrefs.SetInt("ArsenalBomba",PlayerPrefs.GetInt("ArsenalBomba") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
		gameObject.audio.PlayOneShot(bomba);
		// The bomb skill spawns the pergamino prefab.
		Instantiate (pergamino, new Vector3 (transform.position.x, 
				                                 transform.position.y,
				                                 transform.position.z), 
				                                 transform.rotation);
	}
	//Skills de los escudos mas fuertes
	public virtual void Usar3Escudo () {
		// Uses up one saved shield and frees one slot in "huecos"; the Arsenal flag is not checked
		// here.
		PlayerPrefs.SetInt("3Escudos",PlayerPrefs.GetInt("3Escudos") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		gameObject.audio.PlayOneShot(sonido_escudo);
		Instantiate (escudo, new Vector3 (transform.position.x, 
				                                   transform.position.y,
				                                   transform.position.z), 
				                                   transform.rotation);

		Debug.Log("3Escudos " + PlayerPrefs.GetInt("3Escudos"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}

	public virtual void UsarEscudo5 () {
		PlayerPrefs.SetInt("Escudo5M",PlayerPrefs.GetInt("Escudo5M") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		gameObject.audio.PlayOneShot(sonido_escudo);
		// Loads the "escudo5M" prefab from Resources as a Transform on every use.
		Instantiate ((Transform)Resources.Load("escudo5M", typeof(Transform)), new Vector3 (transform.position.x, 
			                               transform.position.y,
			                               transform.position.z), 
			                               transform.rotation);
		
		Debug.Log("Escudo5M " + PlayerPrefs.GetInt("Escudo5M"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}

	public virtual void UsarInvisible5 () {
		PlayerPrefs.SetInt("Invisible5M",PlayerPrefs.GetInt("Invisible5M") - 1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		gameObject.audio.PlayOneShot(invisivilidad);
		// Turns on the invisible5 object instead of spawning a prefab.
		invisible5.SetActive(true);
		
		Debug.Log("Invisible5M " + PlayerPrefs.GetInt("Invisible5M"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}

	//Skills by Galrero usage
	public virtual void UsarBallesta () {
		// Skills from crates change no PlayerPrefs, so they do not carry over to the next load.
		gameObject.audio.PlayOneShot(sonido_ballesta);
		Instantiate (ballesta, new Vector3 (transform.position.x, 
				                                transform.position.y,
				                                transform.position.z), 
				                                transform.rotation);
	}

	public virtual void UsarCuchillo () {
		gameObject.audio.PlayOneShot(espada);
		Instantiate (cuchillo, new Vector3 (transform.position.x, 
				                                    transform.position.y - 1.8f,
				                                    transform.position.z), 
				                                    transform.rotation);
	}
	//Skills of bring the power of Galrero to Kouhaku

	public virtual void UsarInvisible () {
		gameObject.audio.PlayOneShot(invisivilidad);
		galreroInvisible.SetActive(true);
	}

	public virtual void UsarBomba () {
		gameObject.audio.PlayOneShot(bomba);
		Instantiate (pergamino, new Vector3 (transform.position.x, 
				                                     transform.position.y,
				                                     transform.position.z), 
				                                     transform.rotation);
	}

	public virtual void UsarEscudo () {
		gameObject.audio.PlayOneShot(sonido_escudo);
		Instantiate (escudo, new Vector3 (transform.position.x, 
				                                   transform.position.y,
				                                   transform.position.z), 
				                                   transform.rotation);
	}

	public virtual void BorrarSkill (int i)
	{
		// Only slots 1 to 3 exist; other values are ignored. A cleared slot gets the string
		// "null", which the fill routines look for.
		switch(i){
		case 1 : 
			slot1Cont = "null";
			slot1Text = null;
			break;
		case 2 : 
			slot2Cont = "null";
			slot2Text = null;
			break;
		case 3 : 
			slot3Cont = "null";
			slot3Text = null;
			break;
		}
	}

	/// <summary>
	/// Only the "fin" type changes the level state: it stops the clock, sets the success panel,
	/// empties all slots and starts a star for each goal met. Any call slides the panel in, enables
	/// leaving with Fire2 and turns off skill use.
	/// </summary>
	public virtual void fEmergente (string tipo) 
	{
		if(tipo=="fin")
		{
			seguirContando = false;
			fin=true;
			texturaMensajeEmergente = GUIbien;
			
			// Drops the scroll and skill textures and empties every slot, so no skill can be shown
			// or used after the end.
			textPergamino = null;
			textBallesta = null;
			textCuchillo = null;
			textInvisible = null;
			textBomba = null;
			textEscudo  = null;
			
			slot1Cont= "null";
			slot1Text = null;
			
			slot2Cont= "null";
			slot2Text = null;
			
			slot3Cont= "null";
			slot3Text = null;
			
			if(enTiempo)
			{
				// Raising the limit to 999 keeps enTiempo true from now on. The stars arrive 1,
				// 1.5 and 2 seconds after the call.
				tiempoObjetivo = 999;
				iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", finalEstrellas, "delay", 1, "speed", 3000.0f));
				
				conseguidoTiempo = true;
			}
			
			// The fan and crate goals count as met when no active object with that tag is left.
			GameObject hayAbanico = GameObject.FindWithTag("Abanico");
			if(hayAbanico == null)
			{
				iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", finalEstrellas, "delay", 1.5f, "speed", 3000.0f));
				
				conseguidoAbanico = true;
			}
			
			GameObject hayCaja = GameObject.FindWithTag("Caja");
			if(hayCaja == null)
			{
				iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", finalEstrellas, "delay", 2, "speed", 3000.0f));
				
				conseguidoCajas = true;
			}
		}
		
		// Slides the panel down to alto/16; the next button moves with it.
		iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", .1f, "speed", 3000.0f));
		habilitarBotonFire1 = true;
		usarPoderes=false;
	}
}
