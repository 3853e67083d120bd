using UnityEngine;


[System.Serializable]
[RequireComponent (typeof (AudioSource))]
public class PersonajeA3L5: MonoBehaviour 
{
//Init variables
	//Panel Poderes
	public int area =1;
	public string areaT="a1l1t";		//Tiempo (t)
	public string areaA="a1l1a";		//Abanicos (a)
	public string areaC="a1l1c";		//Cajas (c)
	
	public Rigidbody CajaRota; 			//Cajas
	//Slots
	public GUISkin aspectoGUI; 			//Skin usado

	public Texture textPergamino; 		//imagen del pergamino 
	public Texture textBallesta; 		//imagen de la ballesta 
	public Texture textCuchillo; 		//imagen del cuchillo 
	public Texture textInvisible; 		//imagen de la invisibilidad 
	public Texture textBomba; 			//imagen de la bomba
	public Texture textEscudo; 			//imagen del escudo
	
	public Rigidbody ballesta; 			//instancia de prefab ballesta
	public Rigidbody cuchillo; 			//instancia de prefab cuchillo
	public Rigidbody pergamino; 		//instancia de prefab pergamino
	public Rigidbody escudo; 			//instancia de prefab escudo
	public Rigidbody invisible; 		//instancia de prefab invisible
	
//Sonidos
	public AudioClip cajas;				//sonido al romper una caja
	public AudioClip llaves;			//sonido al recoger una llave
	public AudioClip abanico;			//sonido al recoger un abanico
	public AudioClip sonido_ballesta;	//sonido de la ballesta
	public AudioClip espada;			//sonido del cuchillo
	public AudioClip sonido_escudo;		//sonido del escudo
	public AudioClip bomba;				//sonido de la bomba
	public AudioClip victoria;			//sonido al terminar el nivel
	public AudioClip gatito;			//sonido del gato
	public AudioClip gusano;			//sonido del gusano
	public AudioClip invisivilidad;		//sonido de la invisibilidad
	
	private Rect r1; 		//Poder que esta asociado al slot 1
	private Rect r2; 		//Poder que esta asociado al slot 2
	private Rect r3; 		//Poder que esta asociado al slot 3
//Panel Skill
	
	private GameObject llave; 	//Variable para buscar la llave en el nivel
	
	
	
	private string skill=string.Empty;  //Guarda el objeto por el que se han asignado poderes para los slot
	private string slot1Cont ="null"; 	//Guarda si el slot1 esta usado o no
	private Texture2D slot1Text; 		//Guarda la imagen en el slot1
	private string slot2Cont ="null"; 	//Guarda si el slot2 esta usado o no
	private Texture2D slot2Text; 		//Guarda la imagen en el slot2
	private string slot3Cont ="null"; 	//Guarda si el slot3 esta usado o no
	private Texture2D slot3Text; 		//Guarda la imagen en el slot3
	
	
	
//Transicion entre niveles
	public GameObject referenciaTransicion;  	//Guarda la referencia de la masid de transicion
	public Texture texturaTransicion; 			//Textura detras del pergamino
	
	   
	
//Tiempo
	public int tiempoObjetivo=3;  				//Tiempo objetivo en minutos
	public GUISkin aspecto;  					//Skin usado
	//para el crono de la parte superior izquierda
	private int tiempo; 	//Guarda el tiempo transcurrido en segundos desde que empezo el nivell
	private int tiempoSeg; 	//Almacena el tiempo en segundos
	private int tiempoMin; 	//Almacena el tiempo en minutos
	private string informacion; //Guarda la información a mostrar
	private bool enTiempo = true; //Nos dice si el nivell se ha superado o no

	
//Mensaje emergente
	public GameObject referenciaMensajeEmergente; 		//Guarda la referencia del movil L5
	public GameObject referenciaEstrellaAbanico; 		//Guarda la referencia de la estrella abanico
	public GameObject referenciaEstrellaTiempo; 		//Guarda la referencia de la estrella timepo
	public GameObject referenciaEstrellaCajas; 			//Guarda la referencia de la estrella caja
	
	private bool conseguidoTiempo=false; 				//Guarda si has conseguido la estrella en tiempo
	private bool conseguidoAbanico=false; 				//Guarda si has conseguido la estrella abanico
	private bool conseguidoCajas=false; 				//Guarda si has conseguido la estrella caja
	
	public Texture texturaEstrella; 					//Guarda la textura de la estrella
	private Texture texturaMensajeEmergente; 			//Guarda la textura de bien o fracaso
	
	public Texture GUIbien; 							//Guarda la textura del movil L5 con bien
	public Texture GUIfracaso; 							//Guarda la textura del movil L5 con fracaso
	
	public Texture texturaSiguiente; 					//Guarda la textura del boton siguiente
	private bool fin=false; 							//Control si es el fin del nivel o no (para saber si muestra estrellas, etc)
	
	public Camera camara; 								//Guarda la referencia de la camara
	public GameObject PlayerObject; 					//Guarda la referencia del personaje
	private Rect posPergamino; 							//Guarda la posicion del pergamino
	
	public Texture textRojo; 							//Textura roja
//Medidas
	private float ancho;								//Dimension ancho
	private float alto;									//Dimension alto
	private float tamEmergenteX;						//Dimension ancho del mensaje emergente
	private float tamEmergenteY;						//Dimension alto del mensaje emergente
	private System.Object finalEmergente;				//Posicion del movil desplegado
	private float tamSiguiente; 						//Dimension del boton siguiente
	private float tamestrella; 							//Dimension de las estrellas
	private float finalEstrellas; 						//Posicion final de las estrellas
	private Rect rectCrono; 							//Dimensiones del cuadrado del crono
	private int fontSizeCrono; 							//Tamaño de fuente del crono
	

//Contar Llaves
	private GameObject referenciaNivel;					//Guarda la referencia del nivel actual
	private int llavesNivel;							//Guarda el numero de llaves que hay en el nivel
	private int cajasNivel;								//Guarda el numero de cajas que hay en el nivel
	private int abanicosNivel;							//Guarda el numero de abanicos que hay en el nivel
	
	private GameObject[] todasLasLlaves;				//Guarda las llaves que hay en el nivel actual
	private GameObject[] todasLasAbanicos;				//Guarda los abanicos que hay en el nivel actual
	private GameObject[] todasLasCajas;					//Guarda las cajas que hay en el nivel actual
//Iconos en L5	
	private GameObject refIconoLlave;					//Referencia de apoyo para saber donde colocar los iconos y no tener que hacerlo manualmente
	private float tamIcono;								//Guarda el tamaño del icono
	private Rect rectIconoLlave;						//Guarda el cuadrado (rectangulo) del icono llave
	private Rect rectIconoAbanico;						//Guarda el cuadrado (rectangulo) del icono abanico
	private Rect rectIconoCaja;							//Guarda el cuadrado (rectangulo) del icono caja
	public Texture texturaIconoLlave;					//Guarda la textura del icono llave
	public Texture texturaIconoAbanico;					//Guarda la textura del icono abanico
	public Texture texturaIconoCaja;					//Guarda la textura del icono caja
	
