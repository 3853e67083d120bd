/*
 * Runs the player's side of a level: it picks up keys, fans and boxes through trigger contacts,
 * fills three power slots, draws the HUD with legacy OnGUI, times the run and, once the exit is
 * reached with no key left, shows a result popup and saves progress to PlayerPrefs before loading
 * an area scene. Awake sizes every HUD rect from the screen and texture sizes, then
 * BuscarElementos counts the tagged pickups. Start parks the popup, stars and transition overlay
 * off screen so fEmergente can slide them in with iTween. Public statics such as usarPoderes,
 * startPulsado, controlDialogo and cajasCogidas carry state shared with the pause and dialogue
 * scripts.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class PersonajeA0 : MonoBehaviour {
	

	//NECESARIO PARA PAUSAR
	[System.NonSerialized]
	public static bool mostrarTiempo = true;
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads; Awake
	/// resets it to true and the pause branch and fEmergente set it to false, which turns off every
	/// power input in Update.
	/// </summary>
	[System.NonSerialized]
	public static bool usarPoderes=true;
	/// <summary>
	/// Guards the pause branch in Update so only the first Escape or Start press runs it; this
	/// class never sets it back to true.
	/// </summary>
	[System.NonSerialized]
	public static bool startPulsado=true;

	//NECESARITO PARA MAZMORRAS D EPODERES
	public int area=1;
	/// <summary>
	/// PlayerPrefs keys written with 1 when the time, fan or box star was earned; they are used as
	/// given and never parsed here.
	/// </summary>
	public string areaT = "a1l1t";
	public string areaA = "a1l1a";
	public string areaC = "a1l1c";
	/// <summary>
	/// PlayerPrefs keys set to 1 only when the level is left with no object tagged Llave remaining.
	/// </summary>
	public string nivel="a1l1";
	public string muro = "Ma1l1";

	//PREFABRICADOS
	public Rigidbody CajaRota;
  
   //PREFABRICADOS COMUNES AL MUNDO 1
	public GUISkin aspectoGUI;
	//PREFABRICADOS COGIDOS Y TEXTURAS PARA LOS SLOTS Y ENCONTRARLOS
	public Texture textPergamino;
	public Texture textBallesta;
	public Texture textCuchillo;	
	public Texture textInvisible;
	public Texture textBomba;
	public Texture textEscudo;	
	//PREFABRICADOS PARA LOS PODERES
	public Rigidbody ballesta;
	public Rigidbody cuchillo;
	public Rigidbody pergamino;
	public Rigidbody escudo;
	public Rigidbody invisible;

   //INICIALIZO LOS REFERENCIADORES	
	public GameObject referenciaTransicion;
	public Texture texturaTransicion;
	public GameObject referenciaEstrellaAbanico;
	public GameObject referenciaEstrellaTiempo;
	public GameObject referenciaEstrellaCajas;
	public Texture texturaEstrella;
	
	public GameObject referenciaMensajeEmergente;
	public Texture GUIbien;
	public Texture GUIfracaso;
	public Texture texturaSiguiente;

   	//AUDIO
	public AudioClip cajas;
	public AudioClip cajaExtra;
	public AudioClip llaves;
	public AudioClip abanico;
	public AudioClip sonido_ballesta;
	public AudioClip espada;
	public AudioClip sonido_escudo;
	public AudioClip bomba;
	public AudioClip victoria;
	public AudioClip gatito;
	public AudioClip invisivilidad;

	//RECTS Y VALORES PARA TAMAÑOS
	private Rect r1;
	private Rect r2;
    private Rect r3;

   

	/// <summary>
	/// Holds the result of FindWithTag("Llave") when the exit is touched; null there means every
	/// key is gone.
	/// </summary>
	private GameObject llave;
	/// <summary>
	/// Last skill name rolled; it is set even when all three slots are full, and then the roll is
	/// simply lost.
	/// </summary>
	private string skill = "";
  
	/// <summary>
	/// Each slot uses the string "null", not a null reference, as its empty marker; the Objeto
	/// methods test for that text and BorrarSkill writes it back, and the texture beside it is what
	/// OnGUI draws.
	/// </summary>
	private string slot1Cont = "null";
	private Texture slot1Text;
	private string slot2Cont = "null";
	private Texture slot2Text;
	private string slot3Cont = "null";
	private Texture slot3Text;

	//CONTROL DEL TIEMPO

	public int tiempoObjetivo=3;
    public GUISkin aspecto;
    /// <summary>
    /// Whole seconds since the level loaded; Update splits it into tiempoMin and tiempoSeg for the
    /// informacion label.
    /// </summary>
    private int tiempo;
    private int tiempoSeg;
    private int tiempoMin;
    private string informacion;
	
	//BOOLEANOS
	private bool enTiempo=true;
	private bool conseguidoTiempo;
	private bool conseguidoAbanico;
	private bool conseguidoCajas;
	private Texture texturaMensajeEmergente;
	private bool fin;
	private bool comenzarTutorial=true;
	
	//CONTROL DE LA CAMARA Y EL J
	public Camera camara;
	public GameObject playerObject;
    private Rect posPergamino;

	//CONTROL DE CALCULO DE TAMAÑOS X E Y
	//CONTROL DE PERGAMINO
	public Texture textRojo;
	private float ancho;
	private float alto;

	//RECT DE LA MENSAJE EMERGENTE Y SU CALCULO
	private float tamEmergenteX;
	private float tamEmergenteY;
	/// <summary>
	/// Target y of the popup slide; kept as object because it is passed straight into iTween.Hash.
	/// </summary>
	private object finalEmergente;
	private float tamSiguiente;
	
	//RECT DE LA ESTRELLA Y SU CALCULO
	private float tamestrella;
	private float finalEstrellas;

	//RECT DEL CRONOMETRO Y FONT SIZE
	private Rect rectCrono;
	private int fontSizeCrono;

	private GUISkin aspectoGUIPrivado;
	
	/// <summary>
	/// Counts of pickups still in the scene, filled by BuscarElementos and decremented on pickup;
	/// OnGUI shows each HUD icon faded while its count is above zero.
	/// </summary>
	private int llavesNivel=0;
	private int cajasNivel=0;
	private int cajasNivelCuchillo = 0;
	private int abanicosNivel=0;
	/// <summary>
	/// Static copy of cajasNivel for the pause screen, refreshed whenever a Caja is broken.
	/// </summary>
	[System.NonSerialized]
	public static int cajasCogidas=0;
	[System.NonSerialized]
	public static int cajasCuchilloCogidas=0;
	
	private GameObject[] todasLasLlaves;
	private GameObject[] todasLasAbanicos;
	private GameObject[] todasLasCajas;
	private GameObject[] todasLasCajasCuchillo;
	
	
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
	/// False while the player is inside a dialogo or Salida trigger, which hides the three pickup
	/// icons in OnGUI; OnTriggerExit sets it back to true.
	/// </summary>
	[System.NonSerialized]
	public static bool controlDialogo;
	
    /// <summary>
    /// Clicks on the timer label; Update adds one per click and on the tenth swaps the texture on
    /// Arriba.
    /// </summary>
    private int numPulsaciones = 0;
    private float Timer;
    private bool pulsadoTiempo=false;
	
	//TEXTURA MODO NEGRO
	public Texture GalreroNegro;
	public GameObject Arriba;
	public GameObject galreroInvisible;
	
 	/// <summary>
 	/// When true, OnGUI draws nothing at all; desactivarPergamino, activarPergamino, Start and the
 	/// pause branch set it.
 	/// </summary>
 	[System.NonSerialized]
	static bool desactivarEsto=false;

	// REFERENCIA AL BOTON DE PAUSAR
    private GameObject referenciaPausar;

	//TUTORIALES
	public GameObject tutorialLLaves;
	private int numCajaCuchillo=0;
	private int numCajaBoss=0;
	public GameObject tutorial;
	public GameObject tutorialBallesta;
	private int numCajaFuego=0;
	public GameObject tutorialFuego;
	private int numCajaInvisible=0;
	public GameObject tutorialInvisible;
	private int numCajaEscudo=0;
	public GameObject tutorialEscudo;
	private int numGato=0;
	public GameObject tutorialGato;
	/// <summary>
	/// Lets only the first cajaEscudo contact break the box and grant a shield; later contacts only
	/// run the tutorial counter.
	/// </summary>
	private bool cogesEscudo=true;
	// PARCHE PARA CONTROLAR TUTORIAL
	private bool seguirContando = true;

	/// <summary>
	/// Set by fEmergente so Fire2 can advance to the next scene once the result popup is up.
	/// </summary>
	private bool habilitarBotonFire1;
	/// <summary>
	/// Progress value stored under the "A0" key; it is written only when it is not lower than the
	/// stored value, so the saved value never goes down.
	/// </summary>
	public int nivelSuperado=0;

	/// <summary>
	/// Runs before Start, which reads ancho and alto, so every size here must be ready first; the
	/// order of the screen checks below matters because later branches overwrite the rects set
	/// earlier.
	/// </summary>
	public virtual void Awake(){
	
		//VALORES DEFAULT
		usarPoderes = true;
		refMuerte.suena = false;
		pulsadoTiempo = false;
	    numPulsaciones = 0;
		controlDialogo = true;
		
		aspectoGUIPrivado = aspectoGUI;
		
		//CALCULO DE TAMAÑOS
		ancho = Screen.width;
		alto = Screen.height;

        float altoPergamino=0;
        float anchoPergamino = 0;
		
		float factorXp;
		float factorYp;
		
		float rellenoPoderes;
		float altoPoderes;
        
		// The scroll texture's pixel size drives the whole power column; this throws if
		// textPergamino is not assigned.
		altoPergamino = textPergamino.height;
        anchoPergamino = textPergamino.width;
		
		factorXp = ancho/anchoPergamino;
		factorYp = alto/altoPergamino;
			
		
		
		
		// Slot icons are 80% of the crossbow texture size, so all three slots share one size.
		rellenoPoderes = textBallesta.width *0.8f;
		altoPoderes = textBallesta.height*0.8f;

		float z = (140.0f/240.0f);


		// Slots sit inside the scroll at the right edge, one per third of the screen; for example
		// with ancho 1280, a 200-wide scroll and a 100-wide crossbow texture, rellenoPoderes is 80
		// and x = 1280 - (200 - 80*140/240) ≈ 1126.7.
		r1 = new Rect(ancho-(anchoPergamino-rellenoPoderes*z), (0 + altoPoderes*67/120), rellenoPoderes, altoPoderes);
		r2 = new Rect(ancho-(anchoPergamino-rellenoPoderes*z), (alto/3 + altoPoderes*27/120), rellenoPoderes, altoPoderes);
		r3 = new Rect(ancho-(anchoPergamino-rellenoPoderes*z), (alto*2/3 - altoPoderes*13/120), rellenoPoderes, altoPoderes);
		

	


		float desfaceX = 1.0f/2.0f;
		float desfaceX2 = 5.0f/4.0f;
		// Three right-aligned scroll starts: half width, full width and 1.25 times width, used by
		// the short, default and tall screen branches.
		float endDesfaceXPergamino = ancho-(desfaceX*anchoPergamino);
		float endDesfaceXPergamino2 = ancho-anchoPergamino;
		float endDesfaceXPergamino3 = ancho-(desfaceX2*anchoPergamino);

		posPergamino = new Rect(endDesfaceXPergamino2, 0, anchoPergamino, alto);

			
			 tamestrella = texturaEstrella.width;
		tamSiguiente = texturaSiguiente.width;
			
		// Default timer box and font; the two width checks that follow replace them for narrow or
		// wide screens.
		rectCrono= new Rect(5, 5, 150, 85);
		fontSizeCrono = 60;

		if(ancho < 900) {
			 rectCrono= new Rect(5, 5, 95, 55);
			 fontSizeCrono = 40;
			Debug.Log ("IPHONE 4 Y 4S");
		}
		
		if(ancho > 1500){
			 rectCrono= new Rect(5, 5, 200, 105);
			 fontSizeCrono = 80;
		}
		
		//IPHONE5
		if(alto < 584){
			 tamestrella = texturaEstrella.width*3/4f;
			 tamSiguiente = texturaSiguiente.width*3/4f;
			float z1 = 1.16f;
			float z2 = 1.0f/2.0f;
			
			posPergamino = new Rect(endDesfaceXPergamino, 0, desfaceX*anchoPergamino, alto);
			
			r1 = new Rect(ancho-(anchoPergamino-rellenoPoderes*z2)* desfaceX, (0 + altoPoderes*45/120)*1, (z1*desfaceX*rellenoPoderes),(z1*desfaceX*altoPoderes));
			r2 = new Rect(ancho-(anchoPergamino-rellenoPoderes*z2)* desfaceX, (alto/3 + altoPoderes*22.5f/120), z1*desfaceX*rellenoPoderes, z1*desfaceX*altoPoderes);
			r3 = new Rect(ancho-(anchoPergamino-rellenoPoderes*z2)* desfaceX, (alto*2/3 - altoPoderes*0/120), z1*desfaceX*rellenoPoderes, z1*desfaceX*altoPoderes);
				
			Debug.Log ("-- < 584 ---- alto=" + alto + " altoPoder= " + altoPoderes + "------"+z2);
		}
		
		//NEXUS5
		if(alto > 800){
			 tamestrella = texturaEstrella.width*3/2f;
			 tamSiguiente = texturaSiguiente.width*3/2f;

			float z0 = 90.0f/120.0f;
			float z3 = 1f;
			
			posPergamino = new Rect(endDesfaceXPergamino3, 0, desfaceX2*anchoPergamino, alto);
			
			r1 = new Rect(ancho-(anchoPergamino-(desfaceX2-1)*rellenoPoderes), (0 + altoPoderes*z0), z3*desfaceX2*rellenoPoderes, z3*desfaceX2*altoPoderes);
			r2 = new Rect(ancho-(anchoPergamino-(desfaceX2-1)*rellenoPoderes), (alto/3 + altoPoderes*40/120), z3*desfaceX2*rellenoPoderes, z3*desfaceX2*altoPoderes);
			r3 = new Rect(ancho-(anchoPergamino-(desfaceX2-1)*rellenoPoderes), (alto*2/3 - altoPoderes*10/120), z3*desfaceX2*rellenoPoderes, z3*desfaceX2*altoPoderes);
			
			Debug.Log ("-- > 800 ---- alto=" + alto + " altoPoder= " + altoPoderes + "------"+z);
		}
		
		
		// Runs last because it needs ancho and alto.
		BuscarElementos();
		
	}

	/// <summary>
	/// Places the three HUD icons and counts the level's pickups; Awake calls it, and calling it
	/// again recounts whatever tagged objects are still in the scene.
	/// </summary>
	public virtual void BuscarElementos(){

		// An empty scene object is made only to hold the icon position in its transform.
		refIconoLlave = new GameObject();
		// Icons are square, a sixteenth of the screen width, laid in a row starting at ancho/8;
		// for example at 1024x768 tamIcono is 64, the 768 case below moves the start to x=160,
		// y=24, and the three icons begin at x 160, 224 and 288.
		tamIcono = ancho/16;
		
		//INICIALIZAMOS EN X E Y SEGUN RESOLUCION
		float nuevaX = ancho/8;
		Vector3 yy = refIconoLlave.transform.position;
		yy.x = nuevaX;
		refIconoLlave.transform.position = yy;
		float nuevaY = alto/64;
		yy = refIconoLlave.transform.position;
		yy.y = nuevaY;
		refIconoLlave.transform.position = yy;
		
		//CASO SEPARADO IPHONE  4, IPHONE 4, IPHONE 5, NEXUS 5, NEXUS 7, 
		if(alto ==768 || alto ==640){
			nuevaX = ancho/8+ancho/32;
			yy = refIconoLlave.transform.position;
			yy.x = nuevaX;
			refIconoLlave.transform.position = yy;
			nuevaY = alto/32;
			yy = refIconoLlave.transform.position;
			yy.y = nuevaY;
			refIconoLlave.transform.position = yy;
			
		}
		
		rectIconoLlave = new Rect(refIconoLlave.transform.position.x, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoAbanico = new Rect(refIconoLlave.transform.position.x+tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoCaja = new Rect(refIconoLlave.transform.position.x+2*tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		
		
		llavesNivel = 0;
		abanicosNivel = 0;
		cajasNivel = 0;
		
		// Counts come from tags present at load time, so objects tagged later are not counted; an
		// empty result gives a count of 0.
		todasLasLlaves = GameObject.FindGameObjectsWithTag ("Llave");
		todasLasAbanicos = GameObject.FindGameObjectsWithTag ("Abanico");
		todasLasCajas = GameObject.FindGameObjectsWithTag ("Caja");
		todasLasCajasCuchillo = GameObject.FindGameObjectsWithTag ("CajaCuchillo");
		
		llavesNivel = todasLasLlaves.Length;
		Debug.Log ("Numero de llaves= "+llavesNivel);
		abanicosNivel = todasLasAbanicos.Length;
		cajasNivel = todasLasCajas.Length;
		// The pause screen's static box count starts equal to the boxes present.
		cajasCogidas = cajasNivel;
		
		cajasNivelCuchillo = todasLasCajasCuchillo.Length;
		cajasCuchilloCogidas = cajasNivelCuchillo;
		Debug.Log ("Hay "+cajasNivel+" CAJAASSS en este nivel");
		
	}

    // Use this for initialization
    public virtual void Start () {

		// Reset here because the static may still be true from a pause or another script in the
		// previous scene.
		desactivarEsto=false;
		
		//TEXTURA INICIAL DEL DEPLAZAMIENTO PANTALLA
        float desfax = -ancho;
        // Transform positions are used purely as GUI screen coordinates for OnGUI; the overlay
        // starts one screen width to the left, out of view.
        referenciaTransicion.transform.position = new Vector3(desfax, 0, referenciaTransicion.transform.position.z);

        float desfayu = ancho/ 16;
        // The popup starts one screen height above the top (GUI y grows downward) and slides to
        // finalEmergente.
        referenciaMensajeEmergente.transform.position = new Vector3(desfayu, -alto, referenciaMensajeEmergente.transform.position.z);
		
		finalEmergente = (alto/16);// MEGA IMPORTANTEEEEE
		
		// Popup covers 14/16 of the screen in each axis, leaving the ancho/16 margin set above.
		tamEmergenteX = ancho*14/16;
		tamEmergenteY = alto*14/16;
		
		// Stars start at y = alto, just below the screen, at 45/128, 70/128 and 95/128 of the
		// popup width; fEmergente slides each one up to finalEstrellas.
		float desfaceEstrella = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*45/128;
        referenciaEstrellaTiempo.transform.position = new Vector3(desfaceEstrella, alto, referenciaEstrellaTiempo.transform.position.z);
		
		
		finalEstrellas = alto*70/128;
		
		float desfaceEstrella2 = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*70/128;
        referenciaEstrellaAbanico.transform.position = new Vector3(desfaceEstrella2, alto, referenciaEstrellaAbanico.transform.position.z);
		
		float desfaceEstrella3 = referenciaMensajeEmergente.transform.position.x + tamEmergenteX*95/128;
        referenciaEstrellaCajas.transform.position = new Vector3(desfaceEstrella3, alto, referenciaEstrellaCajas.transform.position.z);
		
	
    }
	
	/// <summary>
	/// Each tag is checked on its own, so one contact can match several blocks; pickups destroy the
	/// touched object, spawn a broken box 0.5 units up and add a skill to a slot.
	/// </summary>
	public virtual void OnTriggerEnter (Collider hit){
	   

		// Hides the HUD icons while inside a dialogue or exit zone.
		if(hit.gameObject.tag=="dialogo"  || hit.gameObject.tag=="Salida")
           controlDialogo=false;


		if(hit.gameObject.tag=="Plataforma"){
			this.gameObject.transform.parent = hit.gameObject.transform;
			this.gameObject.transform.parent = camara.transform;
			Debug.Log ("Parentado");
		}
	
		if(hit.gameObject.tag=="Plataforma"){
			this.gameObject.transform.parent = hit.gameObject.transform;
			Debug.Log ("Parentado");
		}
		
		// A Gato contact wipes all three slots; the first contact also opens its tutorial.
		if(hit.gameObject.tag=="Gato"){
			numGato++;
           if(numGato==1){
				triggerSecuenciaIntroNiveles.botonDialogo = true;
				tutorialGato.active=true;
			}
			
			audio.PlayOneShot(gatito);
			BorrarSkill (1);
			BorrarSkill (2);
			BorrarSkill (3);
			
		}
		

		// The exit finishes the level only when no object tagged Llave is left; otherwise touching
		// it does nothing here.
		if(hit.gameObject.tag=="Salida") {
			llave = GameObject.FindWithTag("Llave");
	        if(llave == null){
		       fEmergente("fin");
		       GameObject.Find("Arriba").animation.Stop();
		       // Switches the player's audio source to a single, quieter play of the victory clip.
		       playerObject.GetComponent<AudioSource>().audio.volume = 0.45f;
	           playerObject.GetComponent<AudioSource>().audio.loop = false;
               playerObject.GetComponent<AudioSource>().audio.clip = victoria;
	           playerObject.GetComponent<AudioSource>().audio.Play();

               // Hides the timer button once finished.
               mostrarTiempo = false;
			personaje = GameObject.FindWithTag ("Player");
				PlayerScript script = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.desactivar ();
	        }
        }

		// Destroy removes the key object and llavesNivel drops; at zero Update shows the key
		// tutorial and OnGUI shows the key icon at full alpha.
		if (hit.gameObject.tag =="Llave"){
		    Debug.Log("Llave");
		    audio.PlayOneShot(llaves);
		    Destroy (hit.gameObject);
			llavesNivel--;
        } 

		// Normal boxes roll Objeto, so most break with no power gained.
		if (hit.gameObject.tag =="Caja"){

		    Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y+0.5f, hit.gameObject.transform.position.z),hit.gameObject.transform.rotation);
		
			Destroy (hit.gameObject);
			cajasNivel--;
			Debug.Log ("CAJAS COGIDAS "+cajasNivel);
			//TEXTO CAJAS PARA EL PAUSE
			cajasCogidas =cajasNivel;
			//ALEATORIEDAD DE GENERAR CAJAS EN BASE A PROBABILIDAD (QUITABLE)
			Objeto();
        }  
		
		
		// The first boss box opens the crossbow tutorial; every boss box grants a crossbow through
		// Objeto2.
		if(hit.gameObject.tag=="CajaBoss"){
            numCajaBoss++;
           if(numCajaBoss==1){
				triggerSecuenciaIntroNiveles.botonDialogo = true;
				tutorialBallesta.active=true;
			}
			
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y+0.5f, hit.gameObject.transform.position.z),hit.gameObject.transform.rotation);
			audio.PlayOneShot(cajaExtra);
			Destroy(hit.gameObject);
		    Objeto2();
		}
		
        // A CajaCuchillo grants a knife through ObjetoCuchillo and updates the static count shown
        // on the pause screen.
        if (hit.gameObject.tag =="CajaCuchillo"){
			
			numCajaCuchillo++;
           if(numCajaCuchillo==1){
				triggerSecuenciaIntroNiveles.botonDialogo = true;
				cajasNivelCuchillo--;
				cajasCuchilloCogidas = cajasNivelCuchillo;
				tutorial.active=true;
				numCajaCuchillo++;
			}
			

		    //ALEATORIEDAD DE GENERAR CAJAS EN BASE A PROBABILIDAD (QUITABLE)
		    Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y+0.5f, hit.gameObject.transform.position.z),hit.gameObject.transform.rotation);
		    audio.PlayOneShot(cajaExtra);
		    Destroy (hit.gameObject);
		    cajasNivelCuchillo--;
			cajasCuchilloCogidas = cajasNivelCuchillo;
		    ObjetoCuchillo();
        } 
		
		
		// The shield tutorial counter runs on every contact, but the box breaks only while
		// cogesEscudo is true.
		if(hit.gameObject.tag =="cajaEscudo"){
		
            numCajaEscudo++;
               if(numCajaEscudo==1){
				triggerSecuenciaIntroNiveles.botonDialogo = true;
				tutorialEscudo.active=true;
			}
			
			if(cogesEscudo){
			cogesEscudo=false;
		    Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y+0.5f, hit.gameObject.transform.position.z),hit.gameObject.transform.rotation);
			            audio.PlayOneShot(cajaExtra);
			            Destroy(hit.gameObject);
                        ObjetoEscudo();	
			}
			

		}
		
		// The first invisible box raises the dialogue flag on tutorialCajaInvisible rather than on
		// the class the other boxes use.
		if(hit.gameObject.tag == "CajaInvisible"){
		
		
            numCajaInvisible++;
               if(numCajaInvisible==1){
				tutorialCajaInvisible.botonDialogo = true;
				tutorialInvisible.active=true;
			}
			
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y+0.5f, hit.gameObject.transform.position.z),hit.gameObject.transform.rotation);
			        audio.PlayOneShot(cajaExtra);
			        Destroy(hit.gameObject);
			            ObjetoInvisible();
		}

		 if(hit.gameObject.tag == "CajaFuego"){
			
						
             numCajaFuego++;
               if(numCajaFuego==1){
				triggerSecuenciaIntroNiveles.botonDialogo = true;
				tutorialFuego.active=true;
			}
			
			
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y+0.5f, hit.gameObject.transform.position.z),hit.gameObject.transform.rotation);
			                audio.PlayOneShot(cajaExtra);
			                Destroy(hit.gameObject);
                            ObjetoFuego();
		}

        // Collecting a fan lowers abanicosNivel; the fan star in fEmergente is checked separately
        // by tag.
        if (hit.gameObject.tag == "Abanico"){
            audio.PlayOneShot(abanico);
            Destroy(hit.gameObject);
		    abanicosNivel--;
        }
    }
  
  
  /// <summary>
  /// Undoes the state set in OnTriggerEnter: unparents from a platform and shows the HUD icons
  /// again when leaving a dialogue or exit zone.
  /// </summary>
  public virtual void OnTriggerExit (Collider hit){
	  
	  Debug.Log ("HA ENTRADO EL TRIGGER EN "+this.gameObject.name);
	  
	  if(hit.gameObject.tag=="Plataforma")
	     this.gameObject.transform.parent = null;
	  
	  if(hit.gameObject.tag=="dialogo"  || hit.gameObject.tag=="Salida")
	     controlDialogo=true;
	  
  }
  
  //FUNCION QUE GENERA UN ITEM ALEATORIO SEGUN PROBABILIDADES
  
  public virtual void Objeto(){
		float num = Random.value*100;
		//5%
        if (num<5){
		    audio.PlayOneShot(cajaExtra);
		    skill = "Ballesta";
		    // The skill goes into the first slot still holding "null"; when all three are full it
		    // is dropped without a message.
		    if(slot1Cont == "null"){
			    slot1Cont = skill;
			    slot1Text = textBallesta;
            } else if(slot2Cont == "null") {
			        slot2Cont = skill;
			        slot2Text = textBallesta;
             } else if(slot3Cont == "null") {
			         slot3Cont = skill;
			         slot3Text = textBallesta;
                    }
        } else if (num<10){ //5%
			audio.PlayOneShot(cajaExtra);
		    skill = "Cuchillo";
		    if(slot1Cont == "null"){
			    slot1Cont = skill;
			    slot1Text = textCuchillo;
            } else if(slot2Cont == "null") {
			        slot2Cont = skill;
			        slot2Text = textCuchillo;
                } else if(slot3Cont == "null"){
			            slot3Cont = skill;
			            slot3Text = textCuchillo;
                       }
        } else if(num<15){//5%
			audio.PlayOneShot(cajaExtra);
		    skill = "Invisible";
		    if(slot1Cont == "null"){
			            slot1Cont = skill;
			            slot1Text = textInvisible;
            } else if(slot2Cont == "null") {
			        slot2Cont = skill;
			        slot2Text = textInvisible;
              } else if(slot3Cont == "null") {
			           slot3Cont = skill;
			           slot3Text = textInvisible;
                    }
        } else if(num<20) {//5%
			audio.PlayOneShot(cajaExtra);
		    skill = "Bomba";
		    if(slot1Cont == "null"){
			     slot1Cont = skill;
			     slot1Text = textBomba;
            } else if(slot2Cont == "null") {
			        slot2Cont = skill;
			        slot2Text = textBomba;
                    } else if(slot3Cont == "null") {
			                 slot3Cont = skill;
			                 slot3Text = textBomba;
                         }
         } else if (num<25){//5%
			audio.PlayOneShot(cajaExtra);
		    skill = "Escudo";
		    if(slot1Cont == "null"){
			         slot1Cont = skill;
			         slot1Text = textEscudo;
            } else if(slot2Cont == "null"){
			        slot2Cont = skill;
			        slot2Text = textEscudo;
                  } else if(slot3Cont == "null") {
			           slot3Cont = skill;
			           slot3Text = textEscudo;
                    }
                } else {
			        audio.PlayOneShot(cajas);
        }
    }

//ITEM CON 100% DE PROBABILIDAD DEBIDO A QUE ES UN NIVEL BONUS
 public virtual void Objeto2(){
		       skill = "Ballesta";
		       if(slot1Cont == "null"){
			              slot1Cont = skill;
			              slot1Text = textBallesta;
                } else if(slot2Cont == "null") {
			                slot2Cont = skill;
			                slot2Text = textBallesta;
                    } else if(slot3Cont == "null") {
			                 slot3Cont = skill;
			                 slot3Text = textBallesta;
                           }
        }
 
    public virtual void ObjetoCuchillo(){
		    float num = Random.value*100;
		    if (num<2000){
		        skill = "Cuchillo";
		        if(slot1Cont == "null"){
			        slot1Cont = skill;
			        slot1Text = textCuchillo;
                } else if(slot2Cont == "null") {
			            slot2Cont = skill;
			            slot2Text = textCuchillo;
                    } else if(slot3Cont == "null"){
			                slot3Cont = skill;
			                slot3Text = textCuchillo;
                          }
            } else audio.PlayOneShot(cajas);
    }
	
	 /// <summary>
	 /// ObjetoInvisible, ObjetoFuego and ObjetoEscudo each grant one fixed skill with the same
	 /// first-free-slot rule; ObjetoFuego stores the name "Bomba".
	 /// </summary>
	 public virtual void ObjetoInvisible(){

		       skill = "Invisible";
		       if(slot1Cont == "null"){
			              slot1Cont = skill;
			              slot1Text = textInvisible;
                } else if(slot2Cont == "null") {
			                slot2Cont = skill;
			                slot2Text = textInvisible;
                   } else if(slot3Cont == "null") {
			                   slot3Cont = skill;
			                   slot3Text = textInvisible;
                          }
        }
		
	public virtual void ObjetoFuego(){

		       skill = "Bomba";
		       if(slot1Cont == "null"){
			            slot1Cont = skill;
			            slot1Text = textBomba;
                } else if(slot2Cont == "null") {
			                slot2Cont = skill;
			                slot2Text = textBomba;
                  } else if(slot3Cont == "null") {
			                   slot3Cont = skill;
			                   slot3Text = textBomba;
                          }
        }
		
		public virtual void ObjetoEscudo(){
		
		       skill = "Escudo";
		       if(slot1Cont == "null"){
			            slot1Cont = skill;
			            slot1Text = textEscudo;
                } else if(slot2Cont == "null") {
			                slot2Cont = skill;
			                slot2Text = textEscudo;
                  } else if(slot3Cont == "null") {
			                   slot3Cont = skill;
			                   slot3Text = textEscudo;
                          }
        }

	/// <summary>
	/// Immediate-mode HUD, run several times per frame; GUI.color persists between calls, so each
	/// alpha or colour set here affects every draw after it until it is reset.
	/// </summary>
	public virtual void OnGUI() {
	  
	 if(!desactivarEsto){//SI ESTA ACTIVO EL BUTTON Y SUS CONTENIDOS 
          if (controlDialogo){
		     //LLAVES
		      if(llavesNivel>0){
		        // Alpha 0.3 while keys remain and 1.0 once they are all gathered; the fan and box
		        // icons follow the same rule.
		        float endTransparente=0.3f;
		        Color vartrans = GUI.color;
		        vartrans.a = endTransparente;
		        GUI.color = vartrans;
	            GUI.DrawTexture (rectIconoLlave,texturaIconoLlave);
		      }else{
		        float endTransparente=1.0f;
		        Color vartrans = GUI.color;
		        vartrans.a = endTransparente;
		        GUI.color = vartrans;
	            GUI.DrawTexture (rectIconoLlave,texturaIconoLlave);
			  }
			  
			  //ABANICO
		      if(abanicosNivel>0){
		        float endTransparente=0.3f;
		        Color vartrans = GUI.color;
		        vartrans.a = endTransparente;
		        GUI.color = vartrans;
		        GUI.DrawTexture (rectIconoAbanico,texturaIconoAbanico);
		      }else{
		        float endTransparente=1.0f;
		        Color vartrans = GUI.color;
		        vartrans.a = endTransparente;
		        GUI.color = vartrans;
		        GUI.DrawTexture (rectIconoAbanico,texturaIconoAbanico);	
		      }
		      
			  //CAJAS
		      if(cajasNivel>0){
		        float endTransparente=0.3f;
		        Color vartrans = GUI.color;
		        vartrans.a = endTransparente;
		        GUI.color = vartrans;
		        GUI.DrawTexture (rectIconoCaja,texturaIconoCaja);
              }else{
		        float endTransparente=1.0f;
		        Color vartrans = GUI.color;
		        vartrans.a = endTransparente;
		        GUI.color = vartrans;
		        GUI.DrawTexture (rectIconoCaja,texturaIconoCaja);
			  }
			  
		      // Restores full alpha so later HUD draws are not faded.
		      int endTransparente2=1;
		      Color vartrans2 = GUI.color;
		      vartrans2.a = endTransparente2;
		      GUI.color = vartrans2;
          }
         
		 //fuente del contador tiempo superior izquierda
		 GUI.skin = aspectoGUIPrivado;
		 
		 // Writes the font size into the shared skin, so every later label drawn with this skin
		 // uses it too.
		 GUI.skin.label.fontSize = fontSizeCrono;
		 GUI.DrawTexture (posPergamino,textPergamino);

		 // Only filled slots have a texture, so empty slots leave the scroll blank.
		 if(slot1Text!=null)
	        GUI.DrawTexture (r1, slot1Text);
		
			if(slot2Text!=null)
	            GUI.DrawTexture (r2, slot2Text);
		
			if(slot3Text!=null)
	            GUI.DrawTexture (r3, slot3Text);
	
	      // From here on the timer, overlay, popup and stars are tinted red once the target time
	      // has passed, unless the level is finished.
	      if(enTiempo || fin){ 
		     GUI.color = Color.white;
		  }else{ //SE TIENE TIEMPO ::: COLORES
		      GUI.color = Color.red;
		  }
		  // The overlay follows referenciaTransicion's transform, so moving that object is what
		  // slides it.
		  GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto),texturaTransicion);
	   //BOTON PARA METER CRONOMETRO,
	      if (mostrarTiempo){
	     
	        // The timer is drawn as an invisible-style button; each click is passed to Update
	        // through pulsadoTiempo.
	        if ((GUI.Button (new Rect(5, 5, 200, 100),informacion, "Label")))
		  
              {
                Debug.Log("PULSADO "+numPulsaciones);
                pulsadoTiempo = true;
              }
	      }
	      
		  //MENSAJE EMERGENTE
		  GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x, referenciaMensajeEmergente.transform.position.y, tamEmergenteX, tamEmergenteY),texturaMensajeEmergente,ScaleMode.StretchToFill);
		
          //ESTRELLAS MENJAJES EMERGENTES
          GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y, tamestrella, tamestrella),texturaEstrella,ScaleMode.StretchToFill);
          GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, tamestrella, tamestrella),texturaEstrella,ScaleMode.StretchToFill);
		  GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, tamestrella, tamestrella),texturaEstrella,ScaleMode.StretchToFill);
		  
		   //BOTON DE NIVEL SIGUIENTE EL MENSAJE EMERGENTE
		   if(GUI.Button (new Rect(referenciaMensajeEmergente.transform.position.x+tamEmergenteX*14/16, referenciaMensajeEmergente.transform.position.y+tamEmergenteY*12/16, tamSiguiente, tamSiguiente),texturaSiguiente)){
			 GameObject llaveMuro = GameObject.FindWithTag("Llave");
			  
			 // Each star flag is saved only when earned and existing 1 values are never cleared,
			 // so earned stars are kept on replay.
			 if(conseguidoTiempo)
		        PlayerPrefs.SetInt(areaT, 1);    
		 
             if(conseguidoAbanico)
		        PlayerPrefs.SetInt(areaA, 1);    

			 if(conseguidoCajas)
		         PlayerPrefs.SetInt(areaC, 1);
		 
		  
			 if(llaveMuro== null){
	                PlayerPrefs.SetInt(nivel, 1);		 
                    PlayerPrefs.SetInt (muro, 1);
	         }
			 
			 // Keeps the higher of the stored and current progress.
			 if(PlayerPrefs.GetInt("A0")<=nivelSuperado)
		        PlayerPrefs.SetInt("A0", nivelSuperado);	

			 Debug.Log ("Nivel Superado "+PlayerPrefs.GetInt("A0"));
			 Debug.Log ("Te tengo llaves "+PlayerPrefs.GetInt(nivel));
			  
			 // Scene names map directly from area 0 to 3; any other area value saves progress but
			 // loads nothing.
			 switch(area){
				 
				 case (0):
				      Application.LoadLevel ("A0");
				 break;
	             case(1):
		             Application.LoadLevel ("A1");
		         break;
	             case(2):
		             Application.LoadLevel ("A2");
		         break;
	             case(3):
	                 Application.LoadLevel ("A3");
				 break;
				 
			 }
		   
		   }
	   }//FIN DESACTIVAR BOTONES
    }//FIN FUNCION ONGUI
	

    /// <summary>
    /// Static switches used by other scripts to hide or show the whole HUD through desactivarEsto.
    /// </summary>
    public static void desactivarPergamino(){
		desactivarEsto=true;
	}
	public static void activarPergamino(){
		desactivarEsto=false;
	}
	
	


    /// <summary>
    /// Each frame refreshes the timer text, handles pause, post-finish advance, the timer-click
    /// counter and power input.
    /// </summary>
    public virtual void Update () {
	  
	  // Runs once, the first frame with no keys left (or at once in a level with none), to open
	  // the key tutorial.
	  if (llavesNivel == 00 && comenzarTutorial){
			comenzarTutorial = false;
			tutorialLLaves.active=true;
		}
		
		// fEmergente clears seguirContando, freezing tiempo at the finish value while the text
		// keeps being rebuilt.
		if(seguirContando)
		   tiempo = (int) Time.timeSinceLevelLoad;
        tiempoMin = tiempo / 60 ;
        tiempoSeg = tiempo % 60;
        // Pads seconds to two digits; for example 125 seconds gives 2 and 5, shown as "2:05".
        if(tiempoSeg<=9)
            informacion = tiempoMin + ":0" + tiempoSeg;
        else
            informacion = tiempoMin + ":" + tiempoSeg;

        // fEmergente sets tiempoObjetivo to 999 after a timely finish, so enTiempo stays true from
        // then on.
        if(tiempoMin < tiempoObjetivo)
		  enTiempo=true;
		else 
		  enTiempo=false;

		RaycastHit hit = new RaycastHit();
        Timer += Time.time;//SI TARDA EN PULSAR YA NO VALE

        if(Timer == 20){
          Timer = 0;
          numPulsaciones = 0;
        }
	   
       // Pause flips several statics on other scripts and enables the pausarA0 component on the
       // object tagged Pausa; that object must exist, or the lookup returns null and its
       // GetComponent call throws.
       if (Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Start")){
		  if(startPulsado){
		       startPulsado=false;
		   desactivarEsto=true;
		    usarPoderes=false;
            pausarA0.pauseHabilitado=true;
		   //BUSCAMOS BOTON PAUSA
            Debug.Log("pauso el juego");
		    referenciaPausar = GameObject.FindWithTag("Pausa");
		    objetoPausaA0 i = (objetoPausaA0) this.GetComponent("objetoPausaA0");
		    objetoPausaA0.pulsado = true;
		    pausarA0 j = (pausarA0) referenciaPausar.GetComponent("pausarA0");
		    j.enabled = true;
            pausarA0.pausando();
            objetoPausaA0.mostrar = false;
		    desactivarEsto=true;
		  
		  }
        }
	 
	//SIGUIENTE NIVEL SIN COMPLETAR 
     if(Input.GetButtonDown("Fire2") && habilitarBotonFire1){
		 
		
		 
		 GameObject llaveMuro = GameObject.FindWithTag("Llave");
			  
			  if(conseguidoTiempo)
		          PlayerPrefs.SetInt(areaT, 1);    

		      if(conseguidoAbanico)
		          PlayerPrefs.SetInt(areaA, 1);    
		      
			  if(conseguidoCajas)
		           PlayerPrefs.SetInt(areaC, 1);
		      
		      
			  if(llaveMuro== null){
	               PlayerPrefs.SetInt(nivel, 1);		 
                   PlayerPrefs.SetInt (muro, 1);
	          }
			  
			  if(PlayerPrefs.GetInt("A0")<=nivelSuperado)
		        PlayerPrefs.SetInt("A0", nivelSuperado);	
			
			  Debug.Log ("Nivel Superado "+PlayerPrefs.GetInt("A0"));
			  Debug.Log ("Te tengo llaves "+PlayerPrefs.GetInt(nivel));
			  
			 switch(area){
				 
				 case (0):
				      Application.LoadLevel ("A0");
				 break;
	             case(1):
		             Application.LoadLevel ("A1");
		         break;
	             case(2):
		             Application.LoadLevel ("A2");
		         break;
	             case(3):
	                 Application.LoadLevel ("A3");
				 break;
				 
			 }
	 
	 }
	 
	 //FUNCION CONTADOR PARA GALRERO NEGRO
     if(pulsadoTiempo){
       pulsadoTiempo = false;
       numPulsaciones++;
     }

     // Checks for exactly 10, so the texture is set on that frame and further clicks leave it set.
     if (numPulsaciones == 10)
	     Arriba.renderer.material.SetTexture("_MainTex", GalreroNegro);
	   
     //CONTROLES PARA USAR PODERES	 
	 if (usarPoderes){
		 if (Input.GetButtonDown("Fire3")){
		   pausarA0.espero = true;
		   UsarSkill(slot1Cont);
		   BorrarSkill(1);}
		 
		 if (Input.GetButtonDown("Jump")){
		   pausarA0.espero = true;
		   UsarSkill(slot2Cont);	
		   BorrarSkill(2);}
		   
		 if (Input.GetButtonDown("Fire2")){
		   pausarA0.espero = true;
		   UsarSkill(slot3Cont);
		   BorrarSkill(3);}
		   
		 // Touch y starts at the bottom of the screen while GUI rects start at the top, so y is
		 // flipped before testing r1 to r3; a touch held across frames keeps testing each frame,
		 // but the slot is empty after the first use.
		 if (Input.touchCount > 0){
			Touch[] toques = Input.touches;
			Vector2 pos;
			foreach (Touch t in toques) {
			   pos = t.position;
			   pos.y = Screen.height - pos.y;
			   if(r1.Contains(pos)){
			      UsarSkill(slot1Cont);
			      BorrarSkill(1);}
			  
			   if(r2.Contains(pos)){
			      UsarSkill(slot2Cont);
			      BorrarSkill(2);}
			  
			   if(r3.Contains(pos)){
			      UsarSkill(slot3Cont);
			      BorrarSkill(3);}
			}
		 }
     }
    } //FIN FUNCION ONUPDATE
    
   /// <summary>
   /// Maps a slot's stored name to its action; the "null" marker and any unknown name match no case
   /// and do nothing.
   /// </summary>
   public virtual void UsarSkill (string i) {
       switch (i){
          case ("Ballesta"):
            UsarBallesta();
            break;
          case ("Cuchillo"):
            UsarCuchillo();
            break;
          case ("Invisible"):
            UsarInvisible();
            break;
          case ("Bomba"):
            UsarBomba();
            break;
          case ("Escudo"):
            UsarEscudo();
            break;
       }
    }
    public virtual void UsarBallesta () {
		audio.PlayOneShot (sonido_ballesta);
		Instantiate(ballesta, new Vector3(
		                                  transform.position.x,
		                                  transform.position.y, 
			                              transform.position.z
			                              ),
		                                  transform.rotation);
    }
    /// <summary>
    /// The knife is spawned 1.8 units below the player, using the player's rotation.
    /// </summary>
    public virtual void UsarCuchillo () {
		audio.PlayOneShot (espada);
		Instantiate(cuchillo, new Vector3(
		                                  transform.position.x, 
		                                  transform.position.y-1.8f, 
		                                  transform.position.z
		                                  ),
		                                  transform.rotation);
    }
    /// <summary>
    /// Invisibility only activates the galreroInvisible object; nothing in this class turns it off
    /// again.
    /// </summary>
    public virtual void UsarInvisible () {
		audio.PlayOneShot (invisivilidad);
		galreroInvisible.SetActive(true);
    }
    /// <summary>
    /// The "Bomba" skill spawns the prefab assigned to the pergamino field.
    /// </summary>
    public virtual void UsarBomba () {
		audio.PlayOneShot (bomba);
		Instantiate(pergamino, new Vector3(
		                                   transform.position.x,
		                                   transform.position.y, 
		                                   transform.position.z
		                                   ),
		                                   transform.rotation);
    }
    public virtual void UsarEscudo () {
		audio.PlayOneShot (sonido_escudo);
		Instantiate(escudo, new Vector3(
		                                transform.position.x, 
		                                transform.position.y, 
		                                transform.position.z
		                                ),
		                                transform.rotation);
    }
    /// <summary>
    /// Resets a slot to the "null" marker and drops its texture so OnGUI stops drawing it; values
    /// other than 1 to 3 are ignored.
    /// </summary>
    public virtual void BorrarSkill (int i){
       switch (i){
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
    // CADA VEZ QUE SE LLAMA A FUNCION EMERGENTE
    public virtual void fEmergente (string tipo){
       switch (tipo){
          case ("fin"):
			// Stops the clock and marks the finish so OnGUI uses white, then clears every power
			// texture and slot.
			seguirContando = false;
            fin= true;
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
          // Stars are awarded for finishing inside the target minutes, for no fan left and for no
          // box tagged Caja left; delays of 1, 1.5 and 2 seconds make them drop in one after
          // another.
          if(enTiempo){
			   tiempoObjetivo = 999;
		       iTween.MoveTo (referenciaEstrellaTiempo, iTween.Hash( "y", finalEstrellas, "delay", 1, "speed", 3000));
	    	   conseguidoTiempo = true;
		  }
		   
		  if(GameObject.FindWithTag("Abanico") == null){
		       iTween.MoveTo (referenciaEstrellaAbanico, iTween.Hash( "y", finalEstrellas, "delay", 1.5f, "speed", 3000));
		       conseguidoAbanico = true;
		  }
          
		  if(GameObject.FindWithTag("Caja") == null){
		       iTween.MoveTo (referenciaEstrellaCajas, iTween.Hash( "y", finalEstrellas, "delay", 2, "speed", 3000));
		       conseguidoCajas = true;
		  }
		 
		  break;
       }

    // Slides the popup from above the screen down to alto/16.
    iTween.MoveTo (referenciaMensajeEmergente, iTween.Hash( "y", finalEmergente, "delay", 0.1f, "speed", 3000));
	habilitarBotonFire1=true;
	usarPoderes=false;
   }
}
