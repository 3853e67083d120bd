/*
 * Runs the player in a level: it fills three power slots from saved PlayerPrefs counts, sizes the
 * HUD to the screen and counts the keys, fans and boxes tagged in the scene. Trigger contacts
 * collect those items, roll a random power from broken boxes, empty the slots on a cat, and at the
 * exit with no key left call fEmergente to end the level. Update runs the clock, pausing, touch
 * use of slots and the Fire2 exit, while OnGUI draws the icons, slots, timer, transition and end
 * popup. The popup's Next button writes progress keys and loads the area scene. Public static
 * flags such as controlDialogo, desactivarEsto, usarPoderes and habilitarBotonFire1 gate drawing
 * and input, and being static they can be switched from outside this instance.
 */
using System;

using UnityEngine;

/// <summary>
/// RequireComponent makes Unity add an AudioSource, so every audio.PlayOneShot and audio.Play call
/// below has a component to play on.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(AudioSource))]

public class PersonajeA3L2 : MonoBehaviour
{
	/// <summary>
	/// Picks the scene loaded when the level is left: 1 loads "A1", 2 loads "A2", 3 loads "A3", and
	/// any other value loads nothing.
	/// </summary>
	public int area = 1;

	/// <summary>
	/// PlayerPrefs keys set to 1 when the time, fan and box stars are earned (areaT, areaA, areaC
	/// in that order).
	/// </summary>
	public String areaT = "a1l1t";
	public String areaA = "a1l1a";
	public String areaC = "a1l1c";

	/// <summary>
	/// PlayerPrefs keys set to 1 when the level is left with no object tagged "Llave" left in the
	/// scene.
	/// </summary>
	public String nivel = "a1l1";
	public String muro = "Ma1l1";
	/// <summary>
	/// Written to the "A3" PlayerPrefs key on leaving, but only when it is not lower than the
	/// stored value, so that key only grows.
	/// </summary>
	public int nivelSuperado;

	private String skill = "";
	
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
	
	/// <summary>
	/// Each slot holds a power name and the texture drawn for it. The literal string "null" marks
	/// an empty slot, and every fill routine tries slot 1, then 2, then 3.
	/// </summary>
	private String slot1Cont = "null";
	private Texture2D slot1Text;
	private String slot2Cont = "null";
	private Texture2D slot2Text;
	private String slot3Cont = "null";
	private Texture2D slot3Text;
	
	public Rigidbody ballesta;
	public Rigidbody cuchillo;
	public Rigidbody pergamino;
	public Rigidbody escudo;
	public Rigidbody invisible;
	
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
	
	/// <summary>
	/// Touch and draw areas for slots 1 to 3, set in Awake from the screen size and tested against
	/// touches in Update.
	/// </summary>
	private Rect r1;
	private Rect r2;
	private Rect r3;
	
	private GameObject llave;
	
	//TIEMPO
	
	public int tiempoObjetivo = 3;			//esta variable indica el tiempo limite para calificar como tiempo winner. SOLO EN MINUTOS!!!!
	public GUISkin aspecto;
	private	int tiempo;
	private int tiempoSeg;
	private int tiempoMin;
	private String informacion;
	private bool enTiempo = true;
	
	// EMERGENTE
	[System.NonSerialized]
	public static bool mostrarTiempo = true;
	private bool conseguidoTiempo = false;
	private bool conseguidoAbanico = false;
	private bool conseguidoCajas = false;
	
	public GameObject referenciaTransicion;
	public Texture texturaTransicion;
	
	public GameObject referenciaEstrellaAbanico;
	public GameObject referenciaEstrellaTiempo;
	public GameObject referenciaEstrellaCajas;
	public Texture texturaEstrella;
	
	public GameObject referenciaMensajeEmergente;
	public Texture GUIbien;
	private Texture texturaMensajeEmergente;
	
	public Texture GUIfracaso;
	
	public Texture texturaSiguiente;
	
	/// <summary>
	/// Set by fEmergente("fin"); while true the timer colour stays white even when the time limit
	/// has passed.
	/// </summary>
	private bool fin = false;
	
	[System.NonSerialized]
	public static bool usarPoderes = true;
	
	public Camera camara;
	public GameObject characterObject;
	
	Rect posPergamino;
	

	public Texture textRojo;
		
	private float ancho;
	private float alto;
	
	private float tamEmergenteX;	//ancho del pergamino emergente
	private float tamEmergenteY;	//alto del pergamino emergente
	
	/// <summary>
	/// Target y of the popup tween, alto/16, computed in Start and passed to iTween.Hash in
	/// fEmergente.
	/// </summary>
	private System.Object finalEmergente;
	
	private float tamSiguiente;
	
	private float tamestrella;
	
	private float finalEstrellas;
	
	Rect rectCrono;		//rectangulo para el cronometro
	int fontSizeCrono;	//tamaño del cronometro
	
	GameObject referenciaNivel;
	
	// APUNTAR LLAVES
	
	int llavesNivel = 0;
	/// <summary>
	/// Start from the tagged-object counts in BuscarElementos and drop by one per pickup in
	/// OnTriggerEnter; OnGUI fades an icon while its count is above zero.
	/// </summary>
	int cajasNivel = 0;
	int abanicosNivel = 0;
	
	GameObject[] todasLasLlaves;
	GameObject[] todasLasAbanicos;
	GameObject[] todasLasCajas;
	
	GameObject refIconoLlave;
	float tamIcono;
	
	Rect rectIconoLlave;
	Rect rectIconoAbanico;
	Rect rectIconoCaja;
	
	public Texture texturaIconoLlave;
	public Texture texturaIconoAbanico;
	public Texture texturaIconoCaja;
	
	// INSTRUCCIONES
	
	[System.NonSerialized]
	public static bool controlDialogo = true;
	
	/// <summary>
	/// When true, OnGUI draws nothing at all. The pause in Update and desactivarPergamino set it,
	/// and activarPergamino clears it.
	/// </summary>
	[System.NonSerialized]
	private static
	bool desactivarEsto = false;
	