	[System.NonSerialized]
	public static bool controlDialogo;					//Variable booleana para saber cuando ha finalizado un dialogo (para usarlas habilidades o no)
	[System.NonSerialized]
	public static bool mostrarTiempo = true; 			//Variable booleana que nos indica si mostrar el cronometro o no
	[System.NonSerialized]
	public static bool usarPoderes = true;				//Variable booleana que indica si se puede utilizar poderes o no (en pausa no se pueden utilizar poderes)
	[System.NonSerialized]
	public static bool startPulsado = true; 			//Variable booleana para saber si el boton start fue presionado o no (así cuando se ejecute OnGUI() no se ejecuta 50 veces);
	[System.NonSerialized]
	public static bool bloquearPause = true; 			//Variable booleana que nos indica que el pause esta activo (distinguirlo del nivel 4 que no hay pausa)
	[System.NonSerialized]
	private static bool desactivarEsto;					//Variable booleana privada para la pantalla final
//Variables Galrero Negro (easter Egg)
	private int numPulsaciones = 0;						//Acumulador de pulsaciones
	private float Timer;								//Timer (donde se resetea el numero de pulsaciones)
	private bool pulsadoTiempo = false;					//Variable booleana que nos indica si se ha pulsado el crono o no.
	public Texture GalreroNegro;							//Guarda la textura del secreto
	public GameObject Arriba;							//Guarda la referencia del hud
	
//otros	
	private GameObject personaje;						//Guarda la referencia del personaje	
	private GameObject referenciaPausar;				//Guarda la referencia de la instancicación del pausa
	public GameObject galreroInvisible;					//Guarda la referencia de la invisibilidad
	public string nivel= "a1l1";						//Comprobar si el nivel anterior ha desbloqueado el pasar al siguiente
	public string muro="Ma1l1";							//Comprueba si la llave de este nivel activa la barrera
	public GameObject invisible5;						//Guarda la referencia del prefab invisibilidad x5
	
	private int auxHuecos;								//Auxiliar que nos informa cuantos huecos hay en los poderes
	
	private GameObject presentacionNiveles;				//Guarda la referencia de la presentación de los niveles
	
	private bool habilitarBotonFire1;					//Habilita el uso del botonFire1, para pasar al siguiente nivel sin navegador o app
	
	public Texture textEscudo5;							//Escudo x5				
	public Texture textInvisible5;						//Invisibilidad x5
	
	
	public int nivelSuperado;							//Guarda si es el la primera vez que se juegan o no el nivel

