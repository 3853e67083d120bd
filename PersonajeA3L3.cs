/*
 * Runs one player character in a level. In Awake it reads saved power-up counts from PlayerPrefs
 * into three inventory slots, sizes the HUD rects from the screen and the scroll texture, then
 * counts the tagged collectibles through BuscarElementos. Start needs the ancho and alto captured
 * in Awake, and uses them to park the transition, end panel, stars and coin widgets off screen.
 * Trigger contacts change the slots and counters, OnGUI draws from them, and Update handles the
 * timer, coin count-up, pause and slot input. Reaching the exit with no key left calls
 * fEmergente("fin"), after which the Next button or Fire2 saves progress and loads the area scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent (typeof (AudioSource))]

public class PersonajeA3L3 : MonoBehaviour 
{
	
	//variables TextuSkin de la pergamino
	
	private Rect r1;
	/// <summary>
	/// r1, r2 and r3 are the three slot rects from top to bottom, in GUI coordinates. OnGUI draws
	/// each slot's texture in them, and Update hit-tests touches against them.
	/// </summary>
	private Rect r2;
	private Rect r3;
	/// <summary>
	/// Static flag; when false, OnGUI does not draw the timer label button.
	/// </summary>
	public static bool mostrarTiempo=true;
	
	
	/// <summary>
	/// Set on contact with the exit to look for any object still tagged Llave.
	/// </summary>
	private GameObject llave;
	/// <summary>
	/// Picks the scene loaded on leaving: 1 loads "A1", 2 loads "A2", 3 loads "A3"; any other value
	/// loads nothing.
	/// </summary>
	public int area=1;
	/// <summary>
	/// PlayerPrefs keys set to 1 on leaving when the time, fan or box star was earned.
	/// </summary>
	public string areaT="a1l1t";
	public string areaA="a1l1a";
	public string areaC="a1l1c";
	
	/// <summary>
	/// Holds the item name that Objeto or Objeto2 is about to place in a slot.
	/// </summary>
	private string skill = string.Empty;
	/// <summary>
	/// Static gate for all slot input in Update, buttons and touches alike. Awake sets it to true,
	/// and both pausing and fEmergente set it to false.
	/// </summary>
	public static bool usarPoderes=true;
	/// <summary>
	/// Static; a pause happens only while this is true, and pausing sets it to false. Nothing in
	/// this class sets it back to true.
	/// </summary>
	public static bool startPulsado=true;
	
	//Elemetos a Instanciar en la Escena
	public Rigidbody CajaRota;
	/// <summary>
	/// Skin applied at the start of each OnGUI pass, and also used as the dialogue skin copy.
	/// </summary>
	public GUISkin aspectoGUI;
	/// <summary>
	/// Its width and height drive the whole slot layout in Awake, so it must be assigned before
	/// Awake runs.
	/// </summary>
	public Texture textPergamino;
	public Texture textBallesta;
	public Texture textCuchillo;
	public Texture textInvisible;
	public Texture textBomba;
	public Texture textEscudo;
	
	/// <summary>
	/// Prefabs spawned at the character's position when a slot is used.
	/// </summary>
	public Rigidbody ballesta;
	public Rigidbody cuchillo;
	public Rigidbody pergamino;
	public Rigidbody escudo;
	public Rigidbody invisible;
	
	
	//Slot vacio
	private string slot1Cont= "null";
	/// <summary>
	/// Each slot pairs a content name with the texture drawn for it. The literal string "null"
	/// marks an empty slot, not a null reference, and every write in this class sets both parts
	/// together. The casts to Texture2D require the assigned textures to really be Texture2D.
	/// </summary>
	private Texture2D slot1Text;
	private string slot2Cont ="null";
	private Texture2D slot2Text;
	private string slot3Cont ="null";
	private Texture2D slot3Text;
	
	//Transiciones Inicio y Fin
	public int tiempoObjetivo=3;
	
	/// <summary>
	/// Its transform position gives the top-left corner of the full-screen transition texture in
	/// OnGUI; Start moves it one screen width to the left.
	/// </summary>
	public GameObject referenciaTransicion;
	public Texture texturaTransicion;
	/// <summary>
	/// The x and y of these objects are used directly as GUI coordinates for the three end stars.
	/// </summary>
	public GameObject referenciaEstrellaAbanico, referenciaEstrellaTiempo, referenciaEstrellaCajas;
	public Texture texturaEstrella;
	public GameObject referenciaMensajeEmergente;
	//Textura CUADROS EMERGENTES
	public Texture GUIbien;
	/// <summary>
	/// Only GUIbien is ever assigned to the panel in this class, inside fEmergente.
	/// </summary>
	public Texture GUIfracaso;
	public Texture texturaSiguiente;
	
	//Sondos Varios
	public AudioClip cajas;
	public AudioClip llaves;
	public AudioClip abanico;
	public AudioClip sonido_ballesta;
	public AudioClip espada;
	public AudioClip sonido_escudo;
	public AudioClip bomba;
	public AudioClip victoria;
	public AudioClip gatito;
	public AudioClip gusano;
	public AudioClip invisivilidad;
	
	public GUISkin aspecto;
	
	//TIEMPO
	private int tiempo;
	/// <summary>
	/// tiempoMin and tiempoSeg split the whole seconds in tiempo; informacion holds the formatted
	/// clock text.
	/// </summary>
	private int tiempoSeg;
	private int tiempoMin;
	private string informacion;
	/// <summary>
	/// True while the elapsed whole minutes are below tiempoObjetivo. Once it turns false, OnGUI
	/// tints the following draws red unless fin is set.
	/// </summary>
	private bool enTiempo=true;
	/// <summary>
	/// These three flags are set in fEmergente when each star is earned, and read when leaving to
	/// save the areaT, areaA and areaC keys.
	/// </summary>
	private bool conseguidoTiempo;
	private bool conseguidoAbanico;
	private bool conseguidoCajas;
	
	/// <summary>
	/// Stays unassigned until fEmergente sets it.
	/// </summary>
	private Texture texturaMensajeEmergente;
	
	//BOOL FIN
	private bool fin=false;
	
	//Variables para permitir movimiento de plataforma
	public Camera camara;
	public GameObject player;
	
	
	//POSICION DEL PERGAMINO
	Rect posPergamino;
	
	//TEXTURAS ESTRELLAS
	public Texture textRojo;
	
	//DIMENSIONES PANTALLA
	float ancho, alto ;
	
	//VARIABLES PARA AJUSTES DE POSICIONES
	float tamEmergenteX, tamEmergenteY;
	/// <summary>
	/// Target y for the panel tween, stored as object because it goes straight into iTween.Hash.
	/// </summary>
	object finalEmergente;
	float tamSiguiente, tamestrella;
	float finalEstrellas;
	
	Rect rectCrono;
	/// <summary>
	/// Label font size applied to the skin every OnGUI; Awake picks 40, 60 or 80 depending on
	/// screen width.
	/// </summary>
	int fontSizeCrono;
	
	//CONTEO DE LLAVES Y COFRES DEL NIVEL
	GameObject referenciaNivel;
	/// <summary>
	/// BuscarElementos counts these from tags, and pickups count them down; OnGUI shows the key and
	/// fan icons faded while their count is above zero.
	/// </summary>
	int llavesNivel=0, cajasNivel=0, abanicosNivel=0;
	
	GameObject[] todasLasLlaves, todasLasAbanicos, todasLasCajas;
	
	//TEXTURAS INDICADORAS
	GameObject refIconoLlave;
	/// <summary>
	/// Side length of each HUD icon, one sixteenth of the screen width.
	/// </summary>
	float tamIcono;
	Rect rectIconoLlave, rectIconoAbanico, rectIconoCaja;
	
	//DIBUJO DE TEXTURAS INDICADORAS
	public Texture texturaIconoLlave, texturaIconoAbanico, texturaIconoCaja;
	
	
	
	//VARIABLES PARA CONTROL DIALOGOS
	public static bool controlDialogo;
	/// <summary>
	/// Static; while true, OnGUI draws nothing at all. Pausing sets it, and so do the static
	/// desactivarPergamino and activarPergamino methods.
	/// </summary>
	private static bool desactivarEsto=false;
	
	/// <summary>
	/// Tapping the clock label is counted in numPulsaciones. Timer clears that count every 20
	/// seconds of play, whenever the taps started, so reaching 10 taps must fit inside one of those
	/// windows.
	/// </summary>
	int numPulsaciones=0;
	float Timer=0;
	bool pulsadoTiempo=false;
	
	public Texture GalreroNegro;
	
	public GameObject Arriba;
	
	GameObject personaje;
	
	GameObject referenciaPausar;
	
	public GameObject galreroInvisible;
	
	public string nivel="a1l1";
	public string muro="Ma1l1";
	
	//variables monedas
	public GameObject referenciaMoneda;
	public GameObject referenciaInfoMoneda;
	public Texture texturaMoneda;
	float tamMoneda;
	float finalMoneda;
	float finalInfoMoneda;
	string infoMonedas;
	int auxMoneda;
	
	/// <summary>
	/// While true, tiempo follows Time.timeSinceLevelLoad; if false, the clock would freeze at its
	/// last value.
	/// </summary>
	bool seguirContando = true;
	public AudioSource sourceCajas;
	
	/// <summary>
	/// One-shot latch so the coin counting sound starts once and not every frame.
	/// </summary>
	bool sonar=false;
	
	public AudioClip contadorMonedas;
	public AudioClip cajaExtra;
	
	//variable para dialogos
	GUISkin aspectoGUIPrivado;
	
	public GameObject invisible5;
	
	int auxHuecos;
	GameObject presentacionNiveles;
	
	/*WII*/
	/*
	 * Variables para que el boton se pulse una vez
	 */
	bool habilitarBotonFire1=false;
	
	//texturas monedas
	public Texture textEscudo5;
	public Texture textInvisible5;
	
	//conteo cifras de camara
	int misMonedas;
	/// <summary>
	/// Decimal text of the coin total after adding this level's coins; its length picks the zero
	/// padding in Update.
	/// </summary>
	string cadena;
	int cifras;
	
	/// <summary>
	/// Written into the "A3" key on leaving, but only if the stored value is not already higher.
	/// </summary>
	public int nivelSuperado;
	
	/// <summary>
	/// contadorUnDigito marks the phase that shows random digits; score marks the phase that shows
	/// the real padded total.
	/// </summary>
	private bool contadorUnDigito=false;
	
	private bool score=false;
	
	
	/// <summary>
	/// Awake also sets up the HUD layout, which Start depends on through ancho and alto.
	/// </summary>
	public virtual void Awake()
	{	
		/*
		 * Awake para leer el estado de poderes y huecos libres
		 */
		
		usarPoderes=true;
		
		Debug.Log("Huecos "+PlayerPrefs.GetInt("huecos"));
		Debug.Log("Resucitar "+PlayerPrefs.GetInt("Resucitar"));
		
		///////////////////////////////////////////////////////////
		/////////////////////////3ESCUDO///////////////////////////
		//////////////////////////////////////////////////////////
		
		
		if (PlayerPrefs.GetInt("3Escudos")==1){
			// The item goes into the first empty slot from the top. If all three slots are full,
			// it is dropped without any notice.
			if(slot1Cont=="null")
			{
				slot1Cont="3Escudo";
				slot1Text=(Texture2D)textEscudo; 
				
			}else if(slot2Cont=="null"){
				slot2Cont="3Escudo";
				slot2Text=(Texture2D)textEscudo;
				
			}else if(slot3Cont=="null"){
				slot3Cont="3Escudo";
				slot3Text=(Texture2D)textEscudo;
				
			}
		}else if(PlayerPrefs.GetInt("3Escudos")==2){
			
			// Counts of 2 and 3 loop that many times, each pass filling the next free slot. For
			// example, 3Escudos=2 with empty slots gives slots 1 and 2. A count of 0, a negative
			// count or one above 3 places nothing.
			for(int i=0;i<PlayerPrefs.GetInt("3Escudos");i++){
				
				if(slot1Cont=="null")
				{
					slot1Cont="3Escudo";
					slot1Text=(Texture2D)textEscudo; 
					
				}else if(slot2Cont=="null"){
					slot2Cont="3Escudo";
					slot2Text=(Texture2D)textEscudo;
					
				}else if(slot3Cont=="null"){
					slot3Cont="3Escudo";
					slot3Text=(Texture2D)textEscudo;
					
				}
				
			}
			
		}else if(PlayerPrefs.GetInt("3Escudos")==3){
			
			for(int i=0;i<PlayerPrefs.GetInt("3Escudos");i++){
				
				if(slot1Cont=="null")
				{
					slot1Cont="3Escudo";
					slot1Text=(Texture2D)textEscudo; 
					
				}else if(slot2Cont=="null"){
					slot2Cont="3Escudo";
					slot2Text=(Texture2D)textEscudo;
					
				}else if(slot3Cont=="null"){
					slot3Cont="3Escudo";
					slot3Text=(Texture2D)textEscudo;
					
				}
				
			}
			
		}
		
		
		///////////////////////////////////////////////////////////
		/////////////////////////ESCUDO5///////////////////////////
		//////////////////////////////////////////////////////////
		
		
		if (PlayerPrefs.GetInt("Escudo5M")==1){
			// Same placement rule as above. Because this runs after the shields, it only gets the
			// slots they left free.
			if(slot1Cont=="null")
			{
				slot1Cont="Escudo5";
				slot1Text=(Texture2D)textEscudo5; 
				
			}else if(slot2Cont=="null"){
				slot2Cont="Escudo5";
				slot2Text=(Texture2D)textEscudo5;
				
			}else if(slot3Cont=="null"){
				slot3Cont="Escudo5";
				slot3Text=(Texture2D)textEscudo5;
				
			}
		}else if(PlayerPrefs.GetInt("Escudo5M")==2){
			
			for(int i=0;i<PlayerPrefs.GetInt("Escudo5M");i++){
				
				if(slot1Cont=="null")
				{
					slot1Cont="Escudo5";
					slot1Text=(Texture2D)textEscudo5; 
					
				}else if(slot2Cont=="null"){
					slot2Cont="Escudo5";
					slot2Text=(Texture2D)textEscudo5;
					
				}else if(slot3Cont=="null"){
					slot3Cont="Escudo5";
					slot3Text=(Texture2D)textEscudo5;
					
				}
				
			}
			
		}else if(PlayerPrefs.GetInt("Escudo5M")==3){
			
			for(int i=0;i<PlayerPrefs.GetInt("Escudo5M");i++){
				
				if(slot1Cont=="null")
				{
					slot1Cont="Escudo5";
					slot1Text=(Texture2D)textEscudo5; 
					
				}else if(slot2Cont=="null"){
					slot2Cont="Escudo5";
					slot2Text=(Texture2D)textEscudo5;
					
				}else if(slot3Cont=="null"){
					slot3Cont="Escudo5";
					slot3Text=(Texture2D)textEscudo5;
					
				}
				
			}
			
		}
		///////////////////////////////////////////////////////////
		////////////////////INVISIBLE5///////////////////////////
		//////////////////////////////////////////////////////////
		
		
		if (PlayerPrefs.GetInt("Invisible5M")==1){
			// Same pattern again; the fill order is 3Escudos, Escudo5M, Invisible5M, then the
			// arsenal items.
			if(slot1Cont=="null")
			{
				slot1Cont="Invisible5";
				slot1Text=(Texture2D)textInvisible5; 
				
			}else if(slot2Cont=="null"){
				slot2Cont="Invisible5";
				slot2Text=(Texture2D)textInvisible5;
				
			}else if(slot3Cont=="null"){
				slot3Cont="Invisible5";
				slot3Text=(Texture2D)textInvisible5;
				
			}
		}else if(PlayerPrefs.GetInt("Invisible5M")==2){
			
			for(int i=0;i<PlayerPrefs.GetInt("Invisible5M");i++){
				
				if(slot1Cont=="null")
				{
					slot1Cont="Invisible5";
					slot1Text=(Texture2D)textInvisible5; 
					
				}else if(slot2Cont=="null"){
					slot2Cont="Invisible5";
					slot2Text=(Texture2D)textInvisible5;
					
				}else if(slot3Cont=="null"){
					slot3Cont="Invisible5";
					slot3Text=(Texture2D)textInvisible5;
					
				}
				
			}
			
		}else if(PlayerPrefs.GetInt("Invisible5M")==3){
			
			for(int i=0;i<PlayerPrefs.GetInt("Invisible5M");i++){
				
				if(slot1Cont=="null")
				{
					slot1Cont="Invisible5";
					slot1Text=(Texture2D)textInvisible5; 
					
				}else if(slot2Cont=="null"){
					slot2Cont="Invisible5";
					slot2Text=(Texture2D)textInvisible5;
					
				}else if(slot3Cont=="null"){
					slot3Cont="Invisible5";
					slot3Text=(Texture2D)textInvisible5;
					
				}
				
			}
			
		}	
		
		
		
		// Each arsenal item takes at most one slot, and only when its stored count is exactly 1.
		if(PlayerPrefs.GetInt("Arsenal")==1)
		{
			
			if(PlayerPrefs.GetInt("ArsenalBallesta")==1)
			{
				if(slot1Cont=="null")
				{
					slot1Cont="ArsenalBallesta";
					slot1Text=(Texture2D)textBallesta; 
					
				}else if(slot2Cont=="null"){
					slot2Cont="ArsenalBallesta";
					slot2Text=(Texture2D)textBallesta;
					
				}else if(slot3Cont=="null"){
					slot3Cont="ArsenalBallesta";
					slot3Text=(Texture2D)textBallesta;
					
				}
				
				
			}
			
			if(PlayerPrefs.GetInt("ArsenalCuchillo")==1)
			{
				if(slot1Cont=="null")
				{
					slot1Cont="ArsenalCuchillo";
					slot1Text=(Texture2D)textCuchillo; 
					
				}else if(slot2Cont=="null"){
					slot2Cont="ArsenalCuchillo";
					slot2Text=(Texture2D)textCuchillo;
					
				}else if(slot3Cont=="null"){
					slot3Cont="ArsenalCuchillo";
					slot3Text=(Texture2D)textCuchillo;
					
				}
				
			}
			
			if(PlayerPrefs.GetInt("ArsenalBomba")==1)
			{
				if(slot1Cont=="null")
				{
					slot1Cont="ArsenalBomba";
					slot1Text=(Texture2D)textBomba; 
					
				}else if(slot2Cont=="null"){
					slot2Cont="ArsenalBomba";
					slot2Text=(Texture2D)textBomba;
					
				}else if(slot3Cont=="null"){
					slot3Cont="ArsenalBomba";
					slot3Text=(Texture2D)textBomba;
					
				}
				
				
			}
		}
		
		//AQUI TAMBIEN EN EL AWAKE VEMOS CUANTOS HUECOS DISPONIBLES DE ORIGEN EN 
		//EL AWAKE MOMENTO CONSTRUCCION ETC
		if(slot1Cont!="null" && slot2Cont!="null" && slot3Cont!="null"){
			
			// Stores the number of free slots. The checks assume slots fill from the top, which
			// the placement above ensures; for example, slots 1 and 2 full gives huecos=1.
			PlayerPrefs.SetInt("huecos",0);
			
		}else if(slot1Cont!="null" && slot2Cont!="null"){
			
			PlayerPrefs.SetInt("huecos",1);
			
		}else if(slot1Cont!="null"){
			
			PlayerPrefs.SetInt("huecos",2);
			
		}else
		{
			
			PlayerPrefs.SetInt("huecos",3);
			
		}
		
		Debug.Log("Huecos "+PlayerPrefs.GetInt("huecos"));
		
		
		refMuerteA3.suena=false;
		
		
		pulsadoTiempo = false;
		
		numPulsaciones=0;
		
		
		// Starts with the HUD icons visible; entering a dialogo or Salida trigger hides them.
		controlDialogo=true;
		
		aspectoGUIPrivado=aspectoGUI;
		//OBTENER ANCHO Y ALTO DE LA PANTALLA
		ancho = Screen.width ;
		alto = Screen.height;
		
		float ancho_x=0, alto_y=0, aparentaAlto=0, aparentaAncho=0; 
		// Screen size is read once here and not updated if the screen is resized later.
		aparentaAlto = textPergamino.height;
		aparentaAncho = textPergamino.width;
		
		ancho_x= ancho/aparentaAncho;
		alto_y = alto/aparentaAlto;
		
		// Slot rect width comes from the ballesta texture width × 0.8, and its height from that
		// texture's height × 0.8.
		float altoPoder=textBallesta.width*0.8f;
		float anchoPoder=textBallesta.height*0.8f;
		
		float efectivoPantalla=0.5833333f;
		
		//INICIALIZACION CORRECTA 
		r1 = new Rect (ancho - (aparentaAncho - altoPoder*efectivoPantalla), (0 + anchoPoder*67/120), altoPoder, anchoPoder);
		// All three slots share one x, measured from the right screen edge, and their y values
		// step through thirds of the screen height. Example: ancho=1024, scroll width 200,
		// ballesta width 100 gives a slot width of 80 and x = 1024 − (200 − 80×0.5833333) ≈
		// 870.67.
		r2 = new Rect (ancho - (aparentaAncho - altoPoder*efectivoPantalla), ((alto / 3) + anchoPoder*27/120), altoPoder, anchoPoder);
		r3 = new Rect (ancho - (aparentaAncho - altoPoder*efectivoPantalla), ((alto*2 / 3) - anchoPoder*13/120), altoPoder, anchoPoder);
		
		float tamPergN1=0.5f;
		float tamPergN2=1.25f;
		
		
		
		//VARIABLES PARA MAYOR ESCALA
		float escala1 = (ancho - tamPergN1*aparentaAncho);
		float escala2 = (ancho - aparentaAncho);
		float escala3 = (ancho - tamPergN2*aparentaAncho);
		
		
		
		// By default the scroll is drawn at its native width against the right edge, at full
		// screen height.
		posPergamino = new Rect((float)escala2,0,aparentaAncho, alto);
		
		
		//Ajustes para tamaños de estrellas abanico tiempo cajas
		
		
		//estrellas
		tamestrella = (float)texturaEstrella.width;
		//siguiente
		tamSiguiente= (float)texturaSiguiente.width;
		//monedas
		tamMoneda=(float)texturaMoneda.width;
		// Coin icon size is a fraction of its texture width; the branches below can replace it.
		tamMoneda*=0.05f;
		
		rectCrono = new Rect(5, 5,150, 85);
		fontSizeCrono=60;
		 
		//CONTROL IPHONE 4 4S
		if(ancho<900)
		{
			// Widths below 900 use a smaller clock and font, and widths above 1500 use a larger
			// one. The two tests cannot both match.
			tamMoneda=(float)texturaMoneda.width*0.05f;
			rectCrono = new Rect(5, 5,95, 55);
			fontSizeCrono=40;
			
			Debug.Log("IPHONE 4 Y 4S");
		
		}
		//CONTROL IPAD 3
		if(ancho>1500)
		{
			tamMoneda=(float)texturaMoneda.width*0.2f;
			rectCrono = new Rect(5,5,200,105);
			fontSizeCrono=80;
			Debug.Log("1500");
			
		}
		
		float factorImagenes=0;
		
		// Short screens halve the scroll and rebuild the slot rects scaled by 1.16 × 0.5. For
		// example, a slot width of 80 becomes 46.4.
		if(alto<584)
		{
			//ESTRELLAS
			tamestrella=(float)texturaEstrella.width*0.75f;
			//SIGUIENTE
			tamSiguiente= (float)texturaSiguiente.width*0.75f;
			//MONEDAS
			tamMoneda=(float)texturaMoneda.width*0.05f;
			//AJUSTES A PANATALLAS DE 480 ALTO
			factorImagenes=1.16f;
			efectivoPantalla=tamPergN1;
			posPergamino = new Rect((float)escala1,0,tamPergN1*aparentaAncho, alto);
			r1 = new Rect (ancho - (aparentaAncho - altoPoder*efectivoPantalla)*tamPergN1, (0 + anchoPoder*45/120), factorImagenes*tamPergN1*altoPoder, factorImagenes*tamPergN1*anchoPoder);
			r2 = new Rect (ancho - (aparentaAncho - altoPoder*efectivoPantalla)*tamPergN1, ((alto / 3) + anchoPoder*22.5f/120), factorImagenes*tamPergN1*altoPoder, factorImagenes*tamPergN1*anchoPoder);
			r3 = new Rect (ancho - (aparentaAncho - altoPoder*efectivoPantalla)*tamPergN1, ((alto*2 / 3) - anchoPoder*0/120), factorImagenes*tamPergN1*altoPoder, factorImagenes*tamPergN1*anchoPoder);
			
			Debug.Log("-- < 584 ---- alto="+alto+" altoPoder= "+anchoPoder+"------"+efectivoPantalla);
		}
		
		// Tall screens draw the scroll at 1.25 times its width and enlarge the stars and Next
		// button. This test cannot match together with the one above.
		if(alto>800)
		{
			tamMoneda=(float)texturaMoneda.width*0.05f;
			tamestrella=(float)texturaEstrella.width*1.5f;
			tamSiguiente= (float)texturaSiguiente.width*1.5f;
			factorImagenes=1f;
			posPergamino = new Rect((float)escala3,0,tamPergN2*aparentaAncho, alto);
			r1 = new Rect (ancho - (aparentaAncho - (tamPergN2-1)*altoPoder), (0 + anchoPoder*90/120), factorImagenes*tamPergN2*altoPoder, factorImagenes*tamPergN2*anchoPoder);
			r2 = new Rect (ancho - (aparentaAncho - (tamPergN2-1)*altoPoder), ((alto / 3) + anchoPoder*40/120), factorImagenes*tamPergN2*altoPoder, factorImagenes*tamPergN2*anchoPoder);
			r3 = new Rect (ancho - (aparentaAncho - (tamPergN2-1)*altoPoder), ((alto*2 / 3) - anchoPoder*10/120), factorImagenes*tamPergN2*altoPoder, factorImagenes*tamPergN2*anchoPoder);
			
			Debug.Log("-- > 800 ---- alto="+alto+" altoPoder= "+anchoPoder+"------"+efectivoPantalla);
		}
	
		// Must come last, because it places the HUD icons from the ancho and alto set above.
		BuscarElementos();
	}
	
	/// <summary>
	/// Creates a new empty GameObject only to hold the icon row's position; every call adds another
	/// one to the scene. Its position is used as GUI coordinates, not world coordinates.
	/// </summary>
	public virtual void BuscarElementos(){
		
		/*
		 * CREAMOS UN GAMEOBJECT
		 * Y LE DAMOS POSICIONES EN BASE A LA RESOLUCION DE LA PANTALLA
		 */
		
		refIconoLlave = new GameObject();
		// Example: ancho=1024 gives 64-pixel icons starting at x=128. At a height of 768 the row
		// moves to x=160, y=24.
		tamIcono=ancho/16;
		//PRIMERO MODIFICAMOS AL COMUN LUEGO A CADA CASO
		PonerPosicionX(refIconoLlave, ancho/8);
		PonerPosicionY(refIconoLlave, alto/64);
		
		if(alto==768 || alto==640)
		{
			//Inicializamos comun a todos
			PonerPosicionX(refIconoLlave, ancho/(8)+(ancho/32));
			PonerPosicionY(refIconoLlave, alto/32);
		}

		
		
		// Key, fan and box icons sit side by side, each one icon width to the right of the
		// previous.
		rectIconoLlave = new Rect(refIconoLlave.transform.position.x, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoAbanico = new Rect(refIconoLlave.transform.position.x+tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoCaja = new Rect(refIconoLlave.transform.position.x+(2*tamIcono), refIconoLlave.transform.position.y, tamIcono, tamIcono);
		
		
		
		//Reseteo valores
		llavesNivel=0;
		// Counts only objects found at this moment; FindGameObjectsWithTag returns active objects
		// only.
		abanicosNivel=0;
		cajasNivel=0;
		
		//Contador de llaves
		todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
		todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
		todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");
		
		
		
		//Contando llaves cajas abanicos
		llavesNivel = todasLasLlaves.Length;
		Debug.Log("Numero de llaves= "+llavesNivel);
		abanicosNivel=todasLasAbanicos.Length;
		cajasNivel=todasLasCajas.Length;
		Debug.Log("Hay "+llavesNivel+" Llaves en este nivel");
	}
	
	/// <summary>
	/// transform.position is a struct property, so it is read, changed and written back.
	/// </summary>
	private static void PonerPosicionX(GameObject objeto, float x)
	{
		Vector3 posicion = objeto.transform.position;
		posicion.x = x;
		objeto.transform.position = posicion;
	}
	
	private static void PonerPosicionY(GameObject objeto, float y)
	{
		Vector3 posicion = objeto.transform.position;
		posicion.y = y;
		objeto.transform.position = posicion;
	}
	
	/// <summary>
	/// Changes only the alpha of GUI.color and keeps its RGB. It affects every later GUI draw in
	/// the pass until set again.
	/// </summary>
	private static void AlfaGUI(float alfa)
	{
		Color color = GUI.color;
		color.a = alfa;
		GUI.color = color;
	}
		
	public virtual void Start() 
	{
		
		// Final y values the coin icon and coin text tween up to after the exit; screen-specific
		// branches below can override them.
		finalMoneda = alto*70/84;
		finalInfoMoneda=alto*70/88;
		
		//el problema es que he subido el dialogo antes y no va 
		//provoca pantalla vacia
		desactivarEsto=false;
		
		// Moves the transition texture one full width to the left, off screen.
		float x = -ancho;
	
		PonerPosicionX(referenciaTransicion, x);//sacar pos fuera de la pantalla

		PonerPosicionY(referenciaTransicion, 0f);
		
		float x1 = ancho/16;
		// The end panel starts one screen height above the top and is tweened to alto/16 by
		// fEmergente.
		PonerPosicionX(referenciaMensajeEmergente, x1);
		//posicionamiento pantalla
		PonerPosicionY(referenciaMensajeEmergente, -alto);
		finalEmergente=alto/16;
		tamEmergenteX = ancho*7/8;
		tamEmergenteY = alto*7/8;
		
		// The stars' x values are fixed fractions of the panel width: 45/128, 70/128 and 95/128.
		// Example: ancho=1024 gives a panel width of 896 and panel x=64, so the time star x = 64 +
		// 315 = 379. The stars start at y=alto, below the screen.
		float finalEstrellasX = referenciaMensajeEmergente.transform.position.x + (tamEmergenteX*45/128) ;
		PonerPosicionX(referenciaEstrellaTiempo, finalEstrellasX);
		PonerPosicionY(referenciaEstrellaTiempo, alto);
		// Common y that each earned star rises to.
		finalEstrellas=alto*70/128;
		
		float finalEstrellasY = referenciaMensajeEmergente.transform.position.x + (tamEmergenteX*70/128) ;
		PonerPosicionX(referenciaEstrellaAbanico, finalEstrellasY);
		PonerPosicionY(referenciaEstrellaAbanico, alto);

		
		float finalEstrellasZ = referenciaMensajeEmergente.transform.position.x + (tamEmergenteX*95/128) ;
		PonerPosicionX(referenciaEstrellaCajas, finalEstrellasZ);
		PonerPosicionY(referenciaEstrellaCajas, alto);

		
		/*MONEDAS EMERGENTE */
		
		float finalMonedasX = referenciaMoneda.transform.position.x + (tamEmergenteX*45/117) ;
		// The offset is added to the coin's own current x, so the result depends on where it was
		// placed in the scene.
		PonerPosicionX(referenciaMoneda, finalMonedasX);
		PonerPosicionY(referenciaMoneda, -alto);
	
		// Uses the coin's x as just set on the line above.
		float finalInfoMonedasX = referenciaMoneda.transform.position.x + (tamEmergenteX*45/4096) ;
		PonerPosicionX(referenciaInfoMoneda, finalInfoMonedasX);
		PonerPosicionY(referenciaInfoMoneda, -alto);
		
		if(ancho>1500)
		{
			
			tamMoneda=(float)texturaMoneda.width*0.1f;
			
			float finalMonedasXIpad3 = referenciaMoneda.transform.position.x + (tamEmergenteX*45/1000) ;
			PonerPosicionX(referenciaInfoMoneda, finalMonedasXIpad3);
			
			finalInfoMoneda=alto*70/87;
		/*MONEDAS EMERGENTE */
		}
	
		// Exact-height matches override the defaults. The width-960 branch runs last, so it wins
		// when more than one applies.
		if(alto==768)
		{
			finalMoneda = alto*70/92;
			finalInfoMoneda=alto*70/97;
			
		}
		
		if(alto==480)
		{
			finalInfoMoneda=alto*70/93;
		}
		
		if(ancho==960)
		{
			//ESTE PROBADO EN 14 IPHONE 5 SIMULATOR
			finalMoneda = alto*70/88;
			finalInfoMoneda=alto*70/95;
			
		}
		
	}
	
	/// <summary>
	/// Each tag is tested on its own, so one contact runs every block whose tag matches.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit) 
	
	{
		// HUD icons are hidden while the character is inside these triggers; OnTriggerExit shows
		// them again.
		if(hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida")
		{
			controlDialogo=false;
			
		}
		
		//Si esta en colision con la plataforma permite ir haciendola parent
		if(hit.gameObject.tag == "Plataforma")
		{
			// After both Plataforma blocks run, the final parent is the platform's transform, so
			// the character moves with it.
			this.gameObject.transform.parent=hit.gameObject.transform;
			
			this.gameObject.transform.parent=camara.transform;
			
			Debug.Log("Parentado");
		}
		if(hit.gameObject.tag == "Plataforma")
		{
			this.gameObject.transform.parent=hit.gameObject.transform;
			
			Debug.Log("Parentado");
		}
		
		//gusano pinchado
		if(hit.gameObject.tag == "Gusano")
		{
			Debug.Log("Gusano"); 
			// The worm is removed on contact after its sound plays.
			audio.PlayOneShot(gusano);                     
            Destroy(hit.gameObject);
		}  
		
		
		//gato pinchado
		if(hit.gameObject.tag == "Gato")
		{
			
			// Empties all three slots without using them; the stored PlayerPrefs counts and huecos
			// are left unchanged.
			audio.PlayOneShot(gatito);                     
          
			BorrarSkill(1);
			BorrarSkill(2);
			BorrarSkill(3);

		}  
		if(hit.gameObject.tag == "Salida")
		{
			// The level ends only when no active object tagged Llave remains, which makes
			// FindWithTag return null.
			llave = (GameObject) GameObject.FindWithTag("Llave");
			if(llave == null)
			{
				
				auxMoneda=PlayerPrefs.GetInt("monedas");
				
				// Adds this level's coins to the saved total and saves it back. Example: a saved
				// 120 plus 35 collected stores 155.
				misMonedas=managerMonedas.totalMonedas+auxMoneda;
				PlayerPrefs.SetInt("monedas", misMonedas);
				
				//Conteo cifras de Camara
				cadena=(misMonedas).ToString();
				Debug.Log("cadena "+cadena.Length);
				
				// Starts the coin display sequence, which waits 3 seconds before anything moves.
				StartCoroutine(contadorUnaCifra());
				
				Debug.Log("MONEDAS "+managerMonedas.totalMonedas);
				
				fEmergente("fin");
				
				//Cuando cojo la llave musica todo alto
				audio.volume=0.45f;
				audio.loop=false;
				audio.clip = victoria;
				audio.Play();
				
				GameObject.Find("Arriba").animation.Stop();
				
				personaje = (GameObject) GameObject.FindWithTag("Player");

				PlayerScript refTeleport =  (PlayerScript) personaje.GetComponent("PlayerScript");
				// Calls the static desactivar of PlayerScript directly; the component fetched on
				// the line above is not used for the call.
				PlayerScript.desactivar();
				
			}
			
		}
        if (hit.gameObject.tag == "Llave")
        {
			Debug.Log("Llave");
			audio.PlayOneShot(llaves);  
            Destroy(hit.gameObject);
			
			// Feeds the key icon; it goes fully opaque at zero.
			llavesNivel--;
		}
		if (hit.gameObject.tag == "Caja")
        {
				
            // Spawns the broken box half a unit above the original, keeping the original's
            // rotation.
            Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x,  hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
            Destroy(hit.gameObject);
			
			cajasNivel--;
			
			Objeto();
		}
		// Boss boxes are not counted in cajasNivel and always try to give a Ballesta.
		if (hit.gameObject.tag == "CajaBoss")
        {
				
            Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x,  hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			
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
        if (hit.gameObject.tag == "Pergamino")
        {
			// The scroll pickup only plays a sound and is removed.
			audio.PlayOneShot(sonido_ballesta);  
            Destroy(hit.gameObject);
		}
	}
	
	/// <summary>
	/// Leaving a platform unparents this object and parents the player object to the camera.
	/// </summary>
	public virtual void OnTriggerExit(Collider hit) 
	{
		Debug.Log("HA ENTRADO EL TRIGGER EN " + this.gameObject.name);
		
		//Al salir de la plataforma deja de ser parent del personaje
		if(hit.gameObject.tag == "Plataforma")
		{
			this.gameObject.transform.parent=null;
			
			player.transform.parent=camara.transform;
			Debug.Log("Desparentado");
		}
		
		if(hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida")
		{
			controlDialogo=true;
			
		}
	}
	
	/// <summary>
	/// Rolls the box reward and puts any item in the first free slot. Slots filled here do not
	/// change the stored huecos count.
	/// </summary>
	public virtual void Objeto()
	{
		float randValue = Random.value;
		
		// Truncates to a whole number from 0 to 100; Random.value can return 1.0, which gives 100.
		float azar = (float) (int) (randValue * 100.0f);
		
					// 0–9 gives a Ballesta (10%), 10–14 a Cuchillo, 15–19 Invisible and 20–24 a
					// Bomba, each 5%; anything else plays the plain box sound. Example: 0.137
					// gives 13, a Cuchillo. The reward sound plays even if all slots are full and
					// the item is lost.
					if (azar < 10)
					{
						audio.PlayOneShot(cajaExtra);
						
						skill="Ballesta";
						
						if(slot1Cont=="null")
						{
							
							slot1Cont=skill;
							slot1Text=(Texture2D)textBallesta;
							
							
							return;
						}else if(slot2Cont=="null"){
							
							slot2Cont=skill;
							slot2Text=(Texture2D)textBallesta;
							
							
							return;
						}else if(slot3Cont=="null"){
							
							slot3Cont=skill;
							slot3Text=(Texture2D)textBallesta;
							
							
							return;
						}
						
					}else if(azar < 15){

						audio.PlayOneShot(cajaExtra);
						skill="Cuchillo";
						
						if(slot1Cont=="null")
						{
							
							slot1Cont=skill;
							slot1Text=(Texture2D)textCuchillo;
							
							
							return;
						}else if(slot2Cont=="null"){
							
							slot2Cont=skill;
							slot2Text=(Texture2D)textCuchillo;
							
							
							return;
						}else if(slot3Cont=="null"){
							
							slot3Cont=skill;
							slot3Text=(Texture2D)textCuchillo;
							
							
							return;
						}
					}else if(azar < 20){

						audio.PlayOneShot(cajaExtra);
						skill="Invisible";
						
						if(slot1Cont=="null")
						{
							
							slot1Cont=skill;
							slot1Text=(Texture2D)textInvisible;
							
							
							return;
						}else if(slot2Cont=="null"){
							
							slot2Cont=skill;
							slot2Text=(Texture2D)textInvisible;
							
							
							return;
						}else if(slot3Cont=="null"){
							
							slot3Cont=skill;
							slot3Text=(Texture2D)textInvisible;
							
							
							return;
						}
					}else if(azar < 25){

						audio.PlayOneShot(cajaExtra);
						skill="Bomba";
						
						
						if(slot1Cont=="null")
						{
							
							slot1Cont=skill;
							slot1Text=(Texture2D)textBomba;
							
							
							
							return;
						}else if(slot2Cont=="null"){
							
							slot2Cont=skill;
							slot2Text=(Texture2D)textBomba;
							
							
							return;
						}else if(slot3Cont=="null"){
							
							slot3Cont=skill;
							slot3Text=(Texture2D)textBomba;
							
							
							return;
						}
					}
					else
					{
						// No item this time, only the ordinary box sound.
						audio.PlayOneShot(cajas);
					}
		
	}
	/// <summary>
	/// Fixed reward for boss boxes: a Ballesta in the first free slot, or nothing if all three are
	/// full.
	/// </summary>
	public virtual void Objeto2()
	{
						
						
						skill="Ballesta";
						
						if(slot1Cont=="null")
						{
							
							slot1Cont=skill;
							slot1Text=(Texture2D)textBallesta;
							
							
							return;
						}else if(slot2Cont=="null"){
							
							slot2Cont=skill;
							slot2Text=(Texture2D)textBallesta;
							
							
							return;
						}else if(slot3Cont=="null"){
							
							slot3Cont=skill;
							slot3Text=(Texture2D)textBallesta;
							
							
							return;
						}
						
				
	}
	
	/// <summary>
	/// The whole HUD is skipped while desactivarEsto is true.
	/// </summary>
	public virtual void OnGUI() 
	{
		//CONTROL DIALOGOS 
		//DESACTIVAR GUI
		if(desactivarEsto==false){
		
			
		Debug.Log(Batallaboss3.dialogoBatalla);
		
		/*
		 * MOVIMOS ELEMENTOS DE POSICION SEGUN EN FUNCION DE RESOLUCION DE PANTALLA
		 */
		if(controlDialogo == true)
		{
			
			// Icons stay faded to 0.3 alpha while items of that kind remain, and turn fully opaque
			// once all are collected.
			if (llavesNivel > 0)
	        {
				//transparencia control
				AlfaGUI(0.3f);
				GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
			}else{//CONTROL DE MOSTRAR TACHADOS LOS OBJETOS
				AlfaGUI(1);
				GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
			}
			
			if (abanicosNivel > 0)
	        {
				AlfaGUI(0.3f);
				GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
			}else{
				AlfaGUI(1);
				GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
			}
			
			// Boxes are counted live by tag here rather than from cajasNivel, so boss-box pickups
			// and other removals also count.
			if(GameObject.FindGameObjectsWithTag("Caja").Length >0)
			{
				AlfaGUI(0.3f);
				GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
			}else{
				AlfaGUI(1);
				GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
			}

			// Restores full opacity before the scroll and slots are drawn.
			AlfaGUI(1);
		}
		
		GUI.skin = aspectoGUI;
		GUI.skin.label.fontSize=fontSizeCrono;
		GUI.DrawTexture(posPergamino, textPergamino);

		
		// An empty slot has a null texture, so nothing is drawn for it.
		if (slot1Text != null)
        {
			GUI.DrawTexture (r1, slot1Text);
		}
	
		if (slot2Text != null)
        {
			GUI.DrawTexture (r2, slot2Text);
		}
		if (slot3Text != null)
        {
			GUI.DrawTexture (r3, slot3Text);
		}
		
		
		
		
		//CAMBIA COLOR SEGUN SI ESTA EN PLAZO O NO
		if(enTiempo || fin)
		{
			// This tint stays on for every later draw in the pass, including the transition,
			// panel, stars and coins. It is red once the time target has passed, until the level
			// ends.
			GUI.color= Color.white;
		}else{
			GUI.color= Color.red;
		}
        
		
		// Full-screen transition drawn at its object's position, off screen after Start.
		GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaTransicion);
		
		//PONER BOTON
		if (mostrarTiempo)
		{
			// The clock is a label-styled button; each tap sets pulsadoTiempo, which Update
			// counts.
			if (GUI.Button(new Rect(5, 5, 200, 100), informacion, "Label"))
			{
				Debug.Log("PULSADO "+ numPulsaciones);
				pulsadoTiempo = true;
			}
		}
			
			// The panel, stars and coin are drawn every frame at their objects' positions; they
			// become visible only when their tweens bring them on screen.
			GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x, referenciaMensajeEmergente.transform.position.y, tamEmergenteX, tamEmergenteY), texturaMensajeEmergente, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			
			GUI.DrawTexture(new Rect(referenciaMoneda.transform.position.x, referenciaMoneda.transform.position.y, tamMoneda, tamMoneda), texturaMoneda, ScaleMode.ScaleToFit);
			if (GUI.Button(new Rect(referenciaInfoMoneda.transform.position.x, referenciaInfoMoneda.transform.position.y, 200, 100), infoMonedas,"Label"))
			//Cuando cogemos monedas
				Debug.Log("MONEDAS");
			
			// Next button at the panel's lower right. It saves the earned flags and loads the area
			// scene; Fire2 after the end runs the same steps in Update.
			if (GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX*14/16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY*12/16 , tamSiguiente, tamSiguiente), texturaSiguiente)) 
             {
				// Removes the object tagged A2, if any, before the scene changes.
				referenciaNivel=(GameObject) GameObject.FindWithTag("A2");
				Debug.Log("ELIMINAR "+referenciaNivel);
				Destroy(referenciaNivel);
				
				GameObject refLlave=(GameObject) GameObject.FindWithTag("Llave");
				
				if(conseguidoTiempo)
				{
					PlayerPrefs.SetInt(areaT , 1);
				}
				if(conseguidoAbanico)
				{
					PlayerPrefs.SetInt(areaA , 1);
				}
				if(conseguidoCajas)
				{
					PlayerPrefs.SetInt(areaC , 1);
				}
				
				// Level and wall completion keys are saved only if no key is left.
				if(refLlave==null)
				{
					PlayerPrefs.SetInt(nivel , 1);
					PlayerPrefs.SetInt(muro , 1);
				}
					
				// Stored progress only goes up: if "A3" is 4 and nivelSuperado is 3, it is left at
				// 4.
				if(PlayerPrefs.GetInt("A3") <= nivelSuperado)
				{
					PlayerPrefs.SetInt("A3" , nivelSuperado);
				}
					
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
	//Desactivar Interfaz Pergamino y Niveles
	public static  void desactivarPergamino()
	{
		// Static, so other scripts can hide this HUD without holding a reference to it.
		desactivarEsto=true;
	}
	public static  void activarPergamino()
	{
		desactivarEsto=false;
	}	
	
	/// <summary>
	/// After 3 seconds, tweens the coin icon and text up to their final y, then starts the
	/// random-digit phase and arms the counting sound.
	/// </summary>
	public virtual IEnumerator contadorUnaCifra()
	{
		yield return new WaitForSeconds(3);
		iTween.MoveTo(referenciaMoneda, iTween.Hash("y",finalMoneda,"delay",0.1,"speed",3000));
		iTween.MoveTo(referenciaInfoMoneda, iTween.Hash("y",finalInfoMoneda,"delay",0.1,"speed",3000));
		contadorUnDigito=true;
		sonar=true;
		
	}
	
	/// <summary>
	/// Ends the random-digit phase and switches to showing the real total. Update starts one of
	/// these every frame during the random-digit phase, and each finishing copy writes the same
	/// values.
	/// </summary>
	public virtual IEnumerator esperarTiempo()
	{
		//el msj emergente como enunciado con la cifra segun el caso
		yield return new WaitForSeconds(2.5f);
		
		score=true;
		contadorUnDigito=false;
		
	}
	
	public virtual void Update(){
		
		// A missing "UsoResucitar" key counts as 1. The first frame that sees 1 resets it to 0,
		// spawns a shield, turns on galreroInvisible and places a Ballesta in the first free slot,
		// without changing huecos.
		if(PlayerPrefs.GetInt("UsoResucitar",1)==1)
		{
			
			PlayerPrefs.SetInt("UsoResucitar",0);
			
			Instantiate(escudo, new Vector3(transform.position.x,transform.position.y, transform.position.z), transform.rotation);
			
			galreroInvisible.active=true;
			
			if(slot1Cont=="null")
			{
				
				slot1Cont="Ballesta";
				slot1Text=(Texture2D)textBallesta;
				
				
				
			}else if(slot2Cont=="null"){
				
				slot2Cont="Ballesta";
				slot2Text=(Texture2D)textBallesta;
				
				
			}else if(slot3Cont=="null"){
				
				slot3Cont="Ballesta";
				slot3Text=(Texture2D)textBallesta;
				
			}
			
		}
		// While counting, the coin text shows a new random five-digit number every frame.
		if(contadorUnDigito)
		{
			
			
			//NUMERO AL AZAR MIENTRAS SE CUENTAN LAS MONEDAS
			infoMonedas=""+ Random.Range(10000,99999);
			StartCoroutine(esperarTiempo());
			// sonar is cleared at once, so the counting sound starts only once.
			if(sonar==true)
			{
				sonar=false;
				sourceCajas.clip= contadorMonedas;
				sourceCajas.Play();
			}
			
		}
		
		// Pads the saved total to five characters based on cadena's length; for example, 42
		// becomes "00042". A length of 1 falls through to the four-zero prefix.
		if(score==true)
		{
			//PONER EN BASE A CIFRAS EN FUNCION DE DIGITOS
			//5 digitos
			if(cadena.Length==5)
				infoMonedas=""+ PlayerPrefs.GetInt("monedas");
			
			else if (cadena.Length==4)
				infoMonedas="0"+ PlayerPrefs.GetInt("monedas");
			
			else if (cadena.Length==3)
				infoMonedas="00"+ PlayerPrefs.GetInt("monedas");
			
			else if (cadena.Length==2)
				infoMonedas="000"+ PlayerPrefs.GetInt("monedas");
			
			else
				infoMonedas="0000"+ PlayerPrefs.GetInt("monedas");
			
		}
		
		if(seguirContando==true){
		// Whole seconds since the level loaded, for example 125 gives 2 minutes and 5 seconds.
		tiempo = (int)Time.timeSinceLevelLoad;
		}
		tiempoMin = tiempo/60;
	  	tiempoSeg = tiempo % 60;
		
		// Pads single-digit seconds, so 125 seconds reads "2:05".
		if(tiempoSeg<=9)
		{
			//IGUAL QUE PARA EL CONTEO MONEDAS
			//PARA UNIFORMIDAD DE RESOLUCION AJUSTE A 0N ANTES DE LA CIFRA
			informacion = tiempoMin + ":0" + tiempoSeg;
			
			
		}else{
			
			informacion = tiempoMin + ":" + tiempoSeg;
		}
		
		//POR AHORA SOLO CONTROLAR TIEMPO
		
		if(tiempoMin<tiempoObjetivo)
		{
			// With tiempoObjetivo=3, the clock turns red from 3:00. fEmergente raises the target
			// to 999 when the time star is earned.
			enTiempo=true;
		}else{
			enTiempo=false;
		}
		
		// Timer runs on frame time and clears the tap count at 20 seconds.
		Timer += Time.deltaTime;
		if (Timer >= 20)
		{
			Timer = 0;
			numPulsaciones = 0;
		}
		
		//PausarJuego
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Start"))
		{
			// Pausing requires startPulsado, is handed to the object tagged Pausa, and hides this
			// whole HUD through desactivarEsto.
			if(startPulsado==true)
			{
			
				//escondo mensaje activacion invisibilidad
				DuracionInvisible.contar=false;
				
				usarPoderes = false;
			
				//desactivo los poderes
				pausarA3L3.pauseHabilitado=true;
			
				startPulsado=false;
			
				Debug.Log("pauso el juego");

				referenciaPausar = (GameObject) GameObject.FindWithTag("Pausa");
			
				objetoPausaA3L3.pulsado=true;
				//activo script de pausar
				pausarA3L3 pausarScript = (pausarA3L3) referenciaPausar.GetComponent("pausarA3L3");
				// The Pausa object must have a pausarA3L3 component, since it is enabled here
				// without a null check.
				pausarScript.enabled = true;
				//muestro pergamino de presentacion
				pausarA3L3.pausando();
				//desactivo GUI pergamino general
				objetoPausaA3L3.mostrar=false;
			
				//escondo dialogos
				desactivarEsto=true;
			
			}
		}
		//WII CONTROL ESCAPE
		if(Input.GetButtonDown("Fire2") && habilitarBotonFire1==true)
		{
			
			// Works only after fEmergente has set habilitarBotonFire1, and performs the same
			// save-and-load steps as the Next button.
			referenciaNivel=(GameObject) GameObject.FindWithTag("A2");
			Debug.Log("ELIMINAR "+referenciaNivel);
			Destroy(referenciaNivel);
			
			GameObject refLlave=(GameObject) GameObject.FindWithTag("Llave");
				
			if(conseguidoTiempo)
			{
				PlayerPrefs.SetInt(areaT , 1);
			}
			if(conseguidoAbanico)
			{
				PlayerPrefs.SetInt(areaA , 1);
			}
			if(conseguidoCajas)
			{
				PlayerPrefs.SetInt(areaC , 1);
			}
			
			if(refLlave==null)
			{
				PlayerPrefs.SetInt(nivel , 1);
				PlayerPrefs.SetInt(muro , 1);
			}
				
			if(PlayerPrefs.GetInt("A3") <= nivelSuperado)
			{
				PlayerPrefs.SetInt("A3" , nivelSuperado);
			}
				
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
		//END
		if(pulsadoTiempo == true)
		{
			// Taps are counted here, one per press, not in OnGUI.
			pulsadoTiempo = false;
			numPulsaciones++;
		}
		// The texture swaps when exactly 10 taps are reached inside one 20-second window.
		if(numPulsaciones==10)
		{
			Arriba.renderer.material.SetTexture("_MainTex", GalreroNegro);
		}
		

		// Fire3, Jump and Fire2 use slots 1, 2 and 3. Before the end, Fire2 uses slot 3; after
		// fEmergente turns powers off, only its exit role above remains.
		if(usarPoderes == true)
		{
			if(Input.GetButtonDown("Fire3")) // Proceso de usar el objeto en el slow 1
			{
				//wii se ejecuntanto 3 veces con una pulsacion ha de ser una vez
				pausarA3L3.espero=true;
				
				// The slot is cleared even when it was empty; UsarSkill ignores "null", so nothing
				// happens then.
				UsarSkill (slot1Cont);
				BorrarSkill(1);
			}
			if(Input.GetButtonDown("Jump")) // Proceso de usar el objeto en el slow 2
			{	
			
				//wii se ejecuntanto 3 veces con una pulsacion ha de ser una vez
				pausarA3L3.espero=true;
				
				UsarSkill (slot2Cont);
				BorrarSkill(2);
			}
			
			if(Input.GetButtonDown("Fire2")) // Proceso de usar el objeto en el slow 3
			{
				
				//wii se ejecuntanto 3 veces con una pulsacion ha de ser una vez
				pausarA3L3.espero=true;
				
				UsarSkill (slot3Cont);
				BorrarSkill(3);
				
			}
		
		
		
		if (Input.touchCount > 0)
		{
			foreach(Touch toque in Input.touches)
			{
			    Vector2 i = toque.position;
				// Touch y counts up from the bottom of the screen while GUI rects count down from
				// the top, so y is flipped before testing.
				i.y = Screen.height - i.y;

				
				// This test runs every frame for each touch, not only when a touch begins. A held
				// finger uses the slot on the first frame, after which the slot holds "null" and
				// further hits do nothing.
				if(r1.Contains(i))
				{
					UsarSkill (slot1Cont);
					BorrarSkill(1);
				}
				if(r2.Contains(i))
				{
					UsarSkill (slot2Cont);
					BorrarSkill(2);
				}
					
				if(r3.Contains(i))
				{
					UsarSkill (slot3Cont);
					BorrarSkill(3);
				}
			}
		}
		
		}
	}
	//Esferas quitadas al usar
	public virtual void UsarSkill( string i)
	{

		// Any name not listed, including "null", does nothing.
		switch(i)
		{
			case "Ballesta":
				UsarBallesta();
				break;
			
			case "ArsenalBallesta":
				UsarArsenalBallesta();
				break;
				
			case "Cuchillo":
				UsarCuchillo();
			break;
			
			case "ArsenalCuchillo":
				UsarArsenalCuchillo();
			break;	
			
			case "Invisible":
				UsarInvisible();
			break;
			
			case "Bomba":
				UsarBomba();
			break;
			
			case "ArsenalBomba":
				UsarArsenalBomba();
			break;
			
			case "Escudo":
				UsarEscudo();
			break;
			
			case "3Escudo":
				Usar3Escudo();
			break;
			
			case "Escudo5":
				UsarEscudo5();
			break;
				
			case "Invisible5":
				UsarInvisible5();
			break;
				
		}
		
	}
	public virtual void ComprobarArsenal()
	{
		
		// Clears the Arsenal flag once all three arsenal counts are zero, so the next Awake skips
		// the arsenal block. GetInt returns 0 for a missing key.
		if(PlayerPrefs.GetInt("ArsenalBallesta")==0 && PlayerPrefs.GetInt("ArsenalCuchillo")==0 && PlayerPrefs.GetInt("ArsenalBomba")==0)
		{
			PlayerPrefs.SetInt("Arsenal",0);
		}
	}
	
	public virtual void UsarArsenalBallesta()
	{
		int bList;
		
		
		// Lowers the stored count by one and adds a free slot to huecos. Example: ArsenalBallesta
		// 1 becomes 0, and the next Awake no longer places it.
		bList= PlayerPrefs.GetInt("ArsenalBallesta")-1;
		PlayerPrefs.SetInt("ArsenalBallesta",bList);
		
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
		
		ComprobarArsenal();
		
		//usa la ballesta del arsenal
		audio.PlayOneShot(sonido_ballesta);
		Instantiate(ballesta, new Vector3(transform.position.x,transform.position.y, transform.position.z), transform.rotation);
	}
	
	public virtual void UsarArsenalCuchillo()
	{
		
		int cList;
		
		
		cList= PlayerPrefs.GetInt("ArsenalCuchillo")-1;
		PlayerPrefs.SetInt("ArsenalCuchillo",cList);
		
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
		
		ComprobarArsenal();
		
		
		
		audio.PlayOneShot(espada);
		// The knife spawns 1.8 units below the character.
		Instantiate(cuchillo, new Vector3(transform.position.x,transform.position.y-1.8f, transform.position.z), transform.rotation);
	}
	
	public virtual void UsarArsenalBomba()
	{
		
		// Spawns the prefab held in the pergamino field, with the bomba sound.
		PlayerPrefs.SetInt("ArsenalBomba",PlayerPrefs.GetInt("ArsenalBomba")-1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
		
		ComprobarArsenal();
		
		audio.PlayOneShot(bomba);
		//La bomba
        Instantiate(pergamino, new Vector3(transform.position.x,transform.position.y, transform.position.z), transform.rotation);

	}
	
	public virtual void Usar3Escudo()
	{
		
		// Lowers the saved shield count so the next Awake places one fewer; for example, 3 becomes
		// 2.
		PlayerPrefs.SetInt("3Escudos",PlayerPrefs.GetInt("3Escudos")-1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		Debug.Log("3Escudos "+PlayerPrefs.GetInt("3Escudos"));
		
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
		
		audio.PlayOneShot(sonido_escudo);
        Instantiate(escudo, new Vector3(transform.position.x,transform.position.y, transform.position.z), transform.rotation);

	}
	
	public virtual void UsarEscudo5()
	{
		
		PlayerPrefs.SetInt("Escudo5M",PlayerPrefs.GetInt("Escudo5M")-1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		Debug.Log("Escudo5M "+PlayerPrefs.GetInt("Escudo5M"));
		
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
		
		audio.PlayOneShot(sonido_escudo);
        // Loads the prefab by name from a Resources folder as a Transform, so a prefab named
        // escudo5M must exist there.
        Instantiate(((Transform)(Resources.Load("escudo5M",typeof(Transform)))), new Vector3(transform.position.x,transform.position.y, transform.position.z), transform.rotation);

	}
	
	public virtual void UsarInvisible5()
	{
		
		PlayerPrefs.SetInt("Invisible5M",PlayerPrefs.GetInt("Invisible5M")-1);
		PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos")+1);
		Debug.Log("Invisible5M "+PlayerPrefs.GetInt("Invisible5M"));
		
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
		
		audio.PlayOneShot(invisivilidad);
        // Activates the invisible5 object; this class never turns it off.
        invisible5.SetActive(true);

	}
	
	
	
	/// <summary>
	/// Items won from boxes use these plain versions, which change no PlayerPrefs counts, unlike
	/// the arsenal and shield versions.
	/// </summary>
	public virtual void UsarBallesta()
	{
		audio.PlayOneShot(sonido_ballesta);
		Instantiate(ballesta, new Vector3(transform.position.x,transform.position.y, transform.position.z), transform.rotation);
	}
	
	public virtual void UsarCuchillo()
	{

		audio.PlayOneShot(espada);
		Instantiate(cuchillo, new Vector3(transform.position.x,transform.position.y-1.8f, transform.position.z), transform.rotation);
	}
	public virtual void UsarInvisible()
	{
		audio.PlayOneShot(invisivilidad);
		galreroInvisible.SetActive(true);
	}
	
	public virtual void UsarBomba()
	{
		audio.PlayOneShot(bomba);
		//La bomba
        Instantiate(pergamino, new Vector3(transform.position.x,transform.position.y, transform.position.z), transform.rotation);

	}
	public virtual void UsarEscudo()
	{
		audio.PlayOneShot(sonido_escudo);
		Instantiate(escudo, new Vector3(transform.position.x,transform.position.y, transform.position.z), transform.rotation);
	}
	
	/// <summary>
	/// Empties one slot, numbered 1 to 3; any other number does nothing. huecos is not changed
	/// here.
	/// </summary>
	public virtual void BorrarSkill( int i)
	{
		
		
		switch(i)
		{
			case 1:
				
				slot1Cont="null";
				slot1Text=null;
				
				break;
			case 2:
				
				slot2Cont="null";
				slot2Text=null;
				
				break;
			case 3:
				
				slot3Cont="null";
				slot3Text=null;	
				
				break;
				
		}
		
	}
	
	//Esto es el final lo llamamos.
	
	public virtual void fEmergente(string tipo)
	{
		
		// Only "fin" has a case, but any tipo still slides the panel in, enables the Fire2 exit
		// and turns powers off.
		switch (tipo)
		{
			case "fin":
				
				fin=true;
				
				// Shows the success panel and clears the slot textures and contents, so the HUD no
				// longer shows items.
				texturaMensajeEmergente=GUIbien;
				
			    //NONE TEXTURES
				textPergamino = null;
				textBallesta = null;
				textCuchillo = null;
				textInvisible = null;
				textBomba = null;
				textEscudo = null;
				
				slot1Cont="null";
				slot1Text=null;
				slot2Cont="null";
				slot2Text=null;
				slot3Cont="null";
				slot3Text=null;
				
				// The time star is earned only if the level ends before the target minute. The 999
				// target keeps the clock white from then on, and the star delays of 1, 1.5 and 2
				// seconds make the stars rise one after another.
				if(enTiempo==true)
				{
					tiempoObjetivo = 999;
					iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y",finalEstrellas,"delay",1,"speed",3000));
					conseguidoTiempo=true;
				}
				
				
				// The fan and box stars are earned only when no object with that tag is left.
				GameObject refAbanico=(GameObject) GameObject.FindWithTag("Abanico");
				if(refAbanico == null)
				{
					iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y",finalEstrellas,"delay",1.5,"speed",3000));
					conseguidoAbanico=true;
				}
				
				
				GameObject refCofre=(GameObject) GameObject.FindWithTag("Caja");
				if(refCofre== null)
				{
					iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y",finalEstrellas,"delay",2,"speed",3000));
					conseguidoCajas=true;
				}
				
				break;
		}
		// Tweens the panel down to alto/16, then enables the Fire2 exit and disables slot input.
		iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y",finalEmergente,"delay",0.1,"speed",3000));
		habilitarBotonFire1=true;
		usarPoderes=false;
		return;
		
	}
}