	/// <summary>
	/// numPulsaciones counts clicks on the timer label. pulsadoTiempo carries one click from OnGUI
	/// into Update, and Timer is what Update compares with 20 to reset the count.
	/// </summary>
	int numPulsaciones = 0;
	float Timer = 0;
	bool pulsadoTiempo = false;
	
	public Texture GalreroNegro;
	public GameObject Arriba;
	
	private GameObject personaje;
	private GameObject referenciaPausar;
	public GameObject galreroInvisible;
	public GameObject invisible5;
	private int auxHuecos;
	private GameObject presentacionNiveles;
	
	/// <summary>
	/// Enables the Fire2 exit in Update; Awake clears it and fEmergente sets it.
	/// </summary>
	[System.NonSerialized]
	public static bool habilitarBotonFire1;
	
	
	/*
	 * SOBREESCRIBE VARIABLES DEL GLOBAL
	 * 
	 * */
	
	/* Comun */
	[System.NonSerialized]
	public static bool startPulsado = true;
	/* A3 especifico*/
	[System.NonSerialized]
	public static bool bloquearPause = true;
	
	
	/// <summary>
	/// Runs before Start, so the slots, rectangles, sizes and item counts it sets up exist by the
	/// time Start and the first OnGUI read them.
	/// </summary>
	public virtual void Awake()
	{
		habilitarBotonFire1 = false;
		usarPoderes = true;
		
		Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
		Debug.Log("Resucitar " + PlayerPrefs.GetInt("Resucitar"));
		
		// For each of the three shield kinds, a saved count of 1, 2 or 3 places that many copies
		// in free slots. Any other count places none, and copies past the third free slot are
		// dropped.
		if(PlayerPrefs.GetInt("3Escudos") == 1)
		{
			if(slot1Cont == "null")
			{
				slot1Cont = "3Escudo";
				slot1Text = (Texture2D)textEscudo;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = "3Escudo";
				slot2Text = (Texture2D)textEscudo;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = "3Escudo";
				slot3Text = (Texture2D)textEscudo;
			}
		}
		else if(PlayerPrefs.GetInt("3Escudos") == 2)
		{
			for(int n = 0; n < PlayerPrefs.GetInt("3Escudos"); n++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "3Escudo";
					slot1Text = (Texture2D)textEscudo;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "3Escudo";
					slot2Text = (Texture2D)textEscudo;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "3Escudo";
					slot3Text = (Texture2D)textEscudo;
				}	
			}
		}
		else if(PlayerPrefs.GetInt("3Escudos") == 3)
		{
			for(int n = 0; n < PlayerPrefs.GetInt("3Escudos"); n++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "3Escudo";
					slot1Text = (Texture2D)textEscudo;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "3Escudo";
					slot2Text = (Texture2D)textEscudo;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "3Escudo";
					slot3Text = (Texture2D)textEscudo;
				}	
			}
		}
		
		// ESCUDO 5
		
		if(PlayerPrefs.GetInt("Escudo5M") == 1)
		{
			if(slot1Cont == "null")
			{
				slot1Cont = "Escudo5";
				slot1Text = (Texture2D)textEscudo5;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = "Escudo5";
				slot2Text = (Texture2D)textEscudo5;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = "Escudo5";
				slot3Text = (Texture2D)textEscudo5;
			}
		}
		else if(PlayerPrefs.GetInt("Escudo5M") == 2)
		{
			for(int n = 0; n < PlayerPrefs.GetInt("Escudo5M"); n++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "Escudo5";
					slot1Text = (Texture2D)textEscudo5;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "Escudo5";
					slot2Text = (Texture2D)textEscudo5;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "Escudo5";
					slot3Text = (Texture2D)textEscudo5;
				}	
			}
		}
		else if(PlayerPrefs.GetInt("Escudo5M") == 3)
		{
			for(int n = 0; n < PlayerPrefs.GetInt("Escudo5M"); n++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "Escudo5";
					slot1Text = (Texture2D)textEscudo5;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "Escudo5";
					slot2Text = (Texture2D)textEscudo5;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "Escudo5";
					slot3Text = (Texture2D)textEscudo5;
				}	
			}
		}
		
		
		// INVISIBLE 5
		
		if(PlayerPrefs.GetInt("Invisible5M") == 1)
		{
			if(slot1Cont == "null")
			{
				slot1Cont = "Invisible5";
				slot1Text = (Texture2D)textInvisible5;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = "Invisible5";
				slot2Text = (Texture2D)textInvisible5;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = "Invisible5";
				slot3Text = (Texture2D)textInvisible5;
			}
		}
		else if(PlayerPrefs.GetInt("Invisible5M") == 2)
		{
			for(int n = 0; n < PlayerPrefs.GetInt("Invisible5M"); n++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "Invisible5";
					slot1Text = (Texture2D)textInvisible5;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "Invisible5";
					slot2Text = (Texture2D)textInvisible5;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "Invisible5";
					slot3Text = (Texture2D)textInvisible5;
				}	
			}
		}
		else if(PlayerPrefs.GetInt("Invisible5M") == 3)
		{
			for(int n = 0; n < PlayerPrefs.GetInt("Invisible5M"); n++)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "Invisible5";
					slot1Text = (Texture2D)textInvisible5;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "Invisible5";
					slot2Text = (Texture2D)textInvisible5;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "Invisible5";
					slot3Text = (Texture2D)textInvisible5;
				}	
			}
		}
		
		
		
		// The arsenal items are only looked at while "Arsenal" is 1. Each one takes a slot only
		// if its stored count is exactly 1.
		if(PlayerPrefs.GetInt("Arsenal") == 1)
		{
			if(PlayerPrefs.GetInt("ArsenalBallesta") == 1)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "ArsenalBallesta";
					slot1Text = (Texture2D)textBallesta;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "ArsenalBallesta";
					slot2Text = (Texture2D)textBallesta;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "ArsenalBallesta";
					slot3Text = (Texture2D)textBallesta;
				}
			}
			
			if(PlayerPrefs.GetInt("ArsenalCuchillo") == 1)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "ArsenalCuchillo";
					slot1Text = (Texture2D)textCuchillo;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "ArsenalCuchillo";
					slot2Text = (Texture2D)textCuchillo;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "ArsenalCuchillo";
					slot3Text = (Texture2D)textCuchillo;
				}
			}
			
			if(PlayerPrefs.GetInt("ArsenalBomba") == 1)
			{
				if(slot1Cont == "null")
				{
					slot1Cont = "ArsenalBomba";
					slot1Text = (Texture2D)textBomba;
				}
				else if(slot2Cont == "null")
				{
					slot2Cont = "ArsenalBomba";
					slot2Text = (Texture2D)textBomba;
				}
				else if(slot3Cont == "null")
				{
					slot3Cont = "ArsenalBomba";
					slot3Text = (Texture2D)textBomba;
				}
			}
		}	
		
		// Slots are filled from 1 upward here, so the filled ones form a prefix and the free count
		// follows from the first empty slot. Slots 1 and 2 filled gives "huecos" = 1; all three
		// gives 0.
		if(slot1Cont != "null" && slot2Cont != "null" && slot3Cont != "null")
			PlayerPrefs.SetInt("huecos", 0);
		else if(slot1Cont != "null" && slot2Cont != "null")
			PlayerPrefs.SetInt("huecos", 1);
		else if(slot1Cont != "null")
			PlayerPrefs.SetInt("huecos", 2);
		else
			PlayerPrefs.SetInt("huecos", 3);
		
		Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
		
		/* RRRRRRRRRRRRRR  COORDENADAS  RRRRRRRRRRRRRRRRR  */
		
		controlDialogo = true;
		
		// Screen size in pixels is cached here and used for every GUI rect, icon and tween
		// position in this class.
		ancho = Screen.width;
		alto = Screen.height;
		
		//calculamos el tamaño del pergamino, que será el máximo que entre en la pantalla
		
		float anchoP;
		anchoP = 0;
		
		float altoP;
		altoP = 0;
		
		float propx;
		propx = 0;
		
		float propy;
		propy = 0;
		
		float anchoPoder;
		anchoPoder = 0;
		
		float altoPoder;
		altoPoder = 0;
		
		//llegar a 584 -> casa
		//llegar a 700 -> mac1
		//llegar a 800 -> tablet
		
		
		
		altoP = textPergamino.height;
		// The scroll and power textures' own pixel sizes are the base for the slot layout, so both
		// textures must be assigned before Awake runs.
		anchoP = textPergamino.width;
		
		
		propx = ancho/anchoP;	
		propy = alto/altoP;
		
		
		
		// Slot icons are drawn at 80% of the crossbow texture's size, and that size is used for
		// all three slots whatever they hold.
		anchoPoder = textBallesta.width * 0.8f;
		altoPoder = textBallesta.height * 0.8f;

		float varPwr;
		varPwr = 0.5833333f;
		
		
		// Default layout stacks the slots at the right edge, one per third of the screen height.
		// Example: ancho 1024, anchoP 200, anchoPoder 80 gives x = 1024 - (200 - 80*0.5833) ≈
		// 870.7.
		r1 = new Rect (ancho-(anchoP-anchoPoder*varPwr), 0 + altoPoder*67/120, anchoPoder, altoPoder);
		r2 = new Rect (ancho-(anchoP-anchoPoder*varPwr), alto/3 + altoPoder*27/120, anchoPoder, altoPoder);
		r3 = new Rect (ancho-(anchoP-anchoPoder*varPwr), alto*2/3 - altoPoder*13/120, anchoPoder, altoPoder);
		
		
		// Scale factors for the scroll on short (0.5) and tall (1.25) screens, with the left
		// offset each scale needs to keep the scroll flush with the right edge.
		float mitadPerg = 0.5f;
		float perg125 = 1.25f;

		float offMitad = ancho - mitadPerg*anchoP;
		float offTotal = ancho - anchoP;
		float offPwr = ancho - perg125*anchoP;
		

		posPergamino = new Rect ( offTotal, 0, anchoP, alto );
		
		float varTamPwr;
		
		tamestrella = texturaEstrella.width;
		tamSiguiente = texturaSiguiente.width;
		
		
		// Timer box and font size are picked by width: 95x55 at 40 points below 900 px, 200x105 at
		// 80 points above 1500 px, otherwise 150x85 at 60.
		rectCrono = new Rect(ancho/64,alto/64,150,85);
		fontSizeCrono = 60; 
		
		if(ancho < 900)
		{
			rectCrono = new Rect(ancho/64,alto/64,95,55);
			fontSizeCrono = 40;
		}
		
		if(1500 < ancho)
		{
			rectCrono = new Rect(ancho/64,alto/64,200,105);
			fontSizeCrono = 80;
		}	
		
		
		
		/* si el alto es menor que en la casa */
		if(alto < 584)
		{ 
			// On screens shorter than 584 px the stars and Next button shrink to 75%, and the
			// scroll and slots are drawn at half scale with the slots 1.16 times larger than that
			// half.
			tamestrella = texturaEstrella.width*0.75f;							
			tamSiguiente = texturaSiguiente.width*0.75f;						
			
			varTamPwr = 1.16f;
			varPwr = 0.5f;
			
			posPergamino = new Rect ( offMitad, 0, mitadPerg*anchoP, alto );
			
			r1 = new Rect (ancho-(anchoP-anchoPoder*varPwr)*mitadPerg, 0 + altoPoder*45/120, varTamPwr*mitadPerg*anchoPoder, varTamPwr*mitadPerg*altoPoder);
			r2 = new Rect (ancho-(anchoP-anchoPoder*varPwr)*mitadPerg, alto/3 + altoPoder*22.5f/120, varTamPwr*mitadPerg*anchoPoder, varTamPwr*mitadPerg*altoPoder);
			r3 = new Rect (ancho-(anchoP-anchoPoder*varPwr)*mitadPerg, alto*2/3 - altoPoder*0/120, varTamPwr*mitadPerg*anchoPoder, varTamPwr*mitadPerg*altoPoder);
			
			Debug.Log("-- < 584 ---- alto="+alto + " altoPoder= " + altoPoder + "------" + varPwr);
		
		}
		
		/* si el alto es mayor que en la tablet  */
		if(800 < alto)
		{
			// On screens taller than 800 px everything grows by 1.25. The two height checks are
			// independent, so heights from 584 to 800 keep the default layout.
			tamestrella = texturaEstrella.width*1.5f;
			tamSiguiente = texturaSiguiente.width*1.5f;
			
			varTamPwr = 1.0f;
			
			posPergamino = new Rect ( offPwr, 0, perg125*anchoP, alto );
			
			r1 = new Rect (ancho-(anchoP-(perg125-1)*anchoPoder), 0 + altoPoder*90/120, varTamPwr*perg125*anchoPoder, varTamPwr*perg125*altoPoder);
			r2 = new Rect (ancho-(anchoP-(perg125-1)*anchoPoder), alto/3 + altoPoder*40/120, varTamPwr*perg125*anchoPoder, varTamPwr*perg125*altoPoder);
			r3 = new Rect (ancho-(anchoP-(perg125-1)*anchoPoder), alto*2/3 - altoPoder*10/120, varTamPwr*perg125*anchoPoder, varTamPwr*perg125*altoPoder);
			
			Debug.Log("-- > 800 ---- alto="+alto + " altoPoder= " + altoPoder + "------" + varPwr);
		}
		
		Debug.Log("ancho " + ancho + " alto " + alto + " anchoP " + anchoP + " altoP " + altoP + " propx " + propx + " propy " + propy + "  --> posPergamino = " + posPergamino);
		Debug.Log("r1 " + r1 + "\nr2 " + r2 + "\nr3 " + r3);
		
		/* RRRRRRRRRRRRRRRRRRR   FIN COOR   RRRRRRRRRRRRRRRRRRR  */
		
		BuscarElementos();
	}
	
	/// <summary>
	/// Sets up the collect-icon row and reads the number of keys, fans and boxes in the scene.
	/// Awake calls it last, after ancho and alto are set.
	/// </summary>
	public virtual void BuscarElementos()
	{
		/* AAAAAAAAAAAAAAAAAAAA  ELEMENTOS A RECOGER IZQ ARR  AAAAAAAAAAAAAAAAAAAA  */
		
		refIconoLlave = new GameObject();
		
		// Each icon is a square of ancho/16, and the fan and box icons sit one and two icon widths
		// right of the key. Example: ancho 1024 gives 64 px icons starting at x 128.
		tamIcono = ancho/16;
		
		float posx;
		posx = ancho/8;
		
		Vector3 posIcono = refIconoLlave.transform.position;
		posIcono.x = posx;
		refIconoLlave.transform.position = posIcono;
		
		float posy;
		posy = alto/64;
		
		posIcono = refIconoLlave.transform.position;
		posIcono.y = posy;
		refIconoLlave.transform.position = posIcono;
		
		// At exactly 768 or 640 px tall, the row moves right by ancho/32 and down to alto/32.
		if(alto == 768 || alto == 640)
		{
			posx = ancho/8 + ancho/32;
		
			posIcono = refIconoLlave.transform.position;
			posIcono.x = posx;
			refIconoLlave.transform.position = posIcono;
		
			posy = alto/32;
		
			posIcono = refIconoLlave.transform.position;
			posIcono.y = posy;
			refIconoLlave.transform.position = posIcono;
		}
		

		rectIconoLlave = new Rect(refIconoLlave.transform.position.x,
		                          refIconoLlave.transform.position.y,
		                          tamIcono,
		                          tamIcono);
		
		rectIconoAbanico = new Rect(refIconoLlave.transform.position.x + tamIcono,
		                          refIconoLlave.transform.position.y,
		                          tamIcono,
		                          tamIcono);
		
		rectIconoCaja = new Rect(refIconoLlave.transform.position.x + 2 * tamIcono,
		                          refIconoLlave.transform.position.y,
		                          tamIcono,
		                          tamIcono);
		

		llavesNivel = 0;
		
		abanicosNivel = 0;
		
		cajasNivel = 0;
		
		// Counts come from objects tagged "Llave", "Abanico" and "Caja" when this runs; objects
		// added later are not counted.
		todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
		
		todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
		
		todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");

		llavesNivel = todasLasLlaves.Length;
		
		abanicosNivel = todasLasAbanicos.Length;
		
		cajasNivel = todasLasCajas.Length;

		Debug.Log("Hay " + llavesNivel + " Llaves en este nivel");
		
		/* aaaaaaaaaaaaaaaaaaaaa FIN ELEMENTOS A RECOGER aaaaaaaaaaaaaaaaaaaaaaaaa  */
	}
	
	/// <summary>
	/// Puts the tweened HUD pieces in their starting places off screen; fEmergente later moves the
	/// popup and stars into view with iTween.
	/// </summary>
	public virtual void Start()
	{
		Vector3 posicion;

		float posX;
		// The transition texture is drawn full screen at this object's position, so x = -ancho
		// puts it just off the left edge.
		posX = -ancho;
		posicion = referenciaTransicion.transform.position;
		posicion.x = posX;
		referenciaTransicion.transform.position = posicion;
		posicion = referenciaTransicion.transform.position;
		posicion.y = 0;
		referenciaTransicion.transform.position = posicion;		// OJO: que sea la unica vez que en Start se haga mover algo, si no, no entendemos el orden de ejecución de las cosas!

		/* REFENCIA MENSAJE EMERGENTE */
		
		posX = ancho/16;
		posicion = referenciaMensajeEmergente.transform.position;
		posicion.x = posX;
		referenciaMensajeEmergente.transform.position = posicion;
		
		float posY;
		// The popup starts one screen height above the top, at y = -alto; fEmergente tweens it
		// down to finalEmergente.
		posY = -alto;
		posicion = referenciaMensajeEmergente.transform.position;
		posicion.y = posY;
		referenciaMensajeEmergente.transform.position = posicion;
		
		finalEmergente = alto/16;
		
		/* TAMAÑO MENSAJE EMERGENTE */
		tamEmergenteX = ancho*14/16;
		// The popup covers 14/16 of the screen in each direction, starting at x = ancho/16, so it
		// is centred horizontally.
		tamEmergenteY = alto*14/16;

		// The time, fan and box stars sit at 45/128, 70/128 and 95/128 of the popup width, wait
		// below the screen at y = alto, and are tweened up to finalEstrellas = alto*70/128.
		posX = referenciaMensajeEmergente.transform.position.x + ((tamEmergenteX*45)/128);
		posicion = referenciaEstrellaTiempo.transform.position;
		posicion.x = posX;
		referenciaEstrellaTiempo.transform.position = posicion;
		
		posY = alto;
		posicion = referenciaEstrellaTiempo.transform.position;
		posicion.y = posY;
		referenciaEstrellaTiempo.transform.position = posicion;

		finalEstrellas = (alto*70)/128;
		
		posX = referenciaMensajeEmergente.transform.position.x + ((tamEmergenteX*70)/128);
		posicion = referenciaEstrellaAbanico.transform.position;
		posicion.x = posX;
		referenciaEstrellaAbanico.transform.position = posicion;
		
		posY = alto;
		posicion = referenciaEstrellaAbanico.transform.position;
		posicion.y = posY;
		referenciaEstrellaAbanico.transform.position = posicion;

		posX = referenciaMensajeEmergente.transform.position.x + ((tamEmergenteX*95)/128);
		posicion = referenciaEstrellaCajas.transform.position;
		posicion.x = posX;
		referenciaEstrellaCajas.transform.position = posicion;
		
		posY = alto;
		posicion = referenciaEstrellaCajas.transform.position;
		posicion.y = posY;
		referenciaEstrellaCajas.transform.position = posicion;
	}
	
	/// <summary>
	/// Each tag below is checked with its own if, so one contact can run several blocks; the order
	/// sets which sounds and state changes happen first.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit) 
	{
		// Touching a dialogue or the exit hides the collect icons in OnGUI; leaving a "dialogo"
		// trigger shows them again.
		if(hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida")
		{
			controlDialogo = false;
		}
		
		if(hit.gameObject.tag == "Plataforma") 
		{
			this.gameObject.transform.parent = hit.gameObject.transform;
			this.gameObject.transform.parent = camara.transform;
			Debug.Log("Parentado");
		}
		
		if(hit.gameObject.tag == "Plataforma") 
		{
			this.gameObject.transform.parent = hit.gameObject.transform;
			Debug.Log("Parentado");
		}
		
		if(hit.gameObject.tag == "Gusano")
		{
			Debug.Log("Gusano");
			audio.PlayOneShot(gusano);
			Destroy(hit.gameObject);
		}
		
		// A cat contact plays its sound and empties all three slots, whatever they held.
		if(hit.gameObject.tag == "Gato")
		{
			audio.PlayOneShot(gatito);
			BorrarSkill(1);
			BorrarSkill(2);
			BorrarSkill(3);
		}
		
		// The exit ends the level only if no object tagged "Llave" is found; otherwise nothing
		// happens here and the player can return once every key is taken.
		if(hit.gameObject.tag == "Salida")
		{
			llave = GameObject.FindWithTag("Llave");
			
			if(llave == null)
			{
				fEmergente("fin");
				// Victory music replaces whatever clip the AudioSource was playing, at lower
				// volume and without looping.
				audio.volume = 0.45f;
				audio.loop = false;
				audio.clip = victoria;
				audio.Play();
				
				personaje = GameObject.FindWithTag("Player");
				
				PlayerScript consolaDePlayer;
				consolaDePlayer = (PlayerScript)personaje.GetComponent("PlayerScript");
				
				// The static PlayerScript.desactivar is what runs here; the component fetched just
				// above is not used for it.
				PlayerScript.desactivar();
			}
		}
		
		if(hit.gameObject.tag == "Llave")
		{
			Debug.Log("Llave");
			audio.PlayOneShot(llaves);
			
			Destroy(hit.gameObject);
			
			llavesNivel--;
		}
		
		if(hit.gameObject.tag == "Caja")
		{
			// The broken box spawns 0.5 units above the old box with the same rotation.
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y+0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			
			audio.PlayOneShot(cajas);
			
			
			Destroy(hit.gameObject);
			
			// Only plain boxes count toward the box star; boss boxes below do not change
			// cajasNivel.
			cajasNivel--;
			
			// esto llama a la función que determina el item que hay dentro
			Objeto();
		}
		
		if(hit.gameObject.tag == "CajaBoss")
		{
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y+0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			
			audio.PlayOneShot(cajas);
			
			
			Destroy(hit.gameObject);
			
			// A boss box always gives a crossbow, unlike the random roll in Objeto.
			Objeto2();
		}
		
		if(hit.gameObject.tag == "Abanico")
		{
			audio.PlayOneShot(abanico);
			Destroy(hit.gameObject);
			
			abanicosNivel--;
		}
	}
	
	/// <summary>
	/// Leaving a platform unparents the player and puts characterObject under the camera again.
	/// </summary>
	public virtual void OnTriggerExit(Collider hit) 
	{
		if(hit.gameObject.tag == "Plataforma") 
		{
			this.gameObject.transform.parent = null;
			characterObject.transform.parent = camara.transform;
			Debug.Log("Desparentado");
		}
		
		if(hit.gameObject.tag == "dialogo")
		{
			controlDialogo = true;
		}
	}
	
	/// <summary>
	/// Rolls aux in [0, 100]: below 10 gives a crossbow (10%), then knife, invisibility and bomb at
	/// 5% each, and 25 or more (75%) gives nothing. Example: aux 17.3 gives "Invisible".
	/// </summary>
	public virtual void Objeto() 
	{
		float aux = UnityEngine.Random.value*100;
	
		if(aux<10)
		{
			skill = "Ballesta";
			// The power goes into the first empty slot; with all three full the roll is lost.
			if(slot1Cont == "null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textBallesta;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textBallesta;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textBallesta;
			}
		}
		else if(aux<15)
		{
			skill = "Cuchillo";
			if(slot1Cont == "null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textCuchillo;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textCuchillo;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textCuchillo;
			}
		}
		else if(aux<20)
		{
			skill = "Invisible";
			if(slot1Cont == "null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textInvisible;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textInvisible;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textInvisible;
			}
		}
		else if(aux<25)
		{
			skill = "Bomba";
			if(slot1Cont == "null")
			{
				slot1Cont = skill;
				slot1Text = (Texture2D)textBomba;
			}
			else if(slot2Cont == "null")
			{
				slot2Cont = skill;
				slot2Text = (Texture2D)textBomba;
			}
			else if(slot3Cont == "null")
			{
				slot3Cont = skill;
				slot3Text = (Texture2D)textBomba;
			}
		}
		else
		{
			Debug.Log("Mala Suerte");
		}
	}
	
	public virtual void Objeto2() 
	{
		skill = "Ballesta";
		if(slot1Cont == "null")
		{
			slot1Cont = skill;
			slot1Text = (Texture2D)textBallesta;
		}
		else if(slot2Cont == "null")
		{
			slot2Cont = skill;
			slot2Text = (Texture2D)textBallesta;
		}
		else if(slot3Cont == "null")
		{
			slot3Cont = skill;
			slot3Text = (Texture2D)textBallesta;
		}
	}
	
	/// <summary>
	/// Static switches for desactivarEsto, which hides the whole OnGUI output for every instance.
	/// </summary>
	public static void desactivarPergamino() 
	{
		desactivarEsto = true;
	}
	
	public static void activarPergamino() 
	{
		desactivarEsto = false;
	}
	
	
	
	public virtual void OnGUI() 
	{
		if(!desactivarEsto)
		{
		
			Batallaboss3 ijiji;
			ijiji = (Batallaboss3)this.GetComponent("Batallaboss3");
		
			// Collect icons are drawn only while no dialogue or exit trigger is active.
			if(controlDialogo)
			{
				/* iconos de los elementos a recoger  */
				Color colorIcono;
				
				/* LLAVE */
				if(llavesNivel > 0)
				{	
					// An icon stays faded at alpha 0.3 while items of its kind remain and turns
					// opaque once the count reaches 0.
					colorIcono = GUI.color;
					colorIcono.a = 0.3f;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
				}
				else
				{
					colorIcono = GUI.color;
					colorIcono.a = 1;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
				}
				/* FIN LLAVE */
				
				
				/* ABANICO */
				if(abanicosNivel > 0)
				{
					colorIcono = GUI.color;
					colorIcono.a = 0.3f;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
				}
				else
				{
					colorIcono = GUI.color;
					colorIcono.a = 1;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
				}
				/* FIN ABANICO */
				
				
				/* CAJAS */
				if(cajasNivel > 0)
				{
					colorIcono = GUI.color;
					colorIcono.a = 0.3f;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
				}
				else
				{
					colorIcono = GUI.color;
					colorIcono.a = 1;
					GUI.color = colorIcono;
					GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
				}
				
				/* FIN CAJAS */
				colorIcono = GUI.color;
				colorIcono.a = 1;
				GUI.color = colorIcono;
			} 
			
			/* FIN iconos de los elementos a recoger  */
			
			GUI.skin = this.aspectoGUI;
			// The label font size is set on the shared skin, so it also sets the size of the timer
			// label drawn below.
			GUI.skin.label.fontSize = fontSizeCrono;
			

			// Empty slots have a null texture and are not drawn.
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
			
			/* AXAXAXAXAX  TIEMPO  AXAXAXAXAXAXAXAXAXAXAX    */
			
			if(enTiempo || fin)
			{
				// The timer turns red once the limit in tiempoObjetivo is passed, unless the level
				// has already been finished.
				GUI.color = new Color(1,1,1,1);
			}
			else
			{
				GUI.color = new Color(1,0,0,1);
			}

			// GUI.color also tints the transition texture, so it is red too while over time.
			GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaTransicion);

			if(mostrarTiempo)
			{
				// The timer is a button in the "Label" style, so it looks like text but counts
				// clicks; Update turns each click into one numPulsaciones.
				if(GUI.Button(new Rect(5,5,200,100), informacion, "Label")) { Debug.Log("PULSADO " + numPulsaciones); pulsadoTiempo = true;}
			}
			
			/* AAAAAAAAAAAAAAAAAAAAAAAAA   MENSAJE EMERGENTE   AAAAAAAAAAAAAAAAAAAAAAAAA    */
			
			GUI.DrawTexture (new Rect (referenciaMensajeEmergente.transform.position.x, referenciaMensajeEmergente.transform.position.y, tamEmergenteX, tamEmergenteY), texturaMensajeEmergente, ScaleMode.ScaleToFit);
			GUI.DrawTexture (new Rect (referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture (new Rect (referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			GUI.DrawTexture (new Rect (referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			
			// The Next button moves with the popup, at 14/16 of its width and 12/16 of its height.
			if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX*14/16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY*12/16, tamSiguiente, tamSiguiente), texturaSiguiente))
			{	
				// Removes the object tagged "A2" before the next scene loads.
				referenciaNivel = GameObject.FindWithTag("A2");
				Debug.Log("ELIMINAR " + referenciaNivel);
                Destroy(referenciaNivel);	
				
				GameObject llave;
				llave = GameObject.FindWithTag("Llave");
				
				// Stars are saved only on leaving, from the flags fEmergente set; nothing is saved
				// at the moment the star appears.
				if(conseguidoTiempo)
					PlayerPrefs.SetInt(areaT, 1);
				
				if(conseguidoAbanico)
					PlayerPrefs.SetInt(areaA, 1);
				
				if(conseguidoCajas)
					PlayerPrefs.SetInt(areaC, 1);
				
				if(llave == null)
				{
					PlayerPrefs.SetInt(nivel, 1);
					PlayerPrefs.SetInt(muro, 1);
				}
				
				if(PlayerPrefs.GetInt("A3") <= (nivelSuperado))
				{
					PlayerPrefs.SetInt("A3",(nivelSuperado));
				}	
				
				if(area == 1)
				{
					Application.LoadLevel("A1");	
				}
				else if(area == 2)
				{	
					Application.LoadLevel("A2");			 
				}
				else if (area == 3)
				{	
					Application.LoadLevel("A3");			
				}
			}
			/* FIN AAA     MENSAJE EMERGENTE      AAA     FIN GUI    */
		}
		
	}
	
	/// <summary>
	/// Runs each frame: one-time resurrection shield, clock, pause input, Fire2 exit, timer-click
	/// easter egg and touch use of power slots.
	/// </summary>
	public virtual void Update()
	{	
		// A missing "UsoResucitar" key counts as 1. The key is set to 0 before spawning, so the
		// shield appears at most once until something sets it back to 1.
		if(PlayerPrefs.GetInt("UsoResucitar",1) == 1)
		{
			PlayerPrefs.SetInt("UsoResucitar",0);
			Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		}
			
		// Time since the scene loaded, split into minutes and zero-padded seconds. Example: 125 s
		// gives tiempoMin 2, tiempoSeg 5 and "2:05".
		tiempo = (int)(Time.timeSinceLevelLoad);
		tiempoMin = tiempo/60;
		tiempoSeg = tiempo%60;
		
		if(tiempoSeg < 10)
			informacion = tiempoMin + ":0" + tiempoSeg;
		else
			informacion = tiempoMin + ":" + tiempoSeg;
		
		// After a finish, fEmergente raises tiempoObjetivo to 999, which keeps enTiempo true for
		// the rest of the level.
		if(tiempoMin < tiempoObjetivo)
			enTiempo = true;
		else
			enTiempo = false;
		
		// TIMER
		
		Timer += Time.time;
		
		if(Timer == 20)
		{
			Timer = 0;
			numPulsaciones = 0;
		}
		

		// && binds tighter than ||, so Escape pauses whatever bloquearPause says, while the Start
		// button needs bloquearPause. startPulsado makes it run once until something sets it
		// again.
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Start") && bloquearPause)
		{
			if(startPulsado)
			{
				// Pausing stops power use, enables the pause script on the object tagged "Pausa",
				// and sets desactivarEsto so OnGUI draws nothing.
				DuracionInvisible.contar = false;
				
				usarPoderes = false;
				pausarA3.pauseHabilitado = true;
				startPulsado = false;
				Debug.Log("pauso el juego");
				
				referenciaPausar = GameObject.FindWithTag("Pausa");
			
				objetoPausaA3 objetoPausado;
				objetoPausado = (objetoPausaA3)this.GetComponent("objetoPausaA3");
				objetoPausaA3.pulsado = true;									
			
				pausarA3 consolaPause;								
				consolaPause = (pausarA3)referenciaPausar.GetComponent("pausarA3");
				consolaPause.enabled = true;							
				pausarA3.pausando();
				objetoPausaA3.mostrar = false;
				
				desactivarEsto = true;
			} 
		}
		
		// Fire2 does what the popup's Next button does; it is only enabled after fEmergente has
		// run.
		if(Input.GetButtonDown("Fire2") && habilitarBotonFire1)
		{
			referenciaNivel = GameObject.FindWithTag("A2");
			Debug.Log("ELIMINAR " + referenciaNivel);
            Destroy(referenciaNivel);	
				
			GameObject llave;
			llave = GameObject.FindWithTag("Llave");
				
			if(conseguidoTiempo)
				PlayerPrefs.SetInt(areaT, 1);
				
			if(conseguidoAbanico)
				PlayerPrefs.SetInt(areaA, 1);
				
			if(conseguidoCajas)
				PlayerPrefs.SetInt(areaC, 1);
				
			if(llave == null)
			{
				PlayerPrefs.SetInt(nivel, 1);
				PlayerPrefs.SetInt(muro, 1);
			}
				
			if(PlayerPrefs.GetInt("A3") <= (nivelSuperado))
			{
				PlayerPrefs.SetInt("A3",(nivelSuperado));
			}	
				
			if(area == 1)
			{
				Application.LoadLevel("A1");	
			}
			else if(area == 2)
			{	
				Application.LoadLevel("A2");			 
			}
			else if (area == 3)
			{	
				Application.LoadLevel("A3");			
			}

		}
		
		if(pulsadoTiempo)
		{
			pulsadoTiempo = false;
			numPulsaciones++;
		}
		
		// Ten clicks on the timer swap the main texture of the Arriba object's material to
		// GalreroNegro.
		if(numPulsaciones == 10)
		{
			Arriba.renderer.material.SetTexture("_MainTex",GalreroNegro);
		}
		
		
		if(usarPoderes)  
		{
			// Touch y is measured from the bottom of the screen and GUI rects from the top, so y
			// is flipped before the hit test.
			if (Input.touchCount > 0)
			{
				foreach (Touch toca in Input.touches)
				 {
	                Vector2 pos = toca.position;
					pos.y = Screen.height-pos.y;                 

	                // A touch in a slot uses its power and empties it. An empty slot passes
	                // "null", which UsarSkill ignores, so tapping it does nothing.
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
	/// Turns a slot's power name into its action. Names with no branch here, "null" included, do
	/// nothing.
	/// </summary>
	public virtual void UsarSkill(String i)
	{
		if(i == "Ballesta")
		{
			UsarBallesta();
		}
		else if(i == "ArsenalBallesta")
		{
			UsarArsenalBallesta();
		}
		else if(i == "Cuchillo")
		{
			UsarCuchillo();
		}
		else if(i == "ArsenalCuchillo")
		{
			UsarArsenalCuchillo();
		}
		else if(i == "Invisible")
		{
			UsarInvisible();
		}
		else if(i == "Bomba")
		{
			UsarBomba();
		}
		else if(i == "ArsenalBomba")
		{
			UsarArsenalBomba();
		}
		else if(i == "Escudo")
		{
			UsarEscudo();
		}
		else if(i == "3Escudo")
		{
			Usar3Escudo();
		}
		else if(i == "Escudo5")
		{
			UsarEscudo5();
		}
		else if(i == "Invisible5")
		{
			UsarInvisible5();
		}
	}
	
	/// <summary>
	/// Clears the "Arsenal" flag when all three arsenal counts are 0, so the next Awake skips
	/// placing arsenal powers.
	/// </summary>
	public virtual void ComprobarArsenal()
	{
		if(PlayerPrefs.GetInt("ArsenalBallesta") == 0 && PlayerPrefs.GetInt("ArsenalCuchillo") == 0 && PlayerPrefs.GetInt("ArsenalBomba") == 0)
			PlayerPrefs.SetInt("Arsenal", 0);
	}
	
	/// <summary>
	/// Arsenal and stored-shield powers spend a saved count: they take one off it and add one free
	/// slot to "huecos", then do the same action as the matching free power.
	/// </summary>
	public virtual void UsarArsenalBallesta()
	{

			PlayerPrefs.SetInt("ArsenalBallesta", (PlayerPrefs.GetInt("ArsenalBallesta")-1));
			PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));
			Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		
			ComprobarArsenal();
			
			audio.PlayOneShot(sonido_ballesta);
			Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}
	
	public virtual void UsarArsenalCuchillo()
	{
		
			PlayerPrefs.SetInt("ArsenalCuchillo", (PlayerPrefs.GetInt("ArsenalCuchillo")-1));
			PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));
			Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		
			ComprobarArsenal();
			
			audio.PlayOneShot(espada);
			// The knife spawns 1.8 units below the player; the other spawns use the player's own
			// position and rotation.
			Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y - 1.8f, transform.position.z), transform.rotation);
	}
	
	public virtual void UsarArsenalBomba()
	{
		
			PlayerPrefs.SetInt("ArsenalBomba", (PlayerPrefs.GetInt("ArsenalBomba")-1));
			PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));
			Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
		
			ComprobarArsenal();
			
			audio.PlayOneShot(bomba);
			// The bomb spawns the Rigidbody assigned to pergamino.
			Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}
	
	public virtual void Usar3Escudo()
	{
		PlayerPrefs.SetInt("3Escudos", (PlayerPrefs.GetInt("3Escudos")-1));
		PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));
		
		audio.PlayOneShot(sonido_escudo);
		Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		
		Debug.Log("3Escudos " + PlayerPrefs.GetInt("3Escudos"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}
	
	public virtual void UsarEscudo5()
	{
		PlayerPrefs.SetInt("Escudo5M", (PlayerPrefs.GetInt("Escudo5M")-1));
		PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));
		
		audio.PlayOneShot(sonido_escudo);
		// Loads the "escudo5M" prefab from a Resources folder as a Transform; if it is missing,
		// Instantiate gets null.
		Instantiate((Transform)Resources.Load("escudo5M", typeof(Transform)), new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		
		Debug.Log("Escudo5M " + PlayerPrefs.GetInt("Escudo5M"));
		Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
	}
	
	public virtual void UsarInvisible5()
	{
		PlayerPrefs.SetInt("Invisible5M", (PlayerPrefs.GetInt("Invisible5M")-1));
		PlayerPrefs.SetInt("huecos", (PlayerPrefs.GetInt("huecos")+1));
		audio.PlayOneShot(invisivilidad);
		
		// This and UsarInvisible only switch on an object set in the inspector; nothing here
		// switches it off.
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
	/// Empties one slot by number (1 to 3); other numbers change nothing.
	/// </summary>
	public virtual void BorrarSkill(int i) 
	{
		if(i == 1)
		{
			slot1Cont = "null";
			slot1Text = null;
		}
		else if(i == 2)
		{ 
			slot2Cont = "null";
			slot2Text = null;
		}
		else if(i == 3)
		{
			slot3Cont = "null";
			slot3Text = null;
		}
	}
	
	/// <summary>
	/// Only "fin" is handled as a result: success texture, emptied slots and star checks. Every
	/// call then slides the popup in, enables the Fire2 exit and stops power use.
	/// </summary>
	public virtual void fEmergente(String tipo)
	{
		if(tipo == "fin")
		{
		fin = true;
		texturaMensajeEmergente = GUIbien;
			
		// The power textures are cleared along with the slots, so nothing can be drawn or used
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
		
		if(enTiempo)
		{
			tiempoObjetivo = 999;
			// Earned stars rise one by one, with delays of 1, 1.5 and 2 seconds after the popup
			// starts moving at 0.1 s.
			iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", finalEstrellas, "delay", 1, "speed", 3000));
		
			conseguidoTiempo = true;
		}
		
		GameObject llave;
		// The fan and box stars need no object with that tag left in the scene at the moment of
		// finishing.
		llave = GameObject.FindWithTag("Abanico");
		
		if(llave == null)
		{
			iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", finalEstrellas, "delay", 1.5f, "speed", 3000));
			
			conseguidoAbanico = true;
		}
		
		GameObject llave2;
		llave2 = GameObject.FindWithTag("Caja");
		
		if(llave2 == null)
		{
			iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", finalEstrellas, "delay", 2, "speed", 3000));
			
			conseguidoCajas = true;
		}
		
		}
		
		// Runs for any tipo; for other values texturaMensajeEmergente keeps whatever texture it
		// already had.
		iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", 0.1f, "speed", 3000));
		
		habilitarBotonFire1 = true;
		usarPoderes = false;
	}
}