	public virtual void  Awake(){
	
		usarPoderes = true;  //Inicializar
		Debug.Log("Huecos "+ PlayerPrefs.GetInt("huecos"));
		Debug.Log("Resucitar "+PlayerPrefs.GetInt("Resucitar"));
//Inventario de Poderes		
	
			
		int pEscudoX3 = PlayerPrefs.GetInt("3Escudos");
		// Each saved power type fills the first free slot in the order 1, 2, 3. A stored count of
		// 2 or 3 repeats the placement that many times. Only the values 1 to 3 place anything, and
		// a 0 or a missing key leaves the slots untouched.
		if(pEscudoX3 == 1){
			if(slot1Cont == "null"){
					slot1Cont ="3Escudo";       
					slot1Text = (Texture2D)textEscudo;
				}else if(slot2Cont == "null"){
					slot2Cont ="3Escudo";
					slot2Text = (Texture2D)textEscudo;
				}else if(slot3Cont == "null"){
					slot3Cont ="3Escudo";
					slot3Text = (Texture2D)textEscudo;
				}
		}else if(pEscudoX3== 2){
			// When a count of 2 finds only one slot free, the second pass matches no branch and
			// places nothing.
			for(int i=0 ; i<PlayerPrefs.GetInt("3Escudos"); i++){
				if(slot1Cont == "null"){
					slot1Cont ="3Escudo";       
					slot1Text = (Texture2D)textEscudo;
				}else if(slot2Cont == "null"){
					slot2Cont ="3Escudo";
					slot2Text = (Texture2D)textEscudo;
				}else if(slot3Cont == "null"){
					slot3Cont ="3Escudo";
					slot3Text = (Texture2D)textEscudo;
				}
			}
		}else if(pEscudoX3== 3){
			for(int i=0 ; i<PlayerPrefs.GetInt("3Escudos"); i++){
				if(slot1Cont == "null"){
					slot1Cont ="3Escudo";       
					slot1Text = (Texture2D)textEscudo;
				}else if(slot2Cont == "null"){
					slot2Cont ="3Escudo";
					slot2Text = (Texture2D)textEscudo;
				}else if(slot3Cont == "null"){
					slot3Cont ="3Escudo";
					slot3Text = (Texture2D)textEscudo;
				}
			}
		}
		
		// The inventory types are read in a fixed order: 3Escudos, Escudo5M, Invisible5M, then the
		// arsenal. Earlier types take the slots first, so a later type can find no room.
		int pEscudo5 = PlayerPrefs.GetInt("Escudo5M");
		if(pEscudo5 == 1){
			if(slot1Cont == "null"){
					slot1Cont ="Escudo5";       
					slot1Text = (Texture2D)textEscudo5;
				}else if(slot2Cont == "null"){
					slot2Cont ="Escudo5";
					slot2Text = (Texture2D)textEscudo5;
				}else if(slot3Cont == "null"){
					slot3Cont ="Escudo5";
					slot3Text = (Texture2D)textEscudo5;
				}
		}else if(pEscudo5== 2){
			for(int i=0 ; i<PlayerPrefs.GetInt("Escudo5M"); i++){
				if(slot1Cont == "null"){
					slot1Cont ="Escudo5";       
					slot1Text = (Texture2D)textEscudo5;
				}else if(slot2Cont == "null"){
					slot2Cont ="Escudo5";
					slot2Text = (Texture2D)textEscudo5;
				}else if(slot3Cont == "null"){
					slot3Cont ="Escudo5";
					slot3Text = (Texture2D)textEscudo5;
				}
			}
		}else if(pEscudo5== 3){
			for(int i=0 ; i<PlayerPrefs.GetInt("Escudo5M"); i++){
				if(slot1Cont == "null"){
					slot1Cont ="Escudo5";       
					slot1Text = (Texture2D)textEscudo5;
				}else if(slot2Cont == "null"){
					slot2Cont ="Escudo5";
					slot2Text = (Texture2D)textEscudo5;
				}else if(slot3Cont == "null"){
					slot3Cont ="Escudo5";
					slot3Text = (Texture2D)textEscudo5;
				}
			}
		}
		
		
		
		
		int pInvisible5 = PlayerPrefs.GetInt("Invisible5M");
		if(pInvisible5 == 1){
			if(slot1Cont == "null"){
					slot1Cont ="Invisible5";       
					slot1Text = (Texture2D)textInvisible5;
				}else if(slot2Cont == "null"){
					slot2Cont ="Invisible5";
					slot2Text = (Texture2D)textInvisible5;
				}else if(slot3Cont == "null"){
					slot3Cont ="Invisible5";
					slot3Text = (Texture2D)textInvisible5;
				}
		}else if(pInvisible5== 2){
			for(int i=0 ; i<PlayerPrefs.GetInt("Invisible5M"); i++){
				if(slot1Cont == "null"){
					slot1Cont ="Invisible5";       
					slot1Text = (Texture2D)textInvisible5;
				}else if(slot2Cont == "null"){
					slot2Cont ="Invisible5";
					slot2Text = (Texture2D)textInvisible5;
				}else if(slot3Cont == "null"){
					slot3Cont ="Invisible5";
					slot3Text = (Texture2D)textInvisible5;
				}
			}
		}else if(pInvisible5== 3){
			for(int i=0 ; i<PlayerPrefs.GetInt("Invisible5M"); i++){
				if(slot1Cont == "null"){
					slot1Cont ="Invisible5";       
					slot1Text = (Texture2D)textInvisible5;
				}else if(slot2Cont == "null"){
					slot2Cont ="Invisible5";
					slot2Text = (Texture2D)textInvisible5;
				}else if(slot3Cont == "null"){
					slot3Cont ="Invisible5";
					slot3Text = (Texture2D)textInvisible5;
				}
			}
		}
		// Arsenal powers are only loaded while the "Arsenal" flag is 1. Each arsenal key adds a
		// slot only if its count is exactly 1.
		if(PlayerPrefs.GetInt("Arsenal")== 1){
			if(PlayerPrefs.GetInt("ArsenalBallesta") == 1){
				if(slot1Cont == "null"){
					slot1Cont = "ArsenalBallesta";
					slot1Text = (Texture2D)textBallesta;
				}else if(slot2Cont == "null"){
					slot2Cont = "ArsenalBallesta";
					slot2Text = (Texture2D)textBallesta;
				}else if(slot3Cont == "null"){
					slot3Cont = "ArsenalBallesta";
					slot3Text = (Texture2D)textBallesta;
				}
			}
			
			if(PlayerPrefs.GetInt("ArsenalCuchillo") == 1){
				if(slot1Cont == "null"){
					slot1Cont = "ArsenalCuchillo";
					slot1Text = (Texture2D)textCuchillo;
				}else if(slot2Cont == "null"){
					slot2Cont = "ArsenalCuchillo";
					slot2Text = (Texture2D)textCuchillo;
				}else if(slot3Cont == "null"){
					slot3Cont = "ArsenalCuchillo";
					slot3Text =(Texture2D) textCuchillo;
				}
			}
			
			if(PlayerPrefs.GetInt("ArsenalBomba")== 1){
				if(slot1Cont == "null"){
					slot1Cont = "ArsenalBomba";
					slot1Text = (Texture2D)textBomba;
				}else if(slot2Cont == "null"){
					slot2Cont = "ArsenalBomba";
					slot2Text = (Texture2D)textBomba;
				}else if(slot3Cont == "null"){
					slot3Cont = "ArsenalBomba";
					slot3Text = (Texture2D)textBomba;
				}
			}
		}
		// Slots are always filled in the order 1, 2, 3, so checking them as prefixes is enough to
		// count the free ones. For example, slots 1 and 2 filled gives huecos 1, and no slot
		// filled gives 3.
		if(slot1Cont != "null" && slot2Cont != "null" && slot3Cont != "null"){
			PlayerPrefs.SetInt("huecos", 0);
		}else if(slot1Cont != "null" && slot2Cont != "null"){
			PlayerPrefs.SetInt("huecos", 1);
		}else if(slot1Cont != "null"){
			PlayerPrefs.SetInt("huecos", 2);
		}else{
			PlayerPrefs.SetInt("huecos", 3);
		}
		
		Debug.Log("Huecos "+ PlayerPrefs.GetInt("huecos"));
		
//Panel Skill
		
		
		controlDialogo = true; //Inicializar
		ancho = Screen.width; //Obtener el ancho de pantalla
		
		alto = Screen.height; //Obtener el alto de pantalla
		float a1altura;
		float a1anchura;
		float propAltura;
		float propAnchura;
		float boxAnchura;
		float boxAltura;
		float prop;
		
			
		
		a1altura = textPergamino.height; //Obtener el alto de imagen pergamino
		a1anchura = textPergamino.width; //Obtener el ancho de imagen pergamino
		// propAnchura and propAltura only feed the log line below. The layout does not use them.
		propAnchura = ancho / a1anchura; // ancho / anchoP;
		propAltura = alto / a1altura; //alto / altoP;
		boxAnchura = textBallesta.width*0.8f;
		boxAltura = textBallesta.height*0.8f;
		
		
		prop = 7f/12f; 
		
// Every slot rect sits at the same x, inside the scroll on the right edge. For example, with ancho
// 1024, a scroll width of 200 and a ballesta width of 100, boxAnchura is 80 and x = 1024 - (200 -
// 80*7/12) ≈ 870.7.
r1 = new Rect((ancho - (a1anchura - boxAnchura*prop)), (0+ boxAltura*67/120), boxAnchura, boxAltura);
// The three slots are stacked at roughly the top, one third and two thirds of the screen height.
// The small boxAltura fractions nudge each box so it falls inside its drawn frame.
r2 = new Rect((ancho - (a1anchura - boxAnchura*prop)),  (alto/3+ boxAltura*27/120), boxAnchura, boxAltura);
r3 = new Rect((ancho - (a1anchura - boxAnchura*prop)), (alto*2/3 - boxAltura*13/120), boxAnchura, boxAltura);
		
		float division = 0.5f;
		float divisionMax = 1.25f;
		float xPos = ancho - division*a1anchura;
		float xPosOld = ancho - a1anchura;
		float xPosMax = ancho - divisionMax*a1anchura;
		
		posPergamino = new Rect(xPosOld , 0, a1anchura , alto );
		
		float multiplier;
//Tamaño dependiendo de la resolución de pantalla
		tamestrella = texturaEstrella.width;
		tamSiguiente = texturaSiguiente.width;	
		rectCrono = new Rect( (ancho / 64) , alto / 64, 150, 85);
		fontSizeCrono = 60 ;
		// The timer size steps with screen width: 95x55 at font 40 below 900 px, 150x85 at font 60
		// by default, and 200x105 at font 80 above 1500 px.
		if( ancho < 900){
			rectCrono = new Rect( (ancho / 64) , alto / 64, 95, 55);
			fontSizeCrono = 40 ;
		}
		if( ancho > 1500){
			rectCrono = new Rect( (ancho / 64) , alto / 64, 200 , 105 );
			fontSizeCrono = 80 ;
		}
		// On screens shorter than 584 px the scroll is drawn at half width from xPos. The slot
		// boxes shrink by 153/197 * 15/16, about 0.73 of boxAnchura, and stars and the next button
		// shrink to 0.75.
		if( alto < 584 ){
			tamestrella = texturaEstrella.width*0.75f;
			tamSiguiente = texturaSiguiente.width*0.75f;	
			multiplier =  153f / 197f;
			division = 0.5f;
			posPergamino = new Rect( xPos , 0, division*a1anchura, alto );
			// Here division is 0.5, so the slot x becomes ancho - (a1anchura -
			// boxAnchura/2)*15/16. That keeps the boxes inside the narrower scroll.
			r1 = new Rect((ancho - (a1anchura - boxAnchura*division)*15/16) , (0  + boxAltura*45/120) , multiplier*15/16* boxAnchura,  multiplier*15/16* boxAltura);
			r2 = new Rect((ancho - (a1anchura - boxAnchura*division)*15/16) , (alto  / 3 + boxAltura*22.50f/120), multiplier*15/16* boxAnchura,  multiplier*15/16* boxAltura);
			r3 = new Rect((ancho - (a1anchura- boxAnchura*division)*15/16) , (alto *2/3 - boxAltura*0/120), multiplier*15/16* boxAnchura,  multiplier*15/16* boxAltura);
			Debug.Log("-- < 584 ---- alto="+alto+" altoPoder= "+boxAltura+"------"+division) ;
		}
		// On screens taller than 800 px the scroll widens to 1.25 times its width, starting
		// further left at xPosMax. The slots grow by 1.25, and stars and the next button grow by
		// 1.5.
		if( alto > 800 ){
			tamestrella = texturaEstrella.width*1.5f;
			tamSiguiente = texturaSiguiente.width*1.5f;
			multiplier =  1;
			posPergamino = new Rect( xPosMax , 0, divisionMax*a1anchura, alto );
		 	r1 = new Rect((ancho - (a1anchura - boxAnchura*(divisionMax - 1))) , (0  + boxAltura*90/120) , multiplier*divisionMax* boxAnchura,  multiplier*divisionMax* boxAltura);
			r2 = new Rect((ancho - (a1anchura - boxAnchura*(divisionMax - 1))) , (alto  / 3 + boxAltura*40/120), multiplier*divisionMax* boxAnchura,  multiplier*divisionMax* boxAltura);
			r3 = new Rect((ancho - (a1anchura - boxAnchura*(divisionMax - 1))) , (alto *2/3 - boxAltura*10/120), multiplier*divisionMax* boxAnchura,  multiplier*divisionMax* boxAltura);
		 	Debug.Log("-- > 800 ---- alto="+alto+" altoPoder= "+boxAltura+"------"+division) ;
		}
		
		
		
		Debug.Log("ancho " + ancho+  " alto "+ alto +  " anchoP " + a1anchura +" altoP "+a1altura + " propx "+propAnchura+" propy "+propAltura + "  --> posPergamino = " + posPergamino);
		Debug.Log("r1 " + r1 + "\nr2 "+r2+ "\nr3 "+r3);
		// This runs last in Awake because it needs ancho and alto, which are set above.
		BuscarElementos();
	}
	
