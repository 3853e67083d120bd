/*
 * Runs the player in one level. It loads saved power-ups from PlayerPrefs into three skill slots,
 * counts the level's keys, fans and boxes, reacts to trigger contacts, and draws an immediate-mode
 * HUD: a scroll holding the slots, collectible icons, a clock and an end-of-level popup. Awake
 * fills the slots and sizes every rectangle from the screen and texture sizes, then calls
 * BuscarElementos to place the icons; Start uses the same ancho and alto to park the transition,
 * popup and star holders off screen. Update runs the clock, pause, level exit and skill input,
 * where UsarSkill acts on a slot and BorrarSkill empties it. Touching the exit with no key left
 * calls fEmergente, which slides the popup and earned stars in with iTween; its Next button, or
 * Fire2, then saves progress and loads the area scene.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity adds an AudioSource with this attribute, and every sound here plays through the
/// component's audio property, which returns that source.
/// </summary>
[RequireComponent(typeof(AudioSource))]
[Serializable]
public class PersonajeA3L4 : MonoBehaviour
{
	#region Variables

	/// <summary>
	/// Chooses the scene loaded on leaving the level: 1, 2 or 3 load A1, A2 or A3. Any other value
	/// still destroys the level object and saves progress, but loads no scene.
	/// </summary>
	public int area = 1;
	/// <summary>
	/// PlayerPrefs keys set to 1 for the time, fan and box stars. They are public, so each scene
	/// can give its own keys.
	/// </summary>
	public string areaT = "a1l1t";
	public string areaA = "a1l1a";
	public string areaC = "a1l1c";


	/// <summary>
	/// Spawned 0.5 units above every normal or boss box the player breaks.
	/// </summary>
	public Rigidbody CajaRota;

	public GUISkin aspectoGUI;
	/// <summary>
	/// Its width and height set the size and position of the scroll and of every slot rectangle in
	/// Awake. fEmergente sets it to null when the level ends.
	/// </summary>
	public Texture textPergamino;
	public Texture textBallesta;
	public Texture textCuchillo;
	public Texture textInvisible;
	public Texture textBomba;
	public Texture textEscudo;
	
	/// <summary>
	/// ballesta, cuchillo and escudo are spawned by the skills of the same name. Both bomb skills
	/// spawn pergamino.
	/// </summary>
	public Rigidbody ballesta;
	public Rigidbody cuchillo;
	public Rigidbody pergamino;
	public Rigidbody escudo;
	public Rigidbody invisible;

    /// <summary>
    /// Only the transform position is used, as GUI coordinates. Start parks it at x = -ancho, one
    /// full screen width to the left, and OnGUI draws texturaTransicion there at full screen size.
    /// </summary>
    public GameObject referenciaTransicion;
    public Texture texturaTransicion;
    
	/// <summary>
	/// These holders' transform positions act as GUI coordinates for the three star textures. Start
	/// places them at y = alto, just below the screen, and fEmergente slides each one up to
	/// finalEstrellas when its goal is met.
	/// </summary>
	public GameObject referenciaEstrellaAbanico;
	public GameObject referenciaEstrellaTiempo;
	public GameObject referenciaEstrellaCajas;
	public Texture texturaEstrella;

	/// <summary>
	/// Popup holder. Start parks it at y = -alto, which is above the screen because GUI y grows
	/// downward, and fEmergente moves it to finalEmergente.
	/// </summary>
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
	public AudioClip gusano;
	
	/// <summary>
	/// Screen rectangles of the three slot icons. Update tests touches against the same rectangles,
	/// so a tap lands on the icon that is drawn.
	/// </summary>
	private Rect r1;
	private Rect r2;
	private Rect r3;
	
	private GameObject llave;
	/// <summary>
	/// Last skill chosen by Objeto or Objeto2. It keeps that value even when no slot was free to
	/// take the skill.
	/// </summary>
	private string skill = "";
	/// <summary>
	/// Each slot holds a skill name that UsarSkill understands, plus the texture drawn for it. The
	/// string "null" marks an empty slot. New skills always go to the first slot holding "null", in
	/// the order 1, 2, 3.
	/// </summary>
	private string slot1Cont = "null";
	private Texture slot1Text;
	private string slot2Cont = "null";
	private Texture slot2Text;
	private string slot3Cont = "null";
	private Texture slot3Text;
	
	#region Variables Tiempo
	
	/// <summary>
	/// Whole minutes allowed for the time star. enTiempo stays true while the elapsed minutes are
	/// below this value: with the default 3, 2:59 passes and 3:00 fails.
	/// </summary>
	public int tiempoObjetivo = 3;
	public GUISkin aspecto;
	private int tiempo;
	private int tiempoSeg;
	private int tiempoMin;
	private String informacion;
	/// <summary>
	/// enTiempo is recomputed every frame in Update. The three conseguido flags are set only by
	/// fEmergente and are read when the level is left.
	/// </summary>
	private bool enTiempo = true;
	private bool conseguidoTiempo = false;
	private bool conseguidoAbanico = false;
	private bool conseguidoCajas=false;
	
	#endregion
	
	#region Variables emergente fin
	/// <summary>
	/// Stays null until fEmergente assigns GUIbien. fin keeps the clock tint white after the level
	/// ends.
	/// </summary>
	private Texture texturaMensajeEmergente;
    private bool fin = false;
	
	public Camera camara;
	public GameObject playerObject;
	Rect posPergamino;
	
	//rojo para el transition
	public Texture textRojo;
	
	float ancho;
	float alto;
	
	/// <summary>
	/// Popup size, 14/16 of the screen on each axis, set in Start.
	/// </summary>
	float tamEmergenteX;
	float tamEmergenteY;
	
	/// <summary>
	/// Target y of the popup. It is kept as object because it is only passed to iTween.Hash.
	/// </summary>
	object finalEmergente;
	
	
	float tamSiguiente;	
	float tamestrella;
	/// <summary>
	/// Target y of the stars, 70/128 of the screen height, set in Start.
	/// </summary>
	float finalEstrellas;
	
	Rect rectCrono;
	/// <summary>
	/// Chosen in Awake from the screen width and written into the label style of aspectoGUI on
	/// every OnGUI call.
	/// </summary>
	int fontSizeCrono;
	
	
	#endregion
	#region Variables desparecer niveles
	GameObject referenciaNivel;
	#endregion
	
	#region Variables referencia sonido
	GameObject referenciaSonido;
	#endregion
	
	#region Variables para los iconos
	/// <summary>
	/// Remaining collectibles. BuscarElementos counts them by tag, and OnTriggerEnter decrements
	/// them on pickup. OnGUI draws each icon faded while its count is above 0.
	/// </summary>
	private int llavesNivel;
	private int cajasNivel;
	private int abanicosNivel;
	
	GameObject[] todasLasLlaves;
	GameObject[] todasLasAbanicos;
	GameObject[] todasLasCajas;
	
	/// <summary>
	/// Empty GameObject created in BuscarElementos only to hold the position of the icon row.
	/// </summary>
	GameObject refIconoLlave; //ObjetoPosicionadorWTF
	
	float tamIcono;	
	Rect rectIconoLlave;
	Rect rectIconoAbanico;
	Rect rectIconoCaja;
	
	public Texture texturaIconoLlave;
	public Texture texturaIconoAbanico;
	public Texture texturaIconoCaja;
	#endregion
	
	#region Variables para controlar el acceso al trigger para que no se vuelva loco 
	/// <summary>
	/// Set to false on touching a dialogo or Salida trigger, which makes OnGUI skip the collectible
	/// icons. Leaving a dialogo trigger sets it back to true. Awake also sets it to true.
	/// </summary>
	[System.NonSerialized]
	public static bool controlDialogo;
	
	/// <summary>
	/// While true, OnGUI draws nothing at all. Pausing sets it, and desactivarPergamino and
	/// activarPergamino let other scripts change it. Being static, it belongs to the type rather
	/// than to one instance, and Awake does not reset it.
	/// </summary>
	[System.NonSerialized]
	private static bool desactivarEsto = false;
	#endregion

	/// <summary>
	/// Static switch for the clock button drawn in OnGUI. Nothing in this class changes it.
	/// </summary>
	[System.NonSerialized]
	public static bool mostrarTiempo = true;

	/// <summary>
	/// Gates all skill input in Update. Awake sets it to true; pausing and fEmergente set it to
	/// false.
	/// </summary>
	[System.NonSerialized]
	public static bool usarPoderes = true;

	/// <summary>
	/// Counts clicks on the clock label. When the count is exactly 10, Update puts GalreroNegro on
	/// Arriba's material.
	/// </summary>
	int numPulsaciones = 0;
	float Timer = 0;

	/// <summary>
	/// Must be true for Escape or Start to pause. The pause sets it to false, so later presses are
	/// ignored here until other code sets it back to true.
	/// </summary>
	[System.NonSerialized]
	public static bool startPulsado = true;

	/// <summary>
	/// Only the Start-button half of the pause test checks this flag; Escape does not.
	/// </summary>
	[System.NonSerialized]
	public static bool bloquearPause = true;

	/// <summary>
	/// OnGUI sets this flag on a clock click, and Update consumes it on its next run to raise
	/// numPulsaciones once per click.
	/// </summary>
	bool pulsadoTiempo;

	public Texture GalreroNegro;
	public GameObject Arriba;

	GameObject referenciaPausar;

	//Variables para arreglar el invisible cuando mueres en el boss
	public GameObject galreroInvisible;
	
	//Variables para ver si se puede destruir el nivel
	public string nivel = "a1l1";
	/// <summary>
	/// Together with nivel, a PlayerPrefs key set to 1 when the level is left with no Llave-tagged
	/// object remaining.
	/// </summary>
	public string muro = "Ma1l1";

	/// <summary>
	/// Activated by UsarInvisible5. Nothing in this class deactivates it.
	/// </summary>
	public GameObject invisible5;

	int auxHuecos;

	GameObject presentacionNiveles;


	/// <summary>
	/// While true, Fire2 leaves the level with the same save-and-load steps as the Next button.
	/// Awake sets it to false.
	/// </summary>
	[System.NonSerialized]
	public static bool habilitarBotonFire1 = false;

	public Texture textEscudo5;

	public Texture textInvisible5;

    //Int que guardara el ultimo nivel superado
    public int nivelSuperado = 0;

    public AudioClip invisivilidad;

	#endregion
	
	public void Awake()
	{
		// Static fields keep their values between scenes, so these two are set again each time the
		// component wakes.
		habilitarBotonFire1 = false;
		usarPoderes = true;
		
		Debug.Log ("Huecos "+ PlayerPrefs.GetInt("huecos"));
		Debug.Log ("Resucitar "+ PlayerPrefs.GetInt("Resucitar"));

		// A saved count of 1 takes the first free slot. Counts of 2 and 3 loop that many times,
		// each pass taking the next free slot, so 3 fills slots 1 to 3. Any other value adds
		// nothing. The Escudo5M and Invisible5M blocks below follow the same rule, and since they
		// run later they only get slots still free.
		if(PlayerPrefs.GetInt("3Escudos") == 1)
		{
			if(slot1Cont == "null")
			{
				slot1Cont = "3Escudo";
				
				slot1Text = textEscudo;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = "3Escudo";
				
				slot2Text = textEscudo;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = "3Escudo";
				
				slot3Text = textEscudo;
			}	
		}
		else if(PlayerPrefs.GetInt("3Escudos") == 2)
		{
			for(int i = 0; i < PlayerPrefs.GetInt("3Escudos"); i++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "3Escudo";
					
					slot1Text = textEscudo;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "3Escudo";
					
					slot2Text = textEscudo;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "3Escudo";
					
					slot3Text = textEscudo;
				}	
			}
		}
		else if(PlayerPrefs.GetInt("3Escudos") == 3)
		{
			for(int i = 0; i < PlayerPrefs.GetInt("3Escudos"); i++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "3Escudo";
					
					slot1Text = textEscudo;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "3Escudo";
					
					slot2Text = textEscudo;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "3Escudo";
					
					slot3Text = textEscudo;
				}	
			}
		}



		// Runs after the shield block. If 3Escudos is 2 and Escudo5M is 2, one Escudo5 lands in
		// slot 3 and the second finds no free slot.
		if(PlayerPrefs.GetInt("Escudo5M") == 1)
		{
			if(slot1Cont == "null")
			{
				slot1Cont = "Escudo5";
				
				slot1Text = textEscudo5;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = "Escudo5";
				
				slot2Text = textEscudo5;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = "Escudo5";
				
				slot3Text = textEscudo5;
			}	
		}
		else if(PlayerPrefs.GetInt("Escudo5M") == 2)
		{
			for(int i = 0; i < PlayerPrefs.GetInt("Escudo5M"); i++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "Escudo5";
					
					slot1Text = textEscudo5;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "Escudo5";
					
					slot2Text = textEscudo5;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "Escudo5";
					
					slot3Text = textEscudo5;
				}	
			}
		}
		else if(PlayerPrefs.GetInt("Escudo5M") == 3)
		{
			for(int i = 0; i < PlayerPrefs.GetInt("Escudo5M"); i++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "Escudo5";
					
					slot1Text = textEscudo5;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "Escudo5";
					
					slot2Text = textEscudo5;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "Escudo5";
					
					slot3Text = textEscudo5;
				}	
			}
		}

		if(PlayerPrefs.GetInt("Invisible5M") == 1)
		{
			if(slot1Cont == "null")
			{
				slot1Cont = "Invisible5";
				
				slot1Text = textInvisible5;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = "Invisible5";
				
				slot2Text = textInvisible5;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = "Invisible5";
				
				slot3Text = textInvisible5;
			}	
		}
		else if(PlayerPrefs.GetInt("Invisible5M") == 2)
		{
			for(int i = 0; i < PlayerPrefs.GetInt("Invisible5M"); i++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "Invisible5";
					
					slot1Text = textInvisible5;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "Invisible5";
					
					slot2Text = textInvisible5;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "Invisible5";
					
					slot3Text = textInvisible5;
				}	
			}
		}
		else if(PlayerPrefs.GetInt("Invisible5M") == 3)
		{
			for(int i = 0; i < PlayerPrefs.GetInt("Invisible5M"); i++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "Invisible5";
					
					slot1Text = textInvisible5;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "Invisible5";
					
					slot2Text = textInvisible5;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "Invisible5";
					
					slot3Text = textInvisible5;
				}	
			}
		}

		// Each arsenal item adds at most one slot, and only while the Arsenal flag is 1. The items
		// are checked in the order crossbow, knife, bomb.
		if(PlayerPrefs.GetInt("Arsenal") == 1)
		{
			if(PlayerPrefs.GetInt("ArsenalBallesta") == 1)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "ArsenalBallesta";
					
					slot1Text = textBallesta;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "ArsenalBallesta";
					
					slot2Text = textBallesta;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "ArsenalBallesta";
					
					slot3Text = textBallesta;
				}	
			}
			
			if(PlayerPrefs.GetInt("ArsenalCuchillo") == 1)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "ArsenalCuchillo";
					
					slot1Text = textCuchillo;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "ArsenalCuchillo";
					
					slot2Text = textCuchillo;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "ArsenalCuchillo";
					
					slot3Text = textCuchillo;
				}
			}
			
			if(PlayerPrefs.GetInt("ArsenalBomba") == 1)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "ArsenalBomba";
					
					slot1Text = textBomba;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "ArsenalBomba";
					
					slot2Text = textBomba;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "ArsenalBomba";
					
					slot3Text = textBomba;
				}	
			}
		}
		
		// Slots fill in order, so this chain stores the number of empty slots. For example,
		// 3Escudos = 2 with nothing else saved fills slots 1 and 2 and stores huecos = 1.
		if(slot1Cont != "null" && slot2Cont != "null" && slot3Cont != "null")
		{
			PlayerPrefs.SetInt("huecos",0);
		}
		else if(slot1Cont != "null" && slot2Cont != "null")
		{
			PlayerPrefs.SetInt("huecos",1);
		}
		else if(slot1Cont != "null")
		{
			PlayerPrefs.SetInt("huecos",2);
		}
		else
		{
			PlayerPrefs.SetInt("huecos",3);
		}

		Debug.Log ("Huecos "+ PlayerPrefs.GetInt("huecos"));
			
		#region Awake principal
		
		controlDialogo = true;
		
		// The screen size is read only here. Every HUD rectangle comes from it, so the layout
		// stays as computed at wake time.
		ancho = Screen.width;
		alto = Screen.height;
		
		float anchoP;
		float altoP;
		float propx;
		float propy;
		altoP = textPergamino.height;
		anchoP = textPergamino.width;
		propx = ancho/anchoP;
		propy = alto/altoP;
		
		// Slot icons are 80% of the crossbow texture's size, and the default x places them inside
		// the right side of the scroll. With ancho 1024, a scroll 200 wide and a crossbow texture
		// 100 wide, anchoPoder is 80 and x = 1024 - (200 - 80*7/12), about 870.7.
		float anchoPoder = textBallesta.width * 0.8f;
		float altoPoder = textBallesta.height * 0.8f;
		
		
		float factorPoderes = 7f/12;
		
		// The three slots sit near the top, near one third and near two thirds of the screen
		// height, each nudged by a fraction of the icon height.
		r1 = new Rect(ancho - (anchoP - anchoPoder * factorPoderes), 0 + altoPoder * 67/120, anchoPoder, altoPoder);
    	r2 = new Rect(ancho - (anchoP - anchoPoder * factorPoderes), alto/3 + altoPoder * 27/120, anchoPoder, altoPoder);
    	r3 = new Rect(ancho - (anchoP - anchoPoder * factorPoderes), alto*2/3 - altoPoder * 13/120, anchoPoder, altoPoder);
		
		float factorTam = 0.5f;
		float factorPoderAlto = 1.25f;
		
		// Scroll x for the half-size, normal and 1.25-size layouts. Each one ends at the right
		// screen edge.
		float posPerg =  ancho - factorTam * anchoP;
		float posPergSin = ancho - anchoP;
		float posPergAlt = ancho - factorPoderAlto * anchoP;
		
		
		posPergamino = new Rect(posPergSin,0,anchoP,alto);
		
		float factorSalida;
		
		
		//REEESPONESIVE 

		tamestrella = texturaEstrella.width;
		tamSiguiente = texturaSiguiente.width;
		// Default clock preset: 150x85 with font 60. Screens under 900 px wide get 95x55 and font
		// 40; screens over 1500 px get 200x105 and font 80.
		rectCrono = new Rect(5,5,150,85);
		fontSizeCrono = 60;

		if(ancho<900){
			rectCrono = new Rect(5,5,95,55);
			fontSizeCrono = 40;

		}else if(ancho > 1500){
			rectCrono = new Rect(5,5,200,105);
			fontSizeCrono = 80;
		}

		// Screens under 584 px tall use a scroll half as wide. Icons shrink to 1.16 * 0.5 = 0.58
		// of anchoPoder, and the stars and Next button shrink to 0.75 of their texture size.
		if(alto<584)
		{
			tamestrella = texturaEstrella.width * 0.75f;
			tamSiguiente = texturaSiguiente.width * 0.75f;
			factorSalida = 1.16f;
			factorPoderes = 0.5f;
			
			posPergamino = new Rect(posPerg,0,factorTam * anchoP,alto);
			
			r1 = new Rect(ancho - (anchoP - anchoPoder * factorPoderes) * factorTam, 0 + altoPoder * 45/120, factorSalida * factorTam * anchoPoder, factorSalida * factorTam * altoPoder);
    		r2 = new Rect(ancho - (anchoP - anchoPoder * factorPoderes) * factorTam, alto/3 + altoPoder * 22.5f/120, factorSalida * factorTam * anchoPoder, factorSalida * factorTam * altoPoder);
    		r3 = new Rect(ancho - (anchoP - anchoPoder * factorPoderes) * factorTam, alto*2/3 - altoPoder * 0/120, factorSalida * factorTam * anchoPoder, factorSalida * factorTam * altoPoder);
			
			Debug.Log ("-- < 584 ---- alto=" + alto + " altoPoder= " + altoPoder  + "------" + factorPoderes);


		}
		
		// Screens over 800 px tall widen the scroll to 1.25x, scale icons by 1.25, and scale the
		// stars and Next button by 1.5. Heights from 584 to 800 keep the defaults.
		if(alto>800)
		{
			tamestrella = texturaEstrella.width * 1.5f;
			tamSiguiente = texturaSiguiente.width * 1.5f;
			factorSalida = 1.0f;
			
			posPergamino = new Rect(posPergAlt,0,factorPoderAlto * anchoP,alto);
			
			r1 = new Rect(ancho - (anchoP - (factorPoderAlto - 1) * anchoPoder), 0 + altoPoder * 90/120, factorSalida * factorPoderAlto * anchoPoder, factorSalida * factorPoderAlto * altoPoder);
    		r2 = new Rect(ancho - (anchoP - (factorPoderAlto - 1) * anchoPoder), alto/3 + altoPoder * 40/120, factorSalida * factorPoderAlto * anchoPoder, factorSalida * factorPoderAlto * altoPoder);
    		r3 = new Rect(ancho - (anchoP - (factorPoderAlto - 1) * anchoPoder), alto*2/3 - altoPoder * 10/120, factorSalida * factorPoderAlto * anchoPoder, factorSalida * factorPoderAlto * altoPoder);
			
			Debug.Log ("-- > 800 ---- alto=" + alto + " altoPoder= " + altoPoder + "------" + factorPoderes);
		}
		
		Debug.Log ("ancho " + ancho + " alto " + alto + " anchoP " + anchoP + " altoP " + altoP + " propx " + propx + " propy " + propy + "  --> posPergamino = " + posPergamino);
		Debug.Log ("r1 " + r1 + "\nr2 " + r2 + "\nr3 " + r3);
		
		// Must come after ancho and alto are set, because the icon size and position are derived
		// from them.
		BuscarElementos();
	
		#endregion
		
	}

/// <summary>
/// Places the row of three collectible icons and counts the key, fan and box objects present when
/// it runs; objects created later are not counted. With ancho 1024 and alto 600, the icons are 64
/// px squares at x 128, 192 and 256, at y 9.375.
/// </summary>
public void BuscarElementos (){
	//PROCESO DE BUSCAR LAS LLAVES EN EL NIVEL
	
	#region Buscar Llaves
	
	refIconoLlave = new GameObject(); //le damos vida al objeto que luego utilizaremos de apoyo para situar en la pantalla el icono y la cantidad de llaves
	
	tamIcono = ancho / 16;
	float xpos = ancho/8;
	Vector3 posIcono = refIconoLlave.transform.position;
	posIcono.x = xpos;
	refIconoLlave.transform.position = posIcono;
	float ypos = alto/64;
	posIcono = refIconoLlave.transform.position;
	posIcono.y = ypos;
	refIconoLlave.transform.position = posIcono;
	
	// Only these two exact heights shift the row right by ancho/32 and down to alto/32.
	if(alto == 768 || alto == 640)
	{
		xpos = ancho/8 + ancho/32;
		posIcono = refIconoLlave.transform.position;
		posIcono.x = xpos;
		refIconoLlave.transform.position = posIcono;
		ypos = alto/32;
		posIcono = refIconoLlave.transform.position;
		posIcono.y = ypos;
		refIconoLlave.transform.position = posIcono;
		
	}
	
	
	rectIconoLlave = new Rect(refIconoLlave.transform.position.x, refIconoLlave.transform.position.y, tamIcono, tamIcono);
	rectIconoAbanico = new Rect(refIconoLlave.transform.position.x + tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
	rectIconoCaja = new Rect(refIconoLlave.transform.position.x + 2*tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
	
	llavesNivel = 0;
	abanicosNivel = 0;
	cajasNivel=0;
	
	// FindGameObjectsWithTag returns only active objects, so inactive collectibles are left out of
	// the counts.
	todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
	todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
	todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");
	
	llavesNivel = todasLasLlaves.Length;
	Debug.Log("Numero de llaves= " + llavesNivel);
	
	abanicosNivel = todasLasAbanicos.Length;
	cajasNivel = todasLasCajas.Length;
	
	Debug.Log ("Hay " + llavesNivel + " Llaves en este nivel");
	
	#endregion
}

public void Start (){
	
	// Puts the transition texture one full screen width to the left of the visible area.
	float tam = -ancho;
	Vector3 posTransicion = referenciaTransicion.transform.position;
	posTransicion.x = tam;
	referenciaTransicion.transform.position = posTransicion;
	int tam1 = 0;
	posTransicion = referenciaTransicion.transform.position;
	posTransicion.y = tam1;
	referenciaTransicion.transform.position = posTransicion;
	
	float tamx = ancho / 16;
	Vector3 posEmergente = referenciaMensajeEmergente.transform.position;
	posEmergente.x = tamx;
	referenciaMensajeEmergente.transform.position = posEmergente;
	// Negative y places the popup above the screen in GUI coordinates.
	float tamy = -alto;
	posEmergente = referenciaMensajeEmergente.transform.position;
	posEmergente.y = tamy;
	referenciaMensajeEmergente.transform.position = posEmergente;
	
	// A target y of alto/16 with a height of 14/16 leaves alto/16 above and below, so the popup
	// ends up centred, as it is horizontally with x = ancho/16.
	finalEmergente = alto/16;
	
	tamEmergenteX = ancho*14/16;
	tamEmergenteY = alto*14/16;
	
	
	// The star x positions are computed from the popup x set just above, so these lines must stay
	// after it. With ancho 1024, the popup x is 64 and its width 896, giving stars at 64 +
	// 896*45/128 = 379, then 554 and 729.
	float x = referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 45/128;
	Vector3 posEstrellaTiempo = referenciaEstrellaTiempo.transform.position;
	posEstrellaTiempo.x = x;
	referenciaEstrellaTiempo.transform.position = posEstrellaTiempo;
	// y = alto puts each star just below the bottom edge until fEmergente raises it.
	float yest = alto;
	posEstrellaTiempo = referenciaEstrellaTiempo.transform.position;
	posEstrellaTiempo.y = yest;
	referenciaEstrellaTiempo.transform.position = posEstrellaTiempo;
	finalEstrellas = alto * 70/128;
	
	float xA = referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 70/128;
	Vector3 posEstrellaAbanico = referenciaEstrellaAbanico.transform.position;
	posEstrellaAbanico.x = xA;
	referenciaEstrellaAbanico.transform.position = posEstrellaAbanico;
	float yestA = alto;
	posEstrellaAbanico = referenciaEstrellaAbanico.transform.position;
	posEstrellaAbanico.y = yestA;
	referenciaEstrellaAbanico.transform.position = posEstrellaAbanico;
	
	float xC = referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 95/128;
	Vector3 posEstrellaCajas = referenciaEstrellaCajas.transform.position;
	posEstrellaCajas.x = xC;
	referenciaEstrellaCajas.transform.position = posEstrellaCajas;
	float yestC = alto;
	posEstrellaCajas = referenciaEstrellaCajas.transform.position;
	posEstrellaCajas.y = yestC;
	referenciaEstrellaCajas.transform.position = posEstrellaCajas;
	
	
}

/// <summary>
/// Each tag is tested separately, so one contact can run several branches. A Salida trigger both
/// hides the icons and runs the exit check.
/// </summary>
public void OnTriggerEnter(Collider hit)
{
	
	//Cuando el jugador toque alguna ventana de dialogo se desactivará esta
	if(hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida")
	{
		controlDialogo = false;
	}
	
	#region Plataformas parentizadas con el Player
	// After both Plataforma blocks, the player is parented to the platform's transform, so it
	// moves with the platform.
	if(hit.gameObject.tag=="Plataforma")
	{
		gameObject.transform.parent = hit.gameObject.transform;

		gameObject.transform.parent = camara.transform;

		Debug.Log("Parentado");
		
	}
	if (hit.gameObject.tag == "Plataforma") 
	{
		gameObject.transform.parent=hit.gameObject.transform;
		Debug.Log("Parentado");
	}
	
	#endregion
	
	#region Interaccion items
	if(hit.gameObject.tag == "Gusano")
	{
		Debug.Log ("Gusano");
		audio.PlayOneShot(gusano);
		Destroy(hit.gameObject);
	}
	
	// Touching a Gato empties all three slots without using their skills.
	if(hit.gameObject.tag == "Gato")
	{
		audio.PlayOneShot(gatito);
		
		BorrarSkill(1);
		BorrarSkill(2);
		BorrarSkill(3);
		
	}
	if(hit.gameObject.tag == "Salida")
	{
		// The exit ends the level only when FindWithTag finds no object tagged Llave.
		llave = GameObject.FindWithTag("Llave");
		
		if(llave == null)
		{
			fEmergente("fin");
			// The victory clip replaces the AudioSource's clip and plays once with loop turned
			// off.
			audio.volume = 0.45f;
			audio.loop = false;
			audio.clip = victoria;
			audio.Play();
			
		}
		
	}
	
	if(hit.gameObject.tag == "Llave")
	{
		Debug.Log ("Llave");
		audio.PlayOneShot(llaves);
		Destroy(hit.gameObject);
		// Lowering the count to 0 makes OnGUI draw the key icon at full opacity.
		llavesNivel--;
	}
	
	if(hit.gameObject.tag == "Caja")
	{
		// The broken box copies the box's rotation. Objeto then may grant a random skill.
		Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
		Destroy(hit.gameObject);
		
		cajasNivel--;
		
		Objeto();
	}
	
	//Caja boss
	if(hit.gameObject.tag == "CajaBoss")
	{
		// Boss boxes do not lower cajasNivel and always grant a crossbow through Objeto2.
		Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
		
		Debug.Log("ESTA SONANDO LA CAJA");
		
		referenciaSonido = GameObject.FindWithTag("MainCamera");

		SoundManager soundManager = (SoundManager) referenciaSonido.GetComponent("SoundManager");

		SoundManager.sonarCaja();

		Destroy(hit.gameObject);

		Objeto2();
	}
	
	if(hit.gameObject.tag == "Abanico")
	{
		audio.PlayOneShot(abanico);
		Destroy(hit.gameObject);
		abanicosNivel--;
	}

	
	#endregion
	
}

//Al salir del trigger volvenos a poner en 0 el control para que vuelva a entrar
public void OnTriggerExit(Collider hit)
{
	
	Debug.Log ("HA ENTRADO EL TRIGGER EN " + this.gameObject.name);
	
	// Leaving a platform clears this object's parent and puts playerObject under the camera.
	if(hit.gameObject.tag == "Plataforma")
	{
		transform.parent=null;
		playerObject.transform.parent = camara.transform;
		Debug.Log("Desparentado");
	}
	
	// Only dialogo triggers restore the icons; leaving a Salida trigger leaves controlDialogo
	// false.
	if(hit.gameObject.tag == "dialogo")
	{
		controlDialogo = true;
	}
}

/// <summary>
/// Draws Random.value * 100, a number from 0 to 100, and picks one of five skills in 5-point bands.
/// Each skill has about a 5% chance and about 75% of draws give nothing. A draw of 12.3 falls in
/// the 10 to 15 band and gives Invisible. The skill goes to the first free slot and is lost if all
/// three are full.
/// </summary>
public void Objeto()
{
	float randomSound = UnityEngine.Random.value * 100;
	if(randomSound < 5)
	{
		skill = "Ballesta";
		
		if(slot1Cont == "null")
		{
			//Actualizar el pergamino con la skill
			slot1Cont=skill;
			
			slot1Text = textBallesta;
		}
		else if(slot2Cont == "null")
		{
			slot2Cont=skill;
			
			slot2Text = textBallesta;
		}
		else if(slot3Cont == "null")
		{
			slot3Cont=skill;
			
			slot3Text = textBallesta;
		}
		
	}
	else if(randomSound < 10)
	{
		skill = "Cuchillo";
		
		if(slot1Cont == "null")
		{
			//Actualizar el pergamino con la skill
			slot1Cont=skill;
			
			slot1Text = textCuchillo;
		}
		else if(slot2Cont == "null")
		{
			slot2Cont=skill;
			
			slot2Text = textCuchillo;
		}
		else if(slot3Cont == "null")
		{
			slot3Cont=skill;
			
			slot3Text = textCuchillo;
		}
		
		
		
	}
	else if(randomSound < 15)
	{
		skill = "Invisible";
		
		if(slot1Cont == "null")
		{
			//Actualizar el pergamino con la skill
			slot1Cont=skill;
			
			slot1Text = textInvisible;
		}
		else if(slot2Cont == "null")
		{
			slot2Cont=skill;
			
			slot2Text = textInvisible;
		}
		else if(slot3Cont == "null")
		{
			slot3Cont=skill;
			
			slot3Text = textInvisible;
		}
		
	}
	else if(randomSound < 20)
	{
		skill = "Bomba";
		
		if(slot1Cont == "null")
		{
			//Actualizar el pergamino con la skill
			slot1Cont=skill;
			
			slot1Text = textBomba;
		}
		else if(slot2Cont == "null")
		{
			slot2Cont=skill;
			
			slot2Text = textBomba;

		}
		else if(slot3Cont == "null")
		{
			slot3Cont=skill;
			
			slot3Text = textBomba;
		}	
		
		
	}
	else if(randomSound < 25)
	{
		skill = "Escudo";
		
		if(slot1Cont == "null")
		{
			//Actualizar el pergamino con la skill
			slot1Cont=skill;
			
			slot1Text = textEscudo;
		}
		else if(slot2Cont == "null")
		{
			slot2Cont=skill;
			
			slot2Text = textEscudo;
		}
		else if(slot3Cont == "null")
		{
			slot3Cont=skill;
			
			slot3Text = textEscudo;
		}	
		
		
	}
	else
	{
		Debug.Log ("Mala Suerte");
	}
}


/// <summary>
/// Same slot rule as Objeto, but always grants a crossbow.
/// </summary>
public void Objeto2()
{

		skill = "Ballesta";
		
		if(slot1Cont == "null")
		{
			//Actualizar el pergamino con la skill
			slot1Cont=skill;
			
			slot1Text = textBallesta;
		}
		else if(slot2Cont == "null")
		{
			slot2Cont=skill;
			
			slot2Text = textBallesta;
		}
		else if(slot3Cont == "null")
		{
			slot3Cont=skill;
			
			slot3Text = textBallesta;
		}

}

	/// <summary>
	/// Immediate-mode HUD, rebuilt on every GUI event. The whole body is skipped while
	/// desactivarEsto is true, which hides even the popup and the Next button.
	/// </summary>
	public void OnGUI()
	{
		
		if(!desactivarEsto)
		{

				if(controlDialogo)
				{
					if(llavesNivel>0)
					{
						
						// GUI.color is shared by every later draw call. Uncollected icons are
						// drawn at alpha 0.3 and collected ones at 1, and the reset below restores
						// alpha 1 so the scroll and clock are not faded.
						float aLlave = 0.3f;
						Color cLlave = GUI.color;
						cLlave.a = aLlave;
						GUI.color = cLlave;
						GUI.DrawTexture(rectIconoLlave,texturaIconoLlave);
						
					}
					else
					{
						
						float aLlave = 1;
						Color cLlave = GUI.color;
						cLlave.a = aLlave;
						GUI.color = cLlave;
						GUI.DrawTexture(rectIconoLlave,texturaIconoLlave);
					}
					
					if(abanicosNivel>0)
					{
						
						float aAbanico = 0.3f;
						Color cAbanico = GUI.color;
						cAbanico.a = aAbanico;
						GUI.color = cAbanico;
						GUI.DrawTexture(rectIconoAbanico,texturaIconoAbanico);
						
					}
					else
					{
						
						float aAbanico = 1;
						Color cAbanico = GUI.color;
						cAbanico.a = aAbanico;
						GUI.color = cAbanico;
						GUI.DrawTexture(rectIconoAbanico,texturaIconoAbanico);
					}
					
					if(cajasNivel>0)
					{
						
						float aCaja = 0.3f;
						Color cCaja = GUI.color;
						cCaja.a = aCaja;
						GUI.color = cCaja;
						GUI.DrawTexture(rectIconoCaja,texturaIconoCaja);
						
					}
					else
					{
						
						float aCaja = 1;
						Color cCaja = GUI.color;
						cCaja.a = aCaja;
						GUI.color = cCaja;
						GUI.DrawTexture(rectIconoCaja,texturaIconoCaja);
					}
					
					
					float aText = 1;
					Color cText = GUI.color;
					cText.a = aText;
					GUI.color = cText;
						
				}
			
			
				// Applies the font size chosen in Awake to the label style of the assigned skin.
				GUI.skin = aspectoGUI;
				GUI.skin.label.fontSize  = fontSizeCrono;

				GUI.DrawTexture(posPergamino,textPergamino);
				if(slot1Text!=null)
				{
					GUI.DrawTexture(r1,slot1Text);
				}
				if(slot2Text!=null)
				{
					GUI.DrawTexture(r2,slot2Text);
				}
				
				if(slot3Text!=null)
				{
					GUI.DrawTexture(r3,slot3Text);
				}
			
				// This tint applies to every draw after it in this call, including the transition,
				// clock and popup. The clock turns red once the minute target is missed, unless
				// fin is set.
				if (enTiempo||fin)
				{
					GUI.color = Color.white;
				}
				else
				{
					GUI.color = Color.red;	
				}
				
				// Drawn at its holder's position, which Start puts off screen; it shows only when
				// something moves the holder.
				GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x,referenciaTransicion.transform.position.y,ancho,alto),texturaTransicion);
		
		if (mostrarTiempo) {
            // A button drawn in the Label style looks like plain text but still reports clicks.
            // Its rectangle is fixed at 200x100.
            if (GUI.Button(new Rect(5, 5, 200, 100), informacion, "Label")) {
                Debug.Log("PULSADO " + numPulsaciones);
                pulsadoTiempo = true;
            }
        }
		
		// The popup, stars and Next button are drawn every frame, but they stay off screen until
		// fEmergente moves them.
		GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x,referenciaMensajeEmergente.transform.position.y,tamEmergenteX,tamEmergenteY),texturaMensajeEmergente,ScaleMode.ScaleToFit);
		
		GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x,referenciaEstrellaTiempo.transform.position.y,tamestrella,tamestrella),texturaEstrella,ScaleMode.ScaleToFit);
		
		GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x,referenciaEstrellaCajas.transform.position.y,tamestrella,tamestrella),texturaEstrella,ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x,referenciaEstrellaAbanico.transform.position.y,tamestrella,tamestrella),texturaEstrella,ScaleMode.ScaleToFit);
		
		// The Next button sits 14/16 across and 12/16 down the popup.
		if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 14/16,referenciaMensajeEmergente.transform.position.y + tamEmergenteY * 12/16,tamSiguiente,tamSiguiente),texturaSiguiente))
		{
			//ELIMINAR EL NIVEL ACTUAL
			referenciaNivel = GameObject.FindWithTag("A2");
			Debug.Log("ELIMINAR "+ referenciaNivel);
			Destroy(referenciaNivel);

			GameObject llave;
			
			// The star flags are saved whether or not a key remains. nivel and muro are saved only
			// when no Llave-tagged object is found.
			llave = GameObject.FindWithTag("Llave");

			if(conseguidoTiempo)
			{
				PlayerPrefs.SetInt(areaT,1);
			}
			if(conseguidoAbanico)
			{
				PlayerPrefs.SetInt(areaA,1);
			}
			if(conseguidoCajas)
			{
				PlayerPrefs.SetInt(areaC,1);
			}
			
			if(llave == null)
			{
				PlayerPrefs.SetInt(nivel,1);

				PlayerPrefs.SetInt(muro,1);
			}

			// Keeps the highest value: a stored 2 with nivelSuperado 4 becomes 4, while a stored 5
			// is left as it is.
			if(PlayerPrefs.GetInt("A3") <= nivelSuperado)
			{
				PlayerPrefs.SetInt("A3",nivelSuperado);
			}
			
			// Any area other than 1, 2 or 3 loads no scene.
			if(area == 1)
			{
				Application.LoadLevel("A1");
			}
			else if(area == 2)
			{
				Application.LoadLevel("A2");
			}
			else if(area == 3)
			{
				
				Application.LoadLevel("A3");
				
			}
		}
	}
	
}


/// <summary>
/// Static, so scripts without a reference to this component can hide the whole HUD.
/// activarPergamino shows it again.
/// </summary>
public static void desactivarPergamino()
{
	desactivarEsto = true;
}

	public static void activarPergamino()
	{
		desactivarEsto = false;
	}

public void Update ()
{

		// The default of 1 makes this run when the key has never been stored. It writes 0 straight
		// away, so the shield, galreroInvisible and the free crossbow are granted only once until
		// another script sets the key back to 1.
		if( PlayerPrefs.GetInt("UsoResucitar" , 1) == 1)
		{
			PlayerPrefs.SetInt("UsoResucitar", 0);
			Instantiate(escudo, new Vector3(this.transform.position.x, this.transform.position.y , this.transform.position.z), this.transform.rotation);
			galreroInvisible.active = true;


			if(slot1Cont == "null")
			{
				//Actualizar el pergamino con la skill
				slot1Cont = "Ballesta";
				
				slot1Text = textBallesta;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = "Ballesta";
				
				slot2Text = textBallesta;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = "Ballesta";
				
				slot3Text = textBallesta;
			}
		}

		
		// Whole seconds since the level loaded, shown as m:ss with zero-padded seconds: 125
		// seconds displays as 2:05.
		tiempo = (int)Time.timeSinceLevelLoad;
		tiempoMin = tiempo/60;
	    tiempoSeg = tiempo%60;
		if( tiempoSeg <= 9)
		{
			informacion = tiempoMin + ":0" + tiempoSeg;
		}
		else
		{
			informacion = tiempoMin + ":" + tiempoSeg;
		}
		
		// Once fEmergente raises tiempoObjetivo to 999, this stays true for the rest of the level.
		if(tiempoMin < tiempoObjetivo)
		{
			enTiempo = true;
		}
		else
		{
			enTiempo = false;
		}
		
		RaycastHit rayHit;
		
		Timer = Timer + Time.time;

		if (Timer == 20)
		{
			Timer = 0;
			numPulsaciones = 0;
		}

		// && binds tighter than ||, so Escape alone passes this test while the Start button also
		// needs bloquearPause. Both still need startPulsado.
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Start") && bloquearPause)
		{

			if(startPulsado)
			{
				usarPoderes = false;
				
				pausarA3L4.pauseHabilitado = true;

				startPulsado = false;
				
			
				Debug.Log ("pauso el juego");
				// Finds the object tagged Pausa, enables its pausarA3L4 component and calls
				// pausando. desactivarEsto then hides the HUD, and usarPoderes, set above, blocks
				// skills.
				referenciaPausar = GameObject.FindWithTag("Pausa");

				objetoPausaA3L4.pulsado = true;

				pausarA3L4 pausar = (pausarA3L4)referenciaPausar.GetComponent("pausarA3L4");				
				pausar.enabled=true;
				pausarA3L4.pausando();
				objetoPausaA3L4.mostrar = false;
				desactivarEsto = true;

			}
		}
		
		// Repeats the Next button's steps: destroy the A2-tagged object, save stars and clear
		// flags, raise the A3 progress, then load the area scene.
		if(Input.GetButtonDown("Fire2") && habilitarBotonFire1)
		{
			
			//ELIMINAR EL NIVEL ACTUAL
			referenciaNivel = GameObject.FindWithTag("A2");
			Debug.Log("ELIMINAR "+ referenciaNivel);
			Destroy(referenciaNivel);
			
			GameObject llave;
			
			llave = GameObject.FindWithTag("Llave");

			if(conseguidoTiempo)
			{
				PlayerPrefs.SetInt(areaT,1);
			}
			if(conseguidoAbanico)
			{
				PlayerPrefs.SetInt(areaA,1);
			}
			if(conseguidoCajas)
			{
				PlayerPrefs.SetInt(areaC,1);
			}
			
			if(llave == null)
			{
				PlayerPrefs.SetInt(nivel,1);
				
				PlayerPrefs.SetInt(muro,1);
			}

			if(PlayerPrefs.GetInt("A3") <= nivelSuperado)
			{
				PlayerPrefs.SetInt("A3",nivelSuperado);
			}
			
			if(area == 1)
			{
				Application.LoadLevel("A1");
			}
			else if(area == 2)
			{
				Application.LoadLevel("A2");
			}
			else if(area == 3)
			{
				
				Application.LoadLevel("A3");
				
			}	
			
		}

		// Counts the click once here, whichever GUI event reported it.
		if (pulsadoTiempo)
		{
			pulsadoTiempo = false;
			numPulsaciones++;
		}

		if (numPulsaciones == 10)
		{
			Arriba.renderer.material.SetTexture("_MainTex", GalreroNegro);
		}
		
		// Fire3, Jump and Fire2 use slots 1, 2 and 3. UsarSkill must run before BorrarSkill
		// because it reads the slot's name. An empty slot's "null" matches no case, so the press
		// only clears the slot again.
		if(usarPoderes)
		{
			if(Input.GetButtonDown("Fire3"))
			{
				pausarA3L4.espero = true;
			    UsarSkill(slot1Cont);
				BorrarSkill(1);
			}
			
			if(Input.GetButtonDown("Jump"))
			{
				pausarA3L4.espero = true;
				UsarSkill(slot2Cont);
				BorrarSkill(2);
			}
			
			if(Input.GetButtonDown("Fire2"))
			{
				pausarA3L4.espero = true;
				UsarSkill(slot3Cont);
				BorrarSkill(3);
			}
			
			//Control táctil del movil
			if (Input.touchCount > 0) {
            foreach (Touch touch in Input.touches) {
                Vector2 pos = touch.position;
                // Touch y is measured from the bottom and GUI y from the top, so it is flipped. On
                // a 600 px screen, a touch at y 550 becomes 50, near r1. A finger held on a slot
                // uses it on the first frame; later frames find the slot empty.
                pos.y = Screen.height - pos.y;
                
                if (r1.Contains(pos)) {
                    UsarSkill(slot1Cont);
					BorrarSkill(1);
                }
                if (r2.Contains(pos)) {
                    UsarSkill(slot2Cont);
					BorrarSkill(2);
                }
                if (r3.Contains(pos)) {
                    UsarSkill(slot3Cont);
					BorrarSkill(3);
                }
            }
			}
		}

}

/// <summary>
/// Maps a slot name to its action. Unknown names, including "null", do nothing. Skills from boxes
/// cost nothing saved, while the Arsenal, 3Escudo, Escudo5 and Invisible5 skills also lower a saved
/// count and raise huecos.
/// </summary>
public void UsarSkill(String i)
	{
		switch (i)
		{
			case "Ballesta":
				{
				//Aqui sel usa la ballesta
				UsarBallesta();
					
				};break;
				
			case "ArsenalBallesta":
				{
				//Aqui sel usa la ballesta
					UsarArsenalBallesta();
					
				};break;
				
			case "Cuchillo":
				{
				//Aqui sel usa el cuchillo
				UsarCuchillo();
					
				};break;
				
			case "ArsenalCuchillo":
				{
					UsarArsenalCuchillo();
					
				};break;
				
			case "Invisible":
				{
				UsarInvisible();
				};break;
				
			case "Bomba":
				{
				UsarBomba();
					
				};break;
				
			case "ArsenalBomba":
			{
				UsarArsenalBomba();
				
			};break;
				
			case "Escudo":
			{
				UsarEscudo();
				
			};break;
			
			case "3Escudo":
			{
				Usar3Escudo();
				
			};break;

            case "Escudo5":
			{
				UsarEscudo5();
				
			};break;

            case "Invisible5":
			{
				UsarInvisible5();
				
			};break;	

		}
	}


/// <summary>
/// Clears the Arsenal flag only when all three counts are exactly 0. After that, Awake stops
/// offering arsenal slots.
/// </summary>
public void ComprobarArsenal()
	{
		if(PlayerPrefs.GetInt("ArsenalBallesta") == 0 && PlayerPrefs.GetInt("ArsenalCuchillo") == 0 && PlayerPrefs.GetInt("ArsenalBomba") == 0)
		{
			PlayerPrefs.SetInt("Arsenal", 0);
		}
	}


/// <summary>
/// Lowers the saved count and records one more free slot before firing. If ArsenalBallesta goes
/// from 1 to 0 while the knife and bomb counts are also 0, ComprobarArsenal sets Arsenal to 0.
/// </summary>
public void UsarArsenalBallesta()
{
	
	PlayerPrefs.SetInt("ArsenalBallesta", (PlayerPrefs.GetInt("ArsenalBallesta")-1));
	
	PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") + 1);


		Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
		
		ComprobarArsenal();
	
	audio.PlayOneShot(sonido_ballesta);
	
	Instantiate(ballesta, new Vector3(this.transform.position.x, this.transform.position.y , this.transform.position.z), this.transform.rotation);
}

public void UsarArsenalCuchillo()
{
	PlayerPrefs.SetInt("ArsenalCuchillo", (PlayerPrefs.GetInt("ArsenalCuchillo")-1));
	
	PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") + 1);

		
		Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
		
		ComprobarArsenal();
	
	audio.PlayOneShot(espada);
	
	// The knife appears 1.8 units below the player's position, as in UsarCuchillo.
	Instantiate(cuchillo, new Vector3(this.transform.position.x, this.transform.position.y - 1.8f , this.transform.position.z), this.transform.rotation);
}

public void UsarArsenalBomba()
{
	
	PlayerPrefs.SetInt("ArsenalBomba", (PlayerPrefs.GetInt("ArsenalBomba")-1));
	
	PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") + 1);

		Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
		
			ComprobarArsenal();

	audio.PlayOneShot(bomba);
	
	// Like UsarBomba, this spawns the pergamino prefab.
	Instantiate(pergamino, new Vector3(this.transform.position.x, this.transform.position.y , this.transform.position.z), this.transform.rotation);
}

public void Usar3Escudo()
{

 	// Awake on the next load offers as many shield slots as this count, for counts of 1 to 3.
 	PlayerPrefs.SetInt("3Escudos",PlayerPrefs.GetInt("3Escudos")-1);
		
	PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") + 1);

	audio.PlayOneShot(sonido_escudo);
		
	Instantiate(escudo, new Vector3(this.transform.position.x, this.transform.position.y , this.transform.position.z), this.transform.rotation);

	Debug.Log ("3Escudos " + PlayerPrefs.GetInt("3Escudos"));
	Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
}

    public void UsarEscudo5()
    {

        PlayerPrefs.SetInt("Escudo5M",PlayerPrefs.GetInt("Escudo5M")-1);
        
        PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") + 1);
        
        audio.PlayOneShot(sonido_escudo);
        

        // Loads the prefab named escudo5M from a Resources folder, as a Transform, and spawns it
        // at the player with the player's rotation.
        Instantiate(Resources.Load("escudo5M", typeof(Transform)), new Vector3(this.transform.position.x, this.transform.position.y , this.transform.position.z), this.transform.rotation);
        
        Debug.Log ("Escudo5M " + PlayerPrefs.GetInt("Escudo5M"));
        Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));

    }

    public void UsarInvisible5()
    {

        PlayerPrefs.SetInt("Invisible5M",PlayerPrefs.GetInt("Invisible5M")-1);
        
        PlayerPrefs.SetInt("huecos",PlayerPrefs.GetInt("huecos") + 1);
        
        audio.PlayOneShot(invisivilidad);

        invisible5.SetActive(true);
        
        Debug.Log ("Invisible5M " + PlayerPrefs.GetInt("Invisible5M"));
        Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
    }


public void UsarBallesta()
{
	audio.PlayOneShot(sonido_ballesta);
	
	Instantiate(ballesta, new Vector3(this.transform.position.x, this.transform.position.y , this.transform.position.z), this.transform.rotation);
}

public void UsarCuchillo()
{
	audio.PlayOneShot(espada);
	
	Instantiate(cuchillo, new Vector3(this.transform.position.x, this.transform.position.y - 1.8f , this.transform.position.z), this.transform.rotation);
}

public void UsarInvisible()
{
}

public void UsarBomba()
{
	audio.PlayOneShot(bomba);
	
	Instantiate(pergamino, new Vector3(this.transform.position.x, this.transform.position.y , this.transform.position.z), this.transform.rotation);
}

public void UsarEscudo()
{
	audio.PlayOneShot(sonido_escudo);
	
	Instantiate(escudo, new Vector3(this.transform.position.x, this.transform.position.y , this.transform.position.z), this.transform.rotation);
}

/// <summary>
/// Clearing writes the "null" marker and a null texture. Numbers other than 1, 2 or 3 match no case
/// and change nothing.
/// </summary>
public void BorrarSkill(int i)
{
	switch (i)
	{
		case 1:
			{
			//ESTA FUNCIÓN BORRA EL CONTENIDO DEL SLOT 1
			slot1Cont = "null";

			slot1Text = null;

				
			};break;
			
		case 2:
			{
				//ESTA FUNCIÓN BORRA EL CONTENIDO DEL SLOT 2
				slot2Cont = "null";

				slot2Text = null;
				
			};break;
			
		case 3:
			{
				//ESTA FUNCIÓN BORRA EL CONTENIDO DEL SLOT 3
				slot3Cont = "null";

				slot3Text = null;
			};break;
	}

}

/// <summary>
/// Shows the end popup. For "fin" it marks the level finished, empties the slots and clears the
/// skill textures, then awards each star whose goal is met.
/// </summary>
public void fEmergente(string tipo)
{

	switch(tipo)
	{
		case "fin":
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



		// The time star is awarded only if the clock is still under the target when the level
		// ends.
		if(enTiempo)
		{
			tiempoObjetivo = 999;
			// Delays of 1, 1.5 and 2 seconds make the three earned stars rise one after another.
			iTween.MoveTo(referenciaEstrellaTiempo,iTween.Hash("y",finalEstrellas,"delay",1,"speed",3000));
			conseguidoTiempo = true;
		}
		
		GameObject abanico;
		// Finding no object tagged Abanico means every fan was collected; boxes are checked the
		// same way below.
		abanico = GameObject.FindWithTag("Abanico");
		if(abanico == null)
		{
			iTween.MoveTo(referenciaEstrellaAbanico,iTween.Hash("y",finalEstrellas,"delay",1.5f,"speed",3000));
			conseguidoAbanico = true;
		}
		
		GameObject caja;
		caja = GameObject.FindWithTag("Caja");
		if(caja == null)
		{
			iTween.MoveTo(referenciaEstrellaCajas,iTween.Hash("y",finalEstrellas,"delay",2,"speed",3000));
			conseguidoCajas = true;
		}
		
		break;
	}


	// The popup slides in for any tipo, but only "fin" sets its texture. usarPoderes set to false
	// afterwards, together with the cleared slots, stops any skill use once the level is over.
	iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",finalEmergente,"delay",0.1f,"speed",3000));	
	
	usarPoderes = false;
}

}