	public virtual void  BuscarElementos(){
		refIconoLlave = new GameObject();
		// Icons are one sixteenth of the screen width, so 64 px on a 1024 px screen. The key, fan
		// and crate icons sit side by side at x, x+64 and x+128.
		tamIcono = ancho/16;
		float x = ancho/8;
		float y = alto/64;
		Vector3 posIcono = refIconoLlave.transform.position;
		posIcono.x = x;
		posIcono.y = y;
		refIconoLlave.transform.position = posIcono;
		// The heights 768 and 640 shift the icon row right by ancho/32 and down to alto/32. Every
		// other height keeps ancho/8, alto/64.
		if(alto == 768 || alto == 640){
			float x1 = ancho/8 + ancho/32;
			float y1 =  alto/32;
			Vector3 posIcono1 = refIconoLlave.transform.position;
			posIcono1.x = x1;
			posIcono1.y = y1;
			refIconoLlave.transform.position = posIcono1;
		}
		
		rectIconoLlave = new Rect(refIconoLlave.transform.position.x, refIconoLlave.transform.position.y , tamIcono, tamIcono);
		rectIconoAbanico = new Rect(refIconoLlave.transform.position.x + tamIcono, refIconoLlave.transform.position.y , tamIcono, tamIcono);
		rectIconoCaja = new Rect(refIconoLlave.transform.position.x + 2*tamIcono, refIconoLlave.transform.position.y , tamIcono, tamIcono);
		
		
		llavesNivel = 0;
		abanicosNivel = 0;
		cajasNivel = 0;
		// These counts are taken once, from the tagged objects present when Awake runs. Pickups
		// then decrement them, and OnGUI dims an icon while its count is above 0.
		todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
		todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
		todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");
		llavesNivel = todasLasLlaves.Length;
		abanicosNivel = todasLasAbanicos.Length;
		cajasNivel = todasLasCajas.Length;
		Debug.Log("Hay "+ llavesNivel + " Llaves en este nivel");
		
	}
	
	
	
	public virtual void  Start (){
		//INIT
		//transicion
		float tamTransX = -ancho;
		Vector3 posTransicion = referenciaTransicion.transform.position;
		posTransicion.x = tamTransX;
		posTransicion.y = 0;
		referenciaTransicion.transform.position = posTransicion;
		
		//mensaje emergente
		float tamEmelen = ancho/16;
		// The popup starts one screen height above the view. fEmergente later moves it down to
		// finalEmergente, which is alto/16.
		float tamEmenelenY =  -alto;
		Vector3 posEmergente = referenciaMensajeEmergente.transform.position;
		posEmergente.x = tamEmelen;
		posEmergente.y = tamEmenelenY;
		referenciaMensajeEmergente.transform.position = posEmergente;
		// finalEmergente is stored boxed as an object and passed straight into the iTween hash,
		// which takes object values.
		finalEmergente = alto/16;
		tamEmergenteX = ancho*14/16;
		tamEmergenteY = alto*14/16;
		
		//estrellas
		float pXTiempo = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*45/128;
		float posicion = alto;
		Vector3 posTiempo = referenciaEstrellaTiempo.transform.position;
		posTiempo.x = pXTiempo;
		posTiempo.y = posicion;
		referenciaEstrellaTiempo.transform.position = posTiempo;
		finalEstrellas = alto*70/128;
		float pXAbanico = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*70/128;
		float posicion2 = alto;
		Vector3 posAbanico = referenciaEstrellaAbanico.transform.position;
		posAbanico.x = pXAbanico;
		posAbanico.y = posicion2;
		referenciaEstrellaAbanico.transform.position = posAbanico;
		float pXCajas = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*95/128;
		float posicion3 = alto;
		Vector3 posCajas = referenciaEstrellaCajas.transform.position;
		posCajas.x = pXCajas;
		posCajas.y = posicion3;
		referenciaEstrellaCajas.transform.position = posCajas;
		
	}
		
	
	public virtual void  OnTriggerEnter ( Collider hit  ){
		// Dialogue and exit triggers clear controlDialogo, which hides the key, fan and crate
		// icons. Only leaving a "dialogo" trigger sets it back to true.
		if(hit.gameObject.tag== "dialogo" ||hit.gameObject.tag == "Salida"){ //si el personaje entra en la salida o dispara un dialogo, no usar poderes
			controlDialogo = false;
		}
		
		//Si entra en el collider de una plataforma, parentar gameobject a la plataforma
		if (hit.gameObject.tag == "Plataforma")
	    {
	    	
	        // The first block parents to the platform and at once re-parents to the camera. The
	        // second block then sets the platform as the parent again, so the platform is the
	        // parent that remains.
	        transform.gameObject.transform.parent = hit.gameObject.transform;
	        transform.gameObject.transform.parent = camara.transform;
	        Debug.Log("Parentado");
    	}
    	
		if (hit.gameObject.tag == "Plataforma")
	    {
	        transform.gameObject.transform.parent = hit.gameObject.transform;
	        Debug.Log("Parentado");
    	}
    	
    	if(hit.gameObject.tag== "Gusano"){
			Debug.Log("Gusano");
			audio.PlayOneShot(gusano);
			Destroy(hit.gameObject);
		}
		if(hit.gameObject.tag== "Gato"){
			audio.PlayOneShot(gatito);
			// The cat empties all three slots without changing huecos or the saved inventory
			// counts.
			BorrarSkill(1);
			BorrarSkill(2);
			BorrarSkill(3);
		}
	    if(hit.gameObject.tag== "Salida"){
			// The exit only ends the level once no object tagged "Llave" remains. Keys are
			// destroyed on pickup, so every key must be collected first.
			llave = GameObject.FindWithTag("Llave"); //buscar llave en el nivel
			if(llave == null){ // si no hay llave, es porque se ha conseguido, y se puede abrir la puerta final
				fEmergente("fin");
				audio.volume = 0.45f;
				audio.loop = false;
				audio.clip = victoria;
				audio.Play();
				personaje = GameObject.FindWithTag("Player");
				PlayerScript myScript = (PlayerScript) personaje.GetComponent("PlayerScript"); 
				// This calls PlayerScript's static desactivar. myScript is fetched but not used.
				PlayerScript.desactivar();
			}
		}
	    //Recogida de llaves y cajas y abanicos
		
		if(hit.gameObject.tag== "Llave"){
			Debug.Log("Llave");
			audio.PlayOneShot(llaves);
			Destroy(hit.gameObject);
			// llavesNivel only drives the icon alpha. The exit check searches for tagged keys
			// instead of reading this counter.
			llavesNivel --;
		}
		if(hit.gameObject.tag== "Caja"){
			
			// The broken crate appears 0.5 units above the crate it replaces and keeps the crate's
			// rotation.
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);								
			audio.PlayOneShot(cajas);
			Destroy(hit.gameObject);
			cajasNivel--;
			Objeto();
		}
		// Boss crates always grant a Ballesta and do not count toward cajasNivel, so they never
		// affect the crate star.
		if(hit.gameObject.tag== "CajaBoss"){
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);								
			audio.PlayOneShot(cajas);
			Destroy(hit.gameObject);
			Objeto2();
		}
		if(hit.gameObject.tag== "Abanico"){
			audio.PlayOneShot(abanico);
			Destroy(hit.gameObject);
			abanicosNivel--;
		}
	}
	
	public virtual void  OnTriggerExit ( Collider hit  ){
		if (hit.gameObject.tag == "Plataforma")
	    {
	        transform.gameObject.transform.parent = null;
	        PlayerObject.transform.parent = camara.transform;
	        Debug.Log("Desparentado");
	    }
	    if(hit.gameObject.tag== "dialogo"){ //termina el dialogo
			controlDialogo = true;
		}
	}
	
	public virtual void  Objeto ()
	{
		// Random.value lies in [0,1], so rango lies in [0,100]. The bands give Ballesta for 0 to
		// 10 (10%), Cuchillo for 10 to 15, Invisible for 15 to 20 and Bomba for 20 to 25 (5%
		// each). The other 75% gives nothing.
		float rango=Random.value*100; //obtener un numero aleatorio 0-100
		// A drawn power goes into the first empty slot. When all three slots are full it is
		// dropped, and skill still keeps its name.
		if(rango < 10){ // activar el objeto segun el rango, si	 ya hay skill, se descarta
			skill ="Ballesta";
			if(slot1Cont == "null"){
					slot1Cont =skill;       
					slot1Text = (Texture2D)textBallesta;
			}else if(slot2Cont == "null"){
					slot2Cont =skill;
					slot2Text = (Texture2D)textBallesta;
			}else if(slot3Cont == "null"){
					slot3Cont =skill;
					slot3Text = (Texture2D)textBallesta;
			}
		    
		}   else if(rango < 15) {
		    skill ="Cuchillo";
			if(slot1Cont == "null"){
					slot1Cont =skill;
					slot1Text = (Texture2D)textCuchillo;
			}else if(slot2Cont == "null"){
					slot2Cont =skill;
					slot2Text = (Texture2D)textCuchillo;
			}else if(slot3Cont == "null"){
					slot3Cont =skill;
					slot3Text = (Texture2D)textCuchillo;
			}
		}else if(rango < 20) {
		    skill ="Invisible";
			if(slot1Cont == "null"){
					slot1Cont =skill;
					slot1Text = (Texture2D)textInvisible;
			}else if(slot2Cont == "null"){
					slot2Cont =skill;
					slot2Text = (Texture2D)textInvisible;
			}else if(slot3Cont == "null"){
					slot3Cont =skill;
					slot3Text = (Texture2D)textInvisible;
			}
		}else if(rango < 25) {
		    skill ="Bomba";
			if(slot1Cont == "null"){
					slot1Cont =skill;
					slot1Text = (Texture2D)textBomba;
			}else if(slot2Cont == "null"){
					slot2Cont =skill;
					slot2Text = (Texture2D)textBomba;
			}else if(slot3Cont == "null"){
					slot3Cont =skill;
					slot3Text = (Texture2D)textBomba;
			}
		}else{ // si no se da ninguna opcion (aún teniendo huecos) mala suerte
			 Debug.Log("Mala Suerte");
		}
		
	}
	
	public virtual void  Objeto2 ()
	{ //Boss level 1
		
		    skill ="Ballesta";
			if(slot1Cont == "null"){
					slot1Cont =skill;
					slot1Text = (Texture2D)textBallesta;
			}else if(slot2Cont == "null"){
					slot2Cont =skill;
					slot2Text = (Texture2D)textBallesta;
			}else if(slot3Cont == "null"){
					slot3Cont =skill;
					slot3Text = (Texture2D)textBallesta;
			}

	}
	
	
	public virtual void  OnGUI (){
	
	//DESACTIVAR OnGUI por si el movil L5 se esta mostrando y usa el pause
		
	
		
		if(desactivarEsto != true){
			Batallaboss3 ScriptBoss = (Batallaboss3) GetComponent("Batallaboss3"); //no necesario
	
			if(controlDialogo){ //no mostrar el panel skill si se esta en un dialogo
			//mostrar iconos en L5:
				if(llavesNivel > 0){
					float alpha = 0.3f;
					Color newColor = GUI.color;
					newColor.a = alpha;  
					GUI.color = newColor;
					GUI.DrawTexture (rectIconoLlave, texturaIconoLlave);
				}else{
					int alpha = 1;
					Color newColor = GUI.color;
					newColor.a = alpha;  
					GUI.color = newColor;
					GUI.DrawTexture (rectIconoLlave, texturaIconoLlave);
				}
				
				if(abanicosNivel > 0){
					float alpha = 0.3f;
					Color newColor2 = GUI.color;
					newColor2.a = alpha;  
					GUI.color = newColor2;
					GUI.DrawTexture (rectIconoAbanico, texturaIconoAbanico);
				}else{
					int alpha = 1;
					Color newColor2 = GUI.color;
					newColor2.a = alpha;  
					GUI.color = newColor2;
					GUI.DrawTexture (rectIconoAbanico, texturaIconoAbanico);
				}
				
				if(cajasNivel > 0){
					float alpha = 0.3f;
					Color newColor3 = GUI.color;
					newColor3.a = alpha;  
					GUI.color = newColor3;
					GUI.DrawTexture (rectIconoCaja, texturaIconoCaja);
				}else{
					int alpha = 1;
					Color newColor3 = GUI.color;
					newColor3.a = alpha;  
					GUI.color = newColor3;
					GUI.DrawTexture (rectIconoCaja, texturaIconoCaja);
				}
				// GUI.color is shared state, so alpha is reset to 1 here. Otherwise the slots and
				// later textures would be drawn faded.
				int alpha2 = 1;
				Color newColorFinal = GUI.color;
				newColorFinal.a = alpha2;  
				GUI.color = newColorFinal;
			}
			
			
			GUI.skin = aspectoGUI;
			//mostrar panel poderes
			GUI.skin.label.fontSize = fontSizeCrono;//modificar el tamaño de la fuente del crono
			
			

			
//Comprobar si el slot tiene algo dentro, si tiene mostrar la imagen que contiene (skill) dentro del rectangulo asociado
		    if(slot1Text != null)GUI.DrawTexture (r1, slot1Text);
			if(slot2Text != null)GUI.DrawTexture (r2, slot2Text);
			if(slot3Text != null)GUI.DrawTexture (r3, slot3Text);
			
			// The transition texture takes this tint: white while on time or after the level ends,
			// red once the target time has passed.
			if(enTiempo || fin){ //De color blanco si es en tiempo, si es rojo, si no
				GUI.color = Color.white;
			}else{
				GUI.color = Color.red;
			}
			GUI.DrawTexture (new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaTransicion);
			
			if(mostrarTiempo){
				// An invisible label-style button over the timer. Each press is counted in Update
				// for the hidden texture swap.
				if (GUI.Button (new Rect (5,5,200,100), informacion, "Label")) { // este boton es un boton invisble con la información del crono
					Debug.Log("PULSADO "+numPulsaciones);
					pulsadoTiempo = true;
				}
			}		
//Mostrar el mensajeemergente de info, estrellas y el boton de siguiente nivel	
			GUI.DrawTexture (new Rect(referenciaMensajeEmergente.transform.position.x, referenciaMensajeEmergente.transform.position.y, tamEmergenteX, tamEmergenteY), texturaMensajeEmergente, ScaleMode.ScaleToFit );
		    GUI.DrawTexture (new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit );
			GUI.DrawTexture (new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit );
			GUI.DrawTexture (new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit );
			//boton siguiente
		if(GUI.Button (new Rect (referenciaMensajeEmergente.transform.position.x + tamEmergenteX*14/16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY*12/16, tamSiguiente, tamSiguiente ), texturaSiguiente)) { //mostrar boton en L5
			//Destruir musica al salir (música incial)
						referenciaNivel = GameObject.FindWithTag("A2");
						Debug.Log("ELIMINAR "+ referenciaNivel);
						Destroy(referenciaNivel);
						GameObject llave = GameObject.FindWithTag("Llave");
						// Stars are only ever set to 1 and never cleared, so a worse run cannot
						// remove a star earned before.
						if(conseguidoTiempo) PlayerPrefs.SetInt(areaT, 1);
						if(conseguidoAbanico) PlayerPrefs.SetInt(areaA, 1);
						if(conseguidoCajas) PlayerPrefs.SetInt(areaC, 1);
						
						// A new search for keys. Level unlock and wall flags are only saved when
						// no key is left.
						if(llave == null){
							PlayerPrefs.SetInt(nivel, 1);
							PlayerPrefs.SetInt(muro, 1);
						}	
						// "A3" is only raised, never lowered. Replaying an earlier level keeps the
						// higher saved value.
						if(PlayerPrefs.GetInt("A3") <= nivelSuperado) PlayerPrefs.SetInt("A3", nivelSuperado);	
						// An area outside 1 to 3 loads no scene.
						switch(area)
				   		{
				    		case 1: Application.LoadLevel("A1"); break;
				    		case 2: Application.LoadLevel("A2"); break;
				    		case 3: Application.LoadLevel("A3"); break;
				   		}
		}
			
		}
		
		
		
	
	
	}
	
	public static void desactivarPergamino(){ //Desactivar el OnGUI mientras se esta en pausa/ hay un mensaje final. controlando que el mensaje final no se reproduzac 50 veces.
		desactivarEsto = true;
	}
	public static void activarPergamino(){ //Activar el OnGUI.
		desactivarEsto = false;
	}
	
	
	public virtual void  Update (){
		// The default of 1 means a missing key counts as set. One shield then spawns on the first
		// frame, and the flag is cleared so it does not spawn again.
		if(PlayerPrefs.GetInt("UsoResucitar", 1) == 1){
				PlayerPrefs.SetInt("UsoResucitar", 0);
	   			Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		}
	
	
		// Time.timeSinceLevelLoad restarts at each scene load, so the timer always counts from
		// this level's start. For example, 125 seconds gives tiempoMin 2 and tiempoSeg 5, shown as
		// "2:05".
		tiempo = (int)Time.timeSinceLevelLoad; //Guardar la duración del nivel (tiempo) en segundos
		tiempoMin = (tiempo / 60); // Dividir entre 60 para saber cuantos son minutos
		tiempoSeg = (tiempo % 60); // Igualar a 0 el numero de repetición de 60 
		// Seconds from 0 to 9 get a leading zero so the timer always shows two digits after the
		// colon, as in "3:07" rather than "3:7".
		if(tiempoSeg <= 9){ // si los segundoso son de 0-9 mostrar 09, 06,04 en vez de 9, 6, 4
			informacion = ""+tiempoMin+":0"+tiempoSeg; // mostrar el crono en formato minutos:segundos
		}else{ // si no mostrarlo igual que antes y sin el cero
			informacion = ""+tiempoMin+":"+tiempoSeg; // mostrar el crono en format minutos:segundos
			
		}
		// With tiempoObjetivo 3 the time star holds through 2:59. At 3:00 tiempoMin reaches 3 and
		// enTiempo turns false, so the timer text is drawn red.
		if(tiempoMin < tiempoObjetivo){ // cuando el tiempoMinutos sea menor que el tiempoObjetivo (estas dentro del tiempo objetivo)
			
			enTiempo = true; //Guardar que has llegado en el tiempo final
		}else{ //si el tiempoMinutos es mayor que el objetivo
			enTiempo= false; //Guardar que no has llegado en el tiempo objetivo
		}
		

	//Easter Egg Galrero negro, resetear pulsaciones a 0 cada 20 segundos
		
		Timer += Time.deltaTime; 
		if(Timer >= 20){
			Timer = 0;
			numPulsaciones = 0;
		}
	//Easter Egg FIn
	
		
//Pause	
		if(Input.GetKeyDown (KeyCode.Escape) || Input.GetButtonDown("Start") && bloquearPause){ //Si se ha pulsado START / ESC (pause/reanudar)
				// startPulsado blocks a second pause while one is already active. Nothing in this
				// class sets it back to true.
				if(startPulsado == true){ 
					usarPoderes = false; //desactivar poderes 
					pausarA3.pauseHabilitado = true; //pause habilitado
					startPulsado = false; // Fijar el bool de startPusado a falso, para que si se sigue presionando no se ejecuta infinitas veces el Update
					Debug.Log("pauso el juego");
				
					referenciaPausar = GameObject.FindWithTag("Pausa"); //buscar la referencia del pausa
					
				
					objetoPausaA3 ScriptPausaL3 = (objetoPausaA3) GetComponent("objetoPausaA3"); // Instancia del script controlPausa
					
					
					objetoPausaA3.pulsado = true; //pulsado el boton de start
				
					
					pausarA3 ScriptPausa = (pausarA3) referenciaPausar.GetComponent("pausarA3"); // Instancia del script pausa
					ScriptPausa.enabled = true; // activar el script del pausa
					
				
					pausarA3.pausando(); //pausa el tiempo 0(primer plano que use el pause)
					
					objetoPausaA3.mostrar = false; //no mostrar icono pausa (boton desde niveles)
				
					// Setting desactivarEsto stops OnGUI drawing while paused. activarPergamino
					// clears it again.
					desactivarEsto = true; //No mostrar pergamino (movil L5)
				}
		
		}
//Fin Pause
		
		
		if(Input.GetButtonDown("Fire2") && habilitarBotonFire1 == true){//boton FIRE2(se habilita tras llegar al final del nivel y tener las estrellas: movil L5)
				//Destruir musica al salir (música incial)
						referenciaNivel = GameObject.FindWithTag("A2");
						Debug.Log("ELIMINAR "+ referenciaNivel);
						Destroy(referenciaNivel);
						GameObject llave = GameObject.FindWithTag("Llave");
						
						if(conseguidoTiempo) PlayerPrefs.SetInt(areaT, 1);
						if(conseguidoAbanico) PlayerPrefs.SetInt(areaA, 1);
						if(conseguidoCajas) PlayerPrefs.SetInt(areaC, 1);
						
						if(llave == null){
							PlayerPrefs.SetInt(nivel, 1);
							PlayerPrefs.SetInt(muro, 1);
						}	
						if(PlayerPrefs.GetInt("A3") <= nivelSuperado) PlayerPrefs.SetInt("A3", nivelSuperado);	
						switch(area)
				   		{
				    		case 1: Application.LoadLevel("A1"); break;
				    		case 2: Application.LoadLevel("A2"); break;
				    		case 3: Application.LoadLevel("A3"); break;
				   		}
		}
		
		// The press is noted in OnGUI and counted here, so each click adds exactly one.
		if(pulsadoTiempo){
			pulsadoTiempo = false;
			numPulsaciones++;
		}
		
		
		// The check is for exactly 10. Later presses in the same window go past 10 and do not
		// apply the texture again.
		if(numPulsaciones == 10){ //al conseguir 10 pulsos en el crono, cambiar la textura del hud por la de galrero Negro
			Arriba.renderer.material.SetTexture("_MainTex", GalreroNegro);
		}
		
		// Powers stop working while paused or after the level ends, because both clear
		// usarPoderes.
		if(usarPoderes){
		
//Slots
			//Touch para seleccionar el poder asignado al slot
			if(Input.touchCount > 0){ //Si hay algun touch realizado 
						foreach(Touch uaa in Input.touches){
							Vector2 pos = uaa.position;
							// Touch positions start at the bottom-left, while GUI rects start at
							// the top-left. The y value is flipped before testing against r1 to
							// r3.
							pos.y = Screen.height - pos.y;
					
							// Touching a slot uses its power and then empties it. An empty slot
							// holds "null", which matches no case in UsarSkill, so touching it
							// does nothing.
							if (r1.Contains(pos)){
									UsarSkill(slot1Cont);
									BorrarSkill(1);
								}
							if (r2.Contains(pos)){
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
//Fin slots
		}
		
	}
	
	
	/// <summary>
	/// Case names must match the strings stored in slotNCont. An unknown name, including "null", is
	/// ignored.
	/// </summary>
	public virtual void UsarSkill(string i){ //Usar habilidades (slots)
		switch(i){
			
			case "Ballesta":        //Usar Poderes para 1 uso
			  UsarBallesta();
			  break;
			case "ArsenalBallesta": //Usar Poderes desde el arsenal de poderes
			  UsarArsenalBallesta();
			  break;
			case "Cuchillo":			//Usar Poderes para 1 uso
			  UsarCuchillo();
			  break;
			case "ArsenalCuchillo":     //Usar Poderes desde el arsenal de poderes
			  UsarArsenalCuchillo();
			  break;
			case "Invisible":			//Usar Poderes para 1 uso
			  UsarInvisible();
			  break;
			case "Bomba":   			//Usar Poderes para 1 uso
			  UsarBomba();
			  break;
			case "ArsenalBomba":      //Usar Poderes desde el arsenal de poderes
			  UsarArsenalBomba();
			  break;
			case "Escudo":
			  UsarEscudo();			//Usar Poderes para 1 uso
			  break;
			case "3Escudo":
			  Usar3Escudo();			//Usar Poderes (x3) normales (no de nivel, son los slots)
			  break;
			case "Escudo5":
			  UsarEscudo5();			//Usar Poderes x5 escudo
			  break;
			case "Invisible5":
			  UsarInvisible5();			//USar Poderes x5 de invisible
			  break;
		}
	
	}
	
	public virtual void ComprobarArsenal(){ //Comprobar si el arsenal esta vacio para desactivar la opción
		 // The Arsenal flag is only cleared when all three arsenal counts are exactly 0.
		 if(PlayerPrefs.GetInt("ArsenalBallesta")== 0 && PlayerPrefs.GetInt("ArsenalCuchillo") == 0 && PlayerPrefs.GetInt("ArsenalBomba") == 0){
		 	PlayerPrefs.SetInt("Arsenal",0);
		 }
	}
	
	
	
	public virtual void UsarArsenalBallesta(){ // Usar Poderes desde el arsenal de poderes
		
		// The saved count drops by one on each use, and the freed slot is added back to huecos.
		PlayerPrefs.SetInt("ArsenalBallesta", (PlayerPrefs.GetInt("ArsenalBallesta")-1)); // se decrementa el poder correspondiente en uno
		PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1)); // se incrementa el hueco correspondiente
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
	    ComprobarArsenal();
		audio.PlayOneShot(sonido_ballesta); // reproducir sonido ballesta
	    Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation); // Instanciar la bala de la ballesta a donde mira el personaje
	
	}
	
	public virtual void UsarArsenalCuchillo(){ // Usar Poderes desde el arsenal de poderes
	
		PlayerPrefs.SetInt("ArsenalCuchillo", (PlayerPrefs.GetInt("ArsenalCuchillo")-1));// se decrementa el poder correspondiente en uno
		PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));// se incrementa el hueco correspondiente
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
		ComprobarArsenal();
	 	audio.PlayOneShot(espada);  // reproducir sonido cuchillo			
	    // The knife spawns 1.8 units below the player.
	    Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y - 1.8f , transform.position.z), transform.rotation);  // Instanciar el cuchillo a donde mira el personaje
	}
	
	public virtual void UsarArsenalBomba(){// Usar Poderes desde el arsenal de poderes
		
		PlayerPrefs.SetInt("ArsenalBomba", (PlayerPrefs.GetInt("ArsenalBomba")-1));	// se decrementa el poder correspondiente en uno
		PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));		// se incrementa el hueco correspondiente
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));	
		ComprobarArsenal();
	 	audio.PlayOneShot(bomba);  // reproducir sonido bomba			
	    // The bomb spawns the pergamino prefab.
	    Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y , transform.position.z), transform.rotation); // Instanciar la bala de la bomba a donde mira el personaje
	}
	
	public virtual void Usar3Escudo(){ // Usar Poderes normales 
		PlayerPrefs.SetInt("3Escudos", (PlayerPrefs.GetInt("3Escudos")-1));// se decrementa el poder correspondiente en uno
		PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));// se incrementa el hueco correspondiente
		audio.PlayOneShot(sonido_escudo);  // reproducir sonido escudo			
		Instantiate(escudo, new Vector3(transform.position.x, transform.position.y , transform.position.z), transform.rotation); // Instanciar el escudo a donde mira el personaje
		Debug.Log("3Escudos "+ PlayerPrefs.GetInt("3Escudos"));
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
	}
	
	public virtual void UsarEscudo5(){
		PlayerPrefs.SetInt("Escudo5M", (PlayerPrefs.GetInt("Escudo5M")-1));// se decrementa el poder correspondiente en uno
		PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));// se incrementa el hueco correspondiente
		audio.PlayOneShot(sonido_escudo);  // reproducir sonido escudo
		// The shield prefab is loaded by name from Resources at each use, not assigned in the
		// Inspector.
		Instantiate((Transform)Resources.Load("escudo5M", typeof(Transform)), new Vector3(transform.position.x, transform.position.y , transform.position.z), transform.rotation);
		Debug.Log("Escudo5M "+ PlayerPrefs.GetInt("Escudo5M"));
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
	
	}
	
	public virtual void UsarInvisible5(){
		PlayerPrefs.SetInt("Invisible5M", (PlayerPrefs.GetInt("Invisible5M")-1));// se decrementa el poder correspondiente en uno
		PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));// se incrementa el hueco correspondiente
		audio.PlayOneShot(invisivilidad);  // reproducir sonido invisibilidad
		// This turns on the existing invisible5 object. Nothing is instantiated.
		invisible5.SetActive(true);
		Debug.Log("Invisible5M "+ PlayerPrefs.GetInt("Invisible5M"));
		Debug.Log("huecos "+PlayerPrefs.GetInt("huecos"));
	
	}
	
	/// <summary>
	/// Powers picked up in the level are not saved, so using them changes no PlayerPrefs counts.
	/// </summary>
	public virtual void UsarBallesta(){  // Usar Poderes recogidos
		audio.PlayOneShot(sonido_ballesta); // reproducir sonido ballesta
	    Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation); // Instanciar la bala de la ballesta a donde mira el personaje
	}
	
	public virtual void UsarCuchillo(){  // Usar Poderes recogidos
	 	audio.PlayOneShot(espada);  // reproducir sonido cuchillo			
	    Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y - 1.8f , transform.position.z), transform.rotation); // Instanciar el cuchillo a donde mira el personaje
	}
	
	public virtual void UsarInvisible(){  // Usar Poderes recogidos
		audio.PlayOneShot(invisivilidad);  // reproducir sonido invisibilidad
	    galreroInvisible.SetActive(true); // activar el personaje invisible
	}
	
	public virtual void UsarBomba(){  // Usar Poderes recogidos
	 	audio.PlayOneShot(bomba);  // reproducir sonido bomba			
	    Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y , transform.position.z), transform.rotation); // Instanciar la bala de la bomba a donde mira el personaje
	}
	
	public virtual void UsarEscudo(){  // Usar Poderes recogidos
		audio.PlayOneShot(sonido_escudo);  // reproducir sonido escudo			
		Instantiate(escudo, new Vector3(transform.position.x, transform.position.y , transform.position.z), transform.rotation); // Instanciar el escudo a donde mira el personaje    
	}
	
	/// <summary>
	/// Only slots 1 to 3 are cleared. Any other value leaves all slots as they are.
	/// </summary>
	public virtual void BorrarSkill(int i){ //acabar con el slot que le corresponde y los arsenales (control de huecos ocupados o vacios)
		switch(i){
			case 1:      
				slot1Cont ="null";       
				slot1Text = null;  
			break;
			case 2:      
				slot2Cont ="null";       
				slot2Text = null;  
			break;
			case 3:      
				slot3Cont ="null";       
				slot3Text = null;  
			break;
		}
	}
	
	/// <summary>
	/// Only "fin" is handled. Any other value still slides the popup in, enables Fire2 and disables
	/// powers.
	/// </summary>
	public virtual void fEmergente(string tipo){ //Mostar el mensaje de FIN al final del nivel
		switch(tipo){
			case "fin":
			fin = true;                     			//Esta es la última fase
						texturaMensajeEmergente = GUIbien; 	//Si es el final, poner bien (aunque no se vea)
				// The power textures are nulled and the slots emptied so that no slot draws or
				// fires after the end.
				textPergamino = null;
				textBallesta = null;
				textCuchillo = null;
				textInvisible = null;
				textBomba = null;
				textEscudo = null;
				slot1Cont = "null";
				slot1Text = null;
				slot2Cont ="null";
				slot2Text = null;
				slot3Cont ="null";
				slot3Text = null;
				// enTiempo is read here at the moment the exit is reached. Later timer changes
				// cannot remove the time star, because tiempoObjetivo is raised on the next line.
				if(enTiempo){			//Si se es en tiempo mover la estrella
					// Raising the target to 999 keeps enTiempo true in every later Update, so the
					// star already awarded and the white timer stay as they are after the level
					// ends.
					tiempoObjetivo = 999;				//Activar la opción, aumentando al máximo el tiempo requerido.
					// The star delays of 1, 1.5 and 2 seconds make them arrive one after another
					// after the popup.
					iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", finalEstrellas, "delay", 1, "speed", 3000));
					conseguidoTiempo = true;
				}
				// A star is given when no tagged fan or crate remains. A level that never had any
				// also earns these stars.
				GameObject abanico = GameObject.FindWithTag("Abanico");
				if(abanico == null){	//Si no hay abanicos en el nivel, es que no hay opción o se han recogido todos, mover las estrellas
					iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", finalEstrellas, "delay", 1.5f, "speed", 3000));
					conseguidoAbanico = true;
				}
				GameObject caja = GameObject.FindWithTag("Caja");
				if(caja == null){		//Si no hay cajas en el nvel, es que no hay opción o se han recogido todas, mover las estrellas
					iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", finalEstrellas, "delay", 2, "speed", 3000));
					conseguidoCajas = true;
				}
				
				
				
				break;
		} 
		iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", 0.1f, "speed", 3000)); //mover movil L5 a su posición
		habilitarBotonFire1 = true; //volver a habilitar el FIRE1 para poder pasar al siguiente nivel(SKIP)
		usarPoderes = false; //No usar poderes
		
		
		
	}
	
	

}
