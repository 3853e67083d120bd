/*
 * Runs the player character of an area level, from its power slots and collectibles to the
 * on-screen scroll, the clock and the end-of-level popup that saves progress and loads the next
 * scene. Awake fills three power slots from saved PlayerPrefs counts, sizes the scroll and slot
 * rectangles to the screen, then calls BuscarElementos to count the keys, fans and boxes by tag.
 * Start then parks the transition, popup, star and coin objects off screen, using the ancho and
 * alto that Awake set. Trigger callbacks collect items, roll box powers into the slots and, at the
 * exit, call fEmergente and start the coin coroutines. Update and OnGUI read this shared state
 * every frame, and the public static flags usarPoderes, startPulsado, controlDialogo and
 * desactivarEsto gate power input, pausing and drawing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The `audio` property is used for every sound here, so the required AudioSource has to be present
/// on the same object.
/// </summary>
[Serializable]
[RequireComponent(typeof(AudioSource))]
public class PersonajeA2 : MonoBehaviour {
	
	// Variables públicas
	public int area=1;
	/// <summary>
	/// These are PlayerPrefs keys. Each is set to 1 when the level is left with its star earned:
	/// areaT for time, areaA for fans, areaC for boxes.
	/// </summary>
	public string areaT="a1l1t";
	public string areaA="a1l1a";
	public string areaC="a1l1c";
	/// <summary>
	/// A limit in whole minutes, compared with tiempoMin in Update. With 3, the clock at 2:59 still
	/// counts as on time and at 3:00 it does not. fEmergente raises it to 999 once the time star is
	/// earned.
	/// </summary>
	public int tiempoObjetivo=3;
	public GUISkin aspecto;
	
	/// <summary>
	/// A prefab spawned 0.5 units above each destroyed box, with the box's rotation.
	/// </summary>
	public Rigidbody CajaRota;
	
	
//				COSAS PARA PERGAMINO		//
	public GUISkin aspectoGUI;
	/// <summary>
	/// Its pixel width and height set the scroll width and every slot position in Awake. fEmergente
	/// clears it to null when the level ends.
	/// </summary>
	public Texture textPergamino;
	/// <summary>
	/// Slot code casts these to Texture2D, so each assigned asset must really be a Texture2D or the
	/// explicit cast throws InvalidCastException.
	/// </summary>
	public Texture textBallesta;		//	CUANDO CONSIGUES UN ATAQUE
	public Texture textCuchillo;
	public Texture textInvisible;
	public Texture textBomba;
	public Texture textEscudo;
	
	
	
	
	/// <summary>
	/// The screen rectangles of slots 1 to 3. OnGUI draws the slot icons in them and Update
	/// hit-tests touches against them.
	/// </summary>
	Rect r1;
	Rect r2;
	Rect r3;
	
	/// <summary>
	/// Holds the name of the last power rolled by Objeto or Objeto2, which is then written into a
	/// slot.
	/// </summary>
	string skill="";
	
	/// <summary>
	/// The prefabs spawned by the powers. The pergamino prefab is the one the bomb powers
	/// instantiate.
	/// </summary>
	public Rigidbody ballesta;
	public Rigidbody cuchillo;
	public Rigidbody pergamino;
	public Rigidbody escudo;
	public Rigidbody invisible;
	
	/// <summary>
	/// The literal string "null" marks an empty slot; it is not a null reference. Slots fill in the
	/// order 1, 2, 3, taking the first empty one, and a power that arrives while all three are full
	/// is dropped.
	/// </summary>
	string slot1Cont="null";
	Texture2D slot1Text;
	string slot2Cont="null";
	Texture2D slot2Text;
	string slot3Cont="null";
	Texture2D slot3Text;
	
	
	
	/// <summary>
	/// OnGUI draws texturaTransicion full screen at this object's position, which Start parks at x
	/// = -ancho, to the left of the screen.
	/// </summary>
	public GameObject referenciaTransicion;
	public Texture texturaTransicion;
	/// <summary>
	/// The three star objects start below the screen in Start. fEmergente slides each one up to
	/// finalEstrellas when its star is earned.
	/// </summary>
	public GameObject referenciaEstrellaAbanico;
	public GameObject referenciaEstrellaTiempo;
	public GameObject referenciaEstrellaCajas;
	public Texture texturaEstrella;
	/// <summary>
	/// The popup's position anchors the Next button in OnGUI, and Start places the stars relative
	/// to it.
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
	public AudioClip invisivilidad;
	public AudioClip cajaExtra;
	
	/// <summary>
	/// The whole seconds since the level loaded. The count freezes once seguirContando is false, so
	/// the clock shows the finish time.
	/// </summary>
	int tiempo;
	int tiempoSeg;
	int tiempoMin;
	string informacion;
	/// <summary>
	/// Picks the OnGUI tint: white while on time or once finished, red otherwise.
	/// </summary>
	bool enTiempo = true;
	/// <summary>
	/// Set in fEmergente and turned into PlayerPrefs stars only when the player advances to the
	/// next level.
	/// </summary>
	bool conseguidoTiempo;
	bool conseguidoAbanico;
	bool conseguidoCajas;
	Texture texturaMensajeEmergente;
	/// <summary>
	/// Set at the finish. It keeps the tint white even when the clock ran past tiempoObjetivo.
	/// </summary>
	bool fin;

	GameObject llave;
	/// <summary>
	/// False while the character is inside a "dialogo" or "Salida" trigger. OnGUI then hides the
	/// key, fan and box icons.
	/// </summary>
	[System.NonSerialized]
	public static bool controlDialogo;
	
	public Camera camara;
	public GameObject pj;
	
	
	/// <summary>
	/// When false, OnGUI skips the clock button.
	/// </summary>
	[System.NonSerialized]
	public static bool mostrarTiempo = true;

	
	/// <summary>
	/// Where the scroll is drawn. Awake sets it, with one of three sizes chosen by screen height.
	/// </summary>
	Rect posPergamino;



	
	//TANTO POR CIENTO DE LA PANTALLA DE LOS PODERES -- POSICION Y TAMAÑO --
	public Texture textRojo;
	/// <summary>
	/// The screen size is captured once in Awake, and every layout value in Awake, BuscarElementos
	/// and Start is derived from it.
	/// </summary>
	float ancho;
	float alto;
	float tamEmergenteX;
	float tamEmergenteY;
	/// <summary>
	/// Holds the boxed float alto/16. It is only passed into iTween.Hash as the popup's target y.
	/// </summary>
	object finalEmergente;
	float tamSiguiente;
	float tamestrella;
	float finalEstrellas;
	Rect rectCrono;
	int fontSizeCrono;
	
	
	/// <summary>
	/// Update reads power input only while this is true. Awake sets it, and pausing and fEmergente
	/// clear it.
	/// </summary>
	[System.NonSerialized]
	public static bool usarPoderes = true;
	/// <summary>
	/// Update opens the pause menu only while this is true, and clears it when it does.
	/// </summary>
	[System.NonSerialized]
	public static bool startPulsado = true;
	GUISkin aspectoGUIPrivado;
	/// <summary>
	/// The remaining keys, fans and boxes. Each is counted in BuscarElementos and decremented when
	/// OnTriggerEnter collects one. OnGUI fades an icon while its count is above zero.
	/// </summary>
	int llavesNivel;
	int cajasNivel;
	int abanicosNivel;
	
	/// <summary>
	/// The tagged objects found at load, kept only for their lengths.
	/// </summary>
	GameObject[] todasLasLlaves;
	GameObject[] todasLasAbanicos;
	GameObject[] todasLasCajas;
	/// <summary>
	/// An empty GameObject used just to hold the position of the first icon. The fan and box icons
	/// follow it to the right, one icon width apart.
	/// </summary>
	GameObject refIconoLlave;
	float tamIcono;
	Rect rectIconoLlave;
	Rect rectIconoAbanico;
	Rect rectIconoCaja;
	GameObject referenciaNivel;
	public Texture texturaIconoLlave;
	public Texture texturaIconoAbanico;
	public Texture texturaIconoCaja;
	
	//CONTADOR DE PULSACIONES
	int numPulsaciones;
	/// <summary>
	/// numPulsaciones counts taps on the clock label, which pulsadoTiempo hands over from OnGUI to
	/// Update. At exactly 10 taps, Arriba's texture is swapped.
	/// </summary>
	float Timer;
	bool pulsadoTiempo;
	public Texture GalreroNegro;
	public GameObject Arriba;
	
	//MONEDAS
	public GameObject referenciaMoneda;
	public GameObject referenciaInfoMoneda;
	public Texture texturaMoneda;
	float tamMoneda;
	float finalMoneda;
	float finalInfoMoneda;
	/// <summary>
	/// The text of the coin label. Update first shows random five-digit numbers, then the
	/// zero-padded saved total.
	/// </summary>
	string infoMonedas;
	int auxMoneda;
	/// <summary>
	/// Cleared in fEmergente to freeze tiempo.
	/// </summary>
	bool seguirContando = true;
	public AudioSource sourceCajas;
	/// <summary>
	/// Lets the coin-counter sound start only once, on the first shuffle frame.
	/// </summary>
	bool sonar;
	public AudioClip contadorMonedas;
	
	[System.NonSerialized]
	static bool desactivarEsto;
	GameObject personaje;
	GameObject referenciaPausar;
	public GameObject galreroInvisible;
	/// <summary>
	/// PlayerPrefs keys set to 1 when the player advances with no "Llave"-tagged object left in the
	/// scene.
	/// </summary>
	public string nivel = "a2l1";
	public string muro = "Ma2l1";
	public GameObject invisible5;
	int auxHuecos;
	GameObject presentacionNiveles;
	/// <summary>
	/// Becomes true in fEmergente, which lets Fire2 advance to the next level from Update.
	/// </summary>
	bool habilitarBotonFire1;
	public Texture textEscudo5;
	public Texture textInvisible5;
	/// <summary>
	/// misMonedas is the new saved coin total. cadena is its decimal text, whose length drives the
	/// zero padding in Update.
	/// </summary>
	int misMonedas;
	string cadena;
	int cifras;
	/// <summary>
	/// Written to the "A2" key only when the saved value is less than or equal to it, so the stored
	/// progress never goes down.
	/// </summary>
	public int nivelSuperado;
	
	
	
	/// <summary>
	/// Runs before Start. It fills the slots from saved counts, writes the "huecos" count of empty
	/// slots, computes all screen-size layout, and then counts the collectibles.
	/// </summary>
	public void Awake () {
		
		//Para que en caso de mover el personaje no pueda usar poderes
		usarPoderes = true;
		
		
		Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
		Debug.Log("Resucitar " + PlayerPrefs.GetInt("Resucitar"));
		
		
		////////////////////////////////////////////
//				CONFIGURACION PODERES 5M		//
		int x;
		// A saved 3Escudos of 1 places one shield, and 2 or 3 loop that many times; any other
		// value places nothing. For example, 2 with all slots empty fills slots 1 and 2 with
		// "3Escudo".
		if(PlayerPrefs.GetInt("3Escudos")==1) {
			if(slot1Cont=="null") {
				slot1Cont="3Escudo";
				slot1Text=(Texture2D)textEscudo;
			}
			else if(slot2Cont=="null") {
				slot2Cont="3Escudo";
				slot2Text=(Texture2D)textEscudo;
			}
			else if(slot3Cont=="null") {
				slot3Cont="3Escudo";
				slot3Text=(Texture2D)textEscudo;
			}

		}
		else if(PlayerPrefs.GetInt("3Escudos")==2) {
			//Solo puedes tener 3 escudos
			for(x=0;x<PlayerPrefs.GetInt("3Escudos");x++) {
				if(slot1Cont=="null") {
					slot1Cont="3Escudo";
					slot1Text=(Texture2D)textEscudo;
				}
				else if(slot2Cont=="null") {
					slot2Cont="3Escudo";
					slot2Text=(Texture2D)textEscudo;
				}
				else if(slot3Cont=="null") {
					slot3Cont="3Escudo";
					slot3Text=(Texture2D)textEscudo;
				}
			}
		}
		else if(PlayerPrefs.GetInt("3Escudos")==3) {
			//Solo puedes tener 3 escudos
			for(x=0;x<PlayerPrefs.GetInt("3Escudos");x++) {
				if(slot1Cont=="null") {
					slot1Cont="3Escudo";
					slot1Text=(Texture2D)textEscudo;
				}
				else if(slot2Cont=="null") {
					slot2Cont="3Escudo";
					slot2Text=(Texture2D)textEscudo;
				}
				else if(slot3Cont=="null") {
					slot3Cont="3Escudo";
					slot3Text=(Texture2D)textEscudo;
				}
			}
		}
		
		
		// Escudo5M follows the same rule, filling whatever slots the shields left free. For
		// example, after 3Escudos=2 a value of 2 here fills slot 3 on the first pass, and the
		// second pass finds no empty slot and places nothing.
		if(PlayerPrefs.GetInt("Escudo5M")==1) {
			if(slot1Cont=="null") {
				slot1Cont="Escudo5";
				slot1Text=(Texture2D)textEscudo5;
			}
			else if(slot2Cont=="null") {
				slot2Cont="Escudo5";
				slot2Text=(Texture2D)textEscudo5;
			}
			else if(slot3Cont=="null") {
				slot3Cont="Escudo5";
				slot3Text=(Texture2D)textEscudo5;
			}

		}
		else if(PlayerPrefs.GetInt("Escudo5M")==2) {
			//Solo puedes tener 3 escudos
			for(x=0;x<PlayerPrefs.GetInt("Escudo5M");x++) {
				if(slot1Cont=="null") {
					slot1Cont="Escudo5";
					slot1Text=(Texture2D)textEscudo5;
				}
				else if(slot2Cont=="null") {
					slot2Cont="Escudo5";
					slot2Text=(Texture2D)textEscudo5;
				}
				else if(slot3Cont=="null") {
					slot3Cont="Escudo5";
					slot3Text=(Texture2D)textEscudo5;
				}
			}
		}
		else if(PlayerPrefs.GetInt("Escudo5M")==3) {
			//Solo puedes tener 3 escudos
			for(x=0;x<PlayerPrefs.GetInt("Escudo5M");x++) {
				if(slot1Cont=="null") {
					slot1Cont="Escudo5";
					slot1Text=(Texture2D)textEscudo5;
				}
				else if(slot2Cont=="null") {
					slot2Cont="Escudo5";
					slot2Text=(Texture2D)textEscudo5;
				}
				else if(slot3Cont=="null") {
					slot3Cont="Escudo5";
					slot3Text=(Texture2D)textEscudo5;
				}
			}
		}
		
		// Invisible5M also follows the same rule. It only fills slots still empty after the two
		// shield kinds.
		if(PlayerPrefs.GetInt("Invisible5M")==1) {
			if(slot1Cont=="null") {
				slot1Cont="Invisible5";
				slot1Text=(Texture2D)textInvisible5;
			}
			else if(slot2Cont=="null") {
				slot2Cont="Invisible5";
				slot2Text=(Texture2D)textInvisible5;
			}
			else if(slot3Cont=="null") {
				slot3Cont="Invisible5";
				slot3Text=(Texture2D)textInvisible5;
			}

		}
		else if(PlayerPrefs.GetInt("Invisible5M")==2) {
			//Solo puedes tener 3 escudos
			for(x=0;x<PlayerPrefs.GetInt("Invisible5M");x++) {
				if(slot1Cont=="null") {
					slot1Cont="Invisible5";
					slot1Text=(Texture2D)textInvisible5;
				}
				else if(slot2Cont=="null") {
					slot2Cont="Invisible5";
					slot2Text=(Texture2D)textInvisible5;
				}
				else if(slot3Cont=="null") {
					slot3Cont="Invisible5";
					slot3Text=(Texture2D)textInvisible5;
				}
			}
		}
		else if(PlayerPrefs.GetInt("Invisible5M")==3) {
			//Solo puedes tener 3 escudos
			for(x=0;x<PlayerPrefs.GetInt("Invisible5M");x++) {
				if(slot1Cont=="null") {
					slot1Cont="Invisible5";
					slot1Text=(Texture2D)textInvisible5;
				}
				else if(slot2Cont=="null") {
					slot2Cont="Invisible5";
					slot2Text=(Texture2D)textInvisible5;
				}
				else if(slot3Cont=="null") {
					slot3Cont="Invisible5";
					slot3Text=(Texture2D)textInvisible5;
				}
			}
		}
		/////////////////////////////////////////////////////
		
		
		
		
		
		
		
		
////////////////////////////////////////////////////////////////////////////////////
//			EN CASO DE TENER EL ARSENAL, METE LAS ARMAS EN SUS RANURAS		  	  //
////////////////////////////////////////////////////////////////////////////////////
		if(PlayerPrefs.GetInt("Arsenal")==1) {
			
		
			// Arsenal weapons load only while the "Arsenal" flag is 1, and only while its saved
			// count is exactly 1.
			if(PlayerPrefs.GetInt("ArsenalBallesta")==1) {
				if(slot1Cont=="null") {
					slot1Cont="ArsenalBallesta";
					slot1Text=(Texture2D)textBallesta;
				}
				else if(slot2Cont=="null") {
					slot2Cont="ArsenalBallesta";
					slot2Text=(Texture2D)textBallesta;
				}
				else if(slot3Cont=="null") {
					slot3Cont="ArsenalBallesta";
					slot3Text=(Texture2D)textBallesta;
				}
			}
			if(PlayerPrefs.GetInt("ArsenalCuchillo")==1) {
				if(slot1Cont=="null") {
					slot1Cont="ArsenalCuchillo";
					slot1Text=(Texture2D)textCuchillo;
				}
				else if(slot2Cont=="null") {
					slot2Cont="ArsenalCuchillo";
					slot2Text=(Texture2D)textCuchillo;
				}
				else if(slot3Cont=="null") {
					slot3Cont="ArsenalCuchillo";
					slot3Text=(Texture2D)textCuchillo;
				}
			}
			if(PlayerPrefs.GetInt("ArsenalBomba")==1) {
				if(slot1Cont=="null") {
					slot1Cont="ArsenalBomba";
					slot1Text=(Texture2D)textBomba;
				}
				else if(slot2Cont=="null") {
					slot2Cont="ArsenalBomba";
					slot2Text=(Texture2D)textBomba;
				}
				else if(slot3Cont=="null") {
					slot3Cont="ArsenalBomba";
					slot3Text=(Texture2D)textBomba;
				}
			}
		}
		
		// Slots always fill from slot 1 upward, so checking prefixes is enough to count the empty
		// ones. With only slot 1 used, "huecos" becomes 2.
		if(slot1Cont!="null" && slot2Cont!="null" && slot3Cont!="null") {
			PlayerPrefs.SetInt("huecos", 0);
		}
		else if(slot1Cont!="null" && slot2Cont!="null") {
			PlayerPrefs.SetInt("huecos", 1);
		}
		else if(slot1Cont!="null") {
			PlayerPrefs.SetInt("huecos", 2);
		}
		else {
			PlayerPrefs.SetInt("huecos", 3);
		}
		
		Debug.Log("Huecos " + PlayerPrefs.GetInt("huecos"));
		
		
		
		
		//POR SI EL JUGADOR INTENTA PASAR DE FORMA ABUSIVA LLAMANDO A OnMouseEnter, ESTO NO FUNCIONARA
		//PORQUE SE HABRÁ CAMBIADO LA CONDICION DE usarPoderes A false
		// The static flag on refMuerteA2 is reset here, so a value left from a previous level does
		// not carry over.
		refMuerteA2.suena=false;
		//
		
		//CONTADOR DE PULSACIONES
		pulsadoTiempo=false;
		numPulsaciones=0;
		//
	
		controlDialogo = true;
		// Keeps a private reference to the inspector skin.
		aspectoGUIPrivado=aspectoGUI;
		
		ancho = Screen.width;
		alto = Screen.height;
		
//				COSAS PARA PERGAMINO				//
		float ancho2;
		float alto2;
		float anchoPoder;
		float altoPoder;
		
		// The scroll image's own pixel size is used as its on-screen width, so texture resolution
		// directly controls the layout.
		alto2=textPergamino.height; //Altura que ocupa el pergamino dentro de la imágen
		ancho2=textPergamino.width; //Anchura que ocupa el pergamino dentro de la imágen 
		float razonAlto = ancho/ancho2;
		float razonAncho = alto/alto2;
		
			
		// Every slot icon takes 80% of the crossbow texture's size, whichever power fills the
		// slot.
		anchoPoder=textBallesta.width*.8f;
		altoPoder=textBallesta.height*.8f;
		float razon= 0.5833333f;
		// The slot x position is ancho minus (ancho2 minus anchoPoder × 0.5833). With ancho 1024,
		// ancho2 200 and anchoPoder 80, that is 1024 − (200 − 46.67) = 870.67. The rows start at
		// the top, a third and two thirds of the height, each with its own small offset.
		r1=new Rect(ancho-(ancho2-anchoPoder*razon), 0+altoPoder*67/120, anchoPoder, altoPoder);
		r2=new Rect(ancho-(ancho2-anchoPoder*razon), alto/3+altoPoder*27/120, anchoPoder, altoPoder);
		r3=new Rect(ancho-(ancho2-anchoPoder*razon), alto*2/3-altoPoder*13/120, anchoPoder, altoPoder);
		
		// f shrinks the scroll to half its width on short screens, and fm widens it to 1.25 times
		// on tall ones. xf, xinit and xFinal are the matching left edges that keep the scroll
		// flush with the right side of the screen.
		float f = 0.5f;
		float fm = 1.25f;
		float xf = ancho - f*ancho2;
		float xinit = ancho - ancho2;
		float xFinal = ancho-fm*ancho2;
		
		posPergamino = new Rect(xinit, 0, ancho2, alto);
		
		
		// Star, Next button and coin sizes come from texture widths, then the screen checks below
		// rescale them.
		tamestrella = texturaEstrella.width;
		tamSiguiente = texturaSiguiente.width;
		tamMoneda = texturaMoneda.width;
		tamMoneda *= 0.05f;
		
		rectCrono = new Rect(5,5,150,85);
		// Sets the label font size that OnGUI applies to the whole skin.
		fontSizeCrono = 60;
		// These checks run in order, so a later match overrides an earlier one. With ancho 1600
		// and alto 900, tamMoneda is first 0.2 of the width, then the alto > 800 branch sets 0.05,
		// and Start later sets 0.1 because ancho > 1500.
		if(ancho < 900) {
			tamMoneda = texturaMoneda.width*0.05f;
			rectCrono = new Rect(5,5,95.0F,55.0F);
			fontSizeCrono = 40;
			Debug.Log("IPHONE 4 Y 4S");
		}
		if(ancho > 1500) {
			tamMoneda = texturaMoneda.width*0.2f;
			rectCrono = new Rect(5,5,200,105);
			fontSizeCrono = 80;
			Debug.Log("1500");
		}
		// On short screens the scroll is drawn at half width. Slots shrink to f × 1.16 = 0.58 of
		// anchoPoder and are placed with razon 0.5 instead of 0.5833.
		if(alto < 584) {
			tamestrella = texturaEstrella.width * 0.75f;
			tamSiguiente = texturaSiguiente.width * 0.75f;
			tamMoneda = texturaMoneda.width*0.05f;
			float razon2 = 1.16f;
			
			razon = 0.5f;
			posPergamino = new Rect(xf, 0, f*ancho2, alto);
			r1=new Rect(ancho-(ancho2-anchoPoder*razon)*f, 0+altoPoder*45/120, razon2*f*anchoPoder, razon2*f*altoPoder);
			r2=new Rect(ancho-(ancho2-anchoPoder*razon)*f, alto/3+altoPoder*22.5f/120, razon2*f*anchoPoder, razon2*f*altoPoder);
			r3=new Rect(ancho-(ancho2-anchoPoder*razon)*f, alto*2/3-altoPoder*0/120, razon2*f*anchoPoder, razon2*f*altoPoder);
			
			Debug.Log("-- < 584 ---- alto="+ alto +" altoPoder= "+altoPoder+"------"+ razon);
		}
		// On tall screens the scroll and slots are 1.25 times larger, and the stars and Next
		// button are 1.5 times larger. This branch and the alto < 584 one cannot both apply.
		if(alto > 800) {
			tamMoneda = texturaMoneda.width*0.05f;
			tamestrella = texturaEstrella.width * 1.5f;
			tamSiguiente = texturaSiguiente.width *1.5f;

			float razon2 = 1f;
			posPergamino = new Rect(xFinal, 0, fm*ancho2, alto);
			r1=new Rect(ancho-(ancho2-(fm-1)*anchoPoder), 0+altoPoder*90/120, razon2*fm*anchoPoder, razon2*fm*altoPoder);
			r2=new Rect(ancho-(ancho2-(fm-1)*anchoPoder), alto/3+altoPoder*40/120, razon2*fm*anchoPoder, razon2*fm*altoPoder);
			r3=new Rect(ancho-(ancho2-(fm-1)*anchoPoder), alto*2/3-altoPoder*10/120, razon2*fm*anchoPoder, razon2*fm*altoPoder);
			Debug.Log("-- > 800 ---- alto="+ alto +" altoPoder= "+altoPoder+"------"+ razon);
		}
		
		// This call has to come after ancho and alto are set, because the icon layout divides
		// them.
		BuscarElementos();
	}
	
	
	/// <summary>
	/// Lays out the three collectible icons and counts the level's keys, fans and boxes by tag.
	/// Each call creates another empty GameObject for the anchor.
	/// </summary>
	public void BuscarElementos() {
		
		///****			LOCALIZAR LLAVE, ABANICO, CAJA		****///
		refIconoLlave = new GameObject();
		// Icons are a sixteenth of the screen width, starting at an eighth from the left. With
		// ancho 1024 and alto 768 the special case gives tamIcono 64, x = 128 + 32 = 160 and y =
		// 768/32 = 24, so the icons sit at x 160, 224 and 288.
		tamIcono = ancho/16;
		float desdeX = ancho/8;
		Vector3 posIcono = refIconoLlave.transform.position;
		posIcono.x = desdeX;	//*******EL ANCHO DE LA POSICION desdeX DE LA LLAVE DEBE SER IGUAL A DE LOS OTROS*********
		refIconoLlave.transform.position = posIcono;
		float desdeY = alto/64;
		posIcono = refIconoLlave.transform.position;
		posIcono.y = desdeY;	//********EL ALTO DE LA POSICION DESDEY DE LA LLAVE DEBE SER IGUAL QUE DE LOS OTROS******
		refIconoLlave.transform.position = posIcono;
		
		
		
		// Exact heights of 768 and 640 get the icons nudged right and down. Any other height keeps
		// x = ancho/8 and y = alto/64.
		if(alto == 768 || alto == 640) {
			desdeX = ancho/8 + ancho/32;
			posIcono = refIconoLlave.transform.position;
			posIcono.x = desdeX;	//*******EL ANCHO DE LA POSICION desdeX DE LA LLAVE DEBE SER IGUAL A DE LOS OTROS*********
			refIconoLlave.transform.position = posIcono;
			desdeY = alto/32;
			posIcono = refIconoLlave.transform.position;
			posIcono.y = desdeY;	//********EL ALTO DE LA POSICION DESDEY DE LA LLAVE DEBE SER IGUAL QUE DE LOS OTROS******
			refIconoLlave.transform.position = posIcono;
		}
		
		
		
		rectIconoLlave = new Rect(refIconoLlave.transform.position.x, refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoAbanico = new Rect((refIconoLlave.transform.position.x + tamIcono), refIconoLlave.transform.position.y, tamIcono, tamIcono);
		rectIconoCaja = new Rect((refIconoLlave.transform.position.x + 2*tamIcono), refIconoLlave.transform.position.y, tamIcono, tamIcono);
		
		llavesNivel = 0;
		abanicosNivel = 0;
		cajasNivel = 0;
		
		// The counts reflect only the objects present when this runs. Objects spawned later with
		// these tags are not counted, though OnGUI's box icon rechecks the tag live.
		todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave"); 
		todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico"); 
		todasLasCajas = GameObject.FindGameObjectsWithTag("Caja"); 
		
		llavesNivel = todasLasLlaves.Length;
		abanicosNivel = todasLasAbanicos.Length;
		cajasNivel = todasLasCajas.Length;
	}
	
	
	
	/// <summary>
	/// Relies on ancho and alto from Awake. It parks every end-of-level object off screen and
	/// computes where each one will slide to.
	/// </summary>
	public void Start () {
		// These are the target y values for the coin icon and the coin label. The exact-resolution
		// checks at the end of this method override them.
		finalMoneda = alto*70/84;
		finalInfoMoneda = alto*70/88;
		desactivarEsto=false;
		Vector3 pos;
		//SALIDA DE TRANSICION POR LA IZQUIERDA
		float xinitTrans = -ancho;									
		// Parked one full screen to the left, so the transition texture stays out of view until
		// something moves this object.
		pos = referenciaTransicion.transform.position;
		pos.x = xinitTrans;		
		referenciaTransicion.transform.position = pos;
		int yinitTrans = 0;
		pos = referenciaTransicion.transform.position;
		pos.y = yinitTrans;
		referenciaTransicion.transform.position = pos;
		//SALIDA DE TRANSICION POR LA IZQUIERDA
		
		
		
		//--------POSICIONES INICIALES-------//
		//Coordenada X mensaje emergente
		//Esta sin -ancho, porque la referencia sera el mensaje emergente en vez de una esquina
		//De esta forma cuando salgan las estrellas y las monedas ya estaran colocadas y lineadas
		//con el mensaje emergente
		float xinitReferencia= ancho/16;									
		// The popup starts one screen height above the screen at x = ancho/16, and fEmergente
		// slides it down to alto/16. It covers 14/16 of the screen in each direction.
		pos = referenciaMensajeEmergente.transform.position;
		pos.x = xinitReferencia;		
		referenciaMensajeEmergente.transform.position = pos;
		float yinitMensaje = -alto;
		pos = referenciaMensajeEmergente.transform.position;
		pos.y = yinitMensaje;
		referenciaMensajeEmergente.transform.position = pos;
		finalEmergente=alto/16;
		tamEmergenteX=ancho*14/16;
		tamEmergenteY=alto*14/16;
		
		// The star x positions are 45/128, 70/128 and 95/128 of the popup width to the right of
		// the popup. With ancho 1024 the popup is 896 wide at x 64, which gives about 379, 554 and
		// 729. All three stars start at y = alto, just below the screen.
		float xinitEstrellaTiempo=referenciaMensajeEmergente.transform.position.x +tamEmergenteX*45/128;
		pos = referenciaEstrellaTiempo.transform.position;
		pos.x = xinitEstrellaTiempo;		
		referenciaEstrellaTiempo.transform.position = pos;
		float yinitEstrellaTiempo=alto;
		pos = referenciaEstrellaTiempo.transform.position;
		pos.y = yinitEstrellaTiempo;
		referenciaEstrellaTiempo.transform.position = pos;
		finalEstrellas=alto*70/128;
		
		
		float xinitEstrellaAbanico=referenciaMensajeEmergente.transform.position.x +tamEmergenteX*70/128;
		pos = referenciaEstrellaAbanico.transform.position;
		pos.x = xinitEstrellaAbanico;		
		referenciaEstrellaAbanico.transform.position = pos;
		float yinitEstrellaAbanico=alto;
		pos = referenciaEstrellaAbanico.transform.position;
		pos.y = yinitEstrellaAbanico;
		referenciaEstrellaAbanico.transform.position = pos;
		
		
		float xinitEstrellacajas=referenciaMensajeEmergente.transform.position.x +tamEmergenteX*95/128;
		pos = referenciaEstrellaCajas.transform.position;
		pos.x = xinitEstrellacajas;		
		referenciaEstrellaCajas.transform.position = pos;
		float yinitEstrellaCajas=alto;
		pos = referenciaEstrellaCajas.transform.position;
		pos.y = yinitEstrellaCajas;
		referenciaEstrellaCajas.transform.position = pos;
		
		
		// Unlike the stars, the coin is offset from its own current x, so its scene placement
		// matters.
		float xinitMoneda = referenciaMoneda.transform.position.x + tamEmergenteX*45/117;
		pos = referenciaMoneda.transform.position;
		pos.x = xinitMoneda;
		referenciaMoneda.transform.position = pos;
		float yinitMoneda = - alto;
		pos = referenciaMoneda.transform.position;
		pos.y = yinitMoneda;
		referenciaMoneda.transform.position = pos;
		
		
		// The label is offset from the coin's x, which was just moved, by 45/4096 of the popup
		// width.
		float xinitInfoMoneda = referenciaMoneda.transform.position.x + tamEmergenteX*45/4096;
		pos = referenciaInfoMoneda.transform.position;
		pos.x = xinitInfoMoneda;
		referenciaInfoMoneda.transform.position = pos;
		float yinitInfoMoneda = - alto;
		pos = referenciaInfoMoneda.transform.position;
		pos.y = yinitInfoMoneda;
		referenciaInfoMoneda.transform.position = pos;
		
		// Wide screens move the label and use a larger coin. This runs after Awake, so its 0.1
		// coin size wins.
		if(ancho > 1500) {
			tamMoneda = texturaMoneda.width*0.1f;
			float xinitInfoMoneda2 = referenciaMoneda.transform.position.x + tamEmergenteX*45/1000;
			pos = referenciaInfoMoneda.transform.position;
			pos.x = xinitInfoMoneda2;
			referenciaInfoMoneda.transform.position = pos;
			finalInfoMoneda = alto*70/87;
		}
		
		// Exact-resolution tweaks to the coin targets. When alto is 768 and ancho is 960, the
		// ancho check runs last and wins.
		if(alto == 768) {
			finalMoneda = alto*70/92;
			finalInfoMoneda = alto*70/97;
		}
		if(alto == 480) {
			finalInfoMoneda = alto*70/93;
		}
		if(ancho == 960) {
			finalMoneda = alto*70/88;
			finalInfoMoneda = alto*70/95;
		}
		//--------POSICIONES INICIALES-------//
	}
	
	/// <summary>
	/// Each tag check is a separate if, so a single trigger runs every block whose tag it matches.
	/// </summary>
	public void OnTriggerEnter (Collider hit)
	{
		//**************************************************  PARA EL DIALOGO  *********************************
		//*****************************************************************************************************
		if (hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida") {
			// Hides the collectible icons while the character is inside a dialog or exit area.
			// OnTriggerExit shows them again.
			controlDialogo=false;
		}
		//*****************************************************************************************************
		//*****************************************************************************************************
		
		if (hit.gameObject.tag == "Plataforma") {
			this.gameObject.transform.parent=hit.gameObject.transform;
			this.gameObject.transform.parent=camara.transform;
			Debug.Log("Parentado");
			
		}
		
		
		// This assignment comes last, so the character ends up parented to the platform and moves
		// with it until OnTriggerExit clears the parent.
		if (hit.gameObject.tag == "Plataforma") {
			this.gameObject.transform.parent=hit.gameObject.transform;
			Debug.Log("Parentado");
			
		}
		
		// Touching the cat empties all three slots. The saved PlayerPrefs counts of those powers
		// are not changed.
		if (hit.gameObject.tag == "Gato") {
			audio.PlayOneShot(gatito);
			this.BorrarSkill(1);
			this.BorrarSkill(2);
			this.BorrarSkill(3);
		}
		
		// The exit ends the level only when no "Llave"-tagged object remains. Otherwise the
		// trigger just hides the icons.
		if (hit.gameObject.tag == "Salida") {
			// TODAS LAS COSAS : NOTAS, LLAVES, PODERES, ENEMIGOS Y TIEMPO, NO RETORNAN SI SE VUELVE A ENTRAR EN EL NIVEL
			//PORQUE SIMPLEMENTE GUARDA EN EL PlayerPrefs 
			
			//Comprueba si sigue la llave
			
			llave = GameObject.FindWithTag("Llave");
			if(llave==null) {
				
				//Sumar monedas a la total
				
				auxMoneda = PlayerPrefs.GetInt("monedas");
				misMonedas = managerMonedas.totalMonedas + auxMoneda;
				PlayerPrefs.SetInt("monedas", misMonedas);
				cadena = misMonedas.ToString();
				
				Debug.Log("cadena " + cadena.Length);
				StartCoroutine(contadorUnaCifra());				
				
				
				Debug.Log("MONEDAS " + managerMonedas.totalMonedas);
				fEmergente("fin");
				
				// Switches the character's own AudioSource to a non-looping victory clip.
				audio.volume = 0.45f;
				audio.loop = false;
				audio.clip = victoria;
				audio.Play();
		
				GameObject arriba = GameObject.Find("Arriba");
				arriba.animation.Stop();
				// Stops the player through PlayerScript's static desactivar.
				personaje = GameObject.FindWithTag("Player");
				PlayerScript acceso_a_script = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.desactivar();
			}
			
		}
		
		
		if (hit.gameObject.tag == "Llave") {
			// Decrements llavesNivel, so the key icon in OnGUI turns fully opaque when it reaches
			// zero.
			Debug.Log("Llave");
			audio.PlayOneShot(llaves);
			Destroy(hit.gameObject);
			llavesNivel--;
		}
		//Esta condicion es para romper las cajas (CAJAS DE A2)
		if (hit.gameObject.tag == "Caja") {
			//INSTANCIARA UNA CAJA DE 2D Y LA MOSTRARá
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			// Regular boxes decrement cajasNivel and roll a random power in Objeto.
			Destroy(hit.gameObject);
			cajasNivel--;
			Objeto();
		}
		//Esta condicion es para las cajas del nivel boss (CAJAS DE A2)
		if (hit.gameObject.tag == "CajaBoss") {
			//INSTANCIARA UNA CAJA DE 2D Y LA MOSTRARá
			Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
			// Boss boxes always give a crossbow through Objeto2 and leave cajasNivel unchanged.
			audio.PlayOneShot(cajas);
			Destroy(hit.gameObject);
			Objeto2();
		}
		if (hit.gameObject.tag == "Abanico") {
			audio.PlayOneShot(abanico);
			Destroy(hit.gameObject);
			abanicosNivel--;
		}
	}
	
	
	/// <summary>
	/// On leaving a platform the character is unparented, and pj is re-parented to the camera.
	/// </summary>
	public void OnTriggerExit (Collider hit) {
		Debug.Log ("HA ENTRADO EL TRIGGER EN " + gameObject.name);
		if (hit.gameObject.tag == "Plataforma") {
			this.gameObject.transform.parent=null;
			pj.transform.parent=camara.transform;
			
		}
		
		//**************************************************  PARA EL DIALOGO  *********************************
		//*****************************************************************************************************
		if (hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida") {
			// Shows the collectible icons again once the character leaves a dialog or exit
			// trigger.
			controlDialogo=true;
		}
		//*****************************************************************************************************
		//*****************************************************************************************************
	}
	
	/// <summary>
	/// Random.value × 100 falls in the range 0 to 100, and five bands of 5 each pick a power: under
	/// 5 a crossbow, under 10 a knife, under 15 invisibility, under 20 a bomb, and under 25 a
	/// shield. The remaining 75% only plays the box sound. For example, 12.3 gives Invisible. A
	/// power rolled while all three slots are full plays its sound but is not stored.
	/// </summary>
	public void Objeto () {
		float PoderSorpresa = UnityEngine.Random.value*100;
		if (PoderSorpresa < 5) {
			//PERSONAJE PODER ID1-BALLESTA
			audio.PlayOneShot(cajaExtra);
			skill="Ballesta";
			if(slot1Cont=="null") {
				slot1Cont=skill;
				slot1Text=(Texture2D)textBallesta;
			}
			else if(slot2Cont=="null") {
				slot2Cont=skill;
				slot2Text=(Texture2D)textBallesta;
			}
			else if(slot3Cont=="null") {
				slot3Cont=skill;
				slot3Text=(Texture2D)textBallesta;
			}
		}
		else if (PoderSorpresa < 10) {
			//PERSONAJE PODER ID3-CUCHILLO
			audio.PlayOneShot(cajaExtra);
			skill="Cuchillo";
			if(slot1Cont=="null") {
				slot1Cont=skill;
				slot1Text=(Texture2D)textCuchillo;
			}
			else if(slot2Cont=="null") {
				slot2Cont=skill;
				slot2Text=(Texture2D)textCuchillo;
			}
			else if(slot3Cont=="null") {
				slot3Cont=skill;
				slot3Text=(Texture2D)textCuchillo;
			}
		}
		else if (PoderSorpresa < 15) {
			//PERSONAJE PODER ID4-INVISIBLE
			audio.PlayOneShot(cajaExtra);
			skill="Invisible";
			if(slot1Cont=="null") {
				slot1Cont=skill;
				slot1Text=(Texture2D)textInvisible;
			}
			else if(slot2Cont=="null") {
				slot2Cont=skill;
				slot2Text=(Texture2D)textInvisible;
			}
			else if(slot3Cont=="null") {
				slot3Cont=skill;
				slot3Text=(Texture2D)textInvisible;
			}
		}
		else if (PoderSorpresa < 20) {
			//PERSONAJE PODER ID6-BOMBA
			audio.PlayOneShot(cajaExtra);
			skill="Bomba";
			if(slot1Cont=="null") {
				slot1Cont=skill;
				slot1Text=(Texture2D)textBomba;
			}
			else if(slot2Cont=="null") {
				slot2Cont=skill;
				slot2Text=(Texture2D)textBomba;
			}
			else if(slot3Cont=="null") {
				slot3Cont=skill;
				slot3Text=(Texture2D)textBomba;
			}
		}
		else if (PoderSorpresa < 25) {
			//PERSONAJE PODER ID6-ESCUDO
			audio.PlayOneShot(cajaExtra);
			skill="Escudo";
			if(slot1Cont=="null") {
				slot1Cont=skill;
				slot1Text=(Texture2D)textEscudo;
			}
			else if(slot2Cont=="null") {
				slot2Cont=skill;
				slot2Text=(Texture2D)textEscudo;
			}
			else if(slot3Cont=="null") {
				slot3Cont=skill;
				slot3Text=(Texture2D)textEscudo;
			}
		}
		else {
			audio.PlayOneShot(cajas);
			
		}
	}
	
	
	/// <summary>
	/// Always gives a crossbow in the first empty slot, and nothing if all three are full.
	/// </summary>
	public void Objeto2 () {
		//PERSONAJE PODER ID1-BALLESTA
		audio.PlayOneShot(cajaExtra);
		skill="Ballesta";
		if(slot1Cont=="null") {
			slot1Cont=skill;
			slot1Text=(Texture2D)textBallesta;
		}
		else if(slot2Cont=="null") {
			slot2Cont=skill;
			slot2Text=(Texture2D)textBallesta;
		}
		else if(slot3Cont=="null") {
			slot3Cont=skill;
			slot3Text=(Texture2D)textBallesta;
		}
	}
	
	
	
	
	
	
	
//				FUNCIONES PARA EL PERGAMINO					//
	
	public void OnGUI () {
		
		// When desactivarEsto is set, nothing in this method runs, including the Next button.
		if(!desactivarEsto) {
			
			Debug.Log(Batallaboss2.dialogoBatalla);
			
			// 		ABRIR DIALOGO	
			if(controlDialogo) {			//Solo ocurre cuando tienes alguna llave. Si te has pasado el nivel, no ocurre nada
				if(llavesNivel > 0) {				//por eso en OnTriggerCollider, tienes esta condición para que no ocurra
					float colorlb = 0.3f;		  
					Color coclb = GUI.color;
					coclb.a = colorlb;
					GUI.color = coclb;
					GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
				}
				else {
					float colorlb = 1;
					Color coclb = GUI.color;
					coclb.a = colorlb;
					GUI.color = coclb;
					GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
				}
				
				if(abanicosNivel > 0) {
					float colorlb = 0.3f;		  
					Color coclb = GUI.color;
					coclb.a = colorlb;
					GUI.color = coclb;
					GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
				}
				else {
					float colorlb = 1;
					Color coclb = GUI.color;
					coclb.a = colorlb;
					GUI.color = coclb;
					GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
				}
				//Se usa el FindGameObjectsWithTag del awake() en vez de la variable cajasNivel,
				//porque las cajas del nivel boss no disminuyen la variable cajasNivel y hay conflictos
				if(GameObject.FindGameObjectsWithTag("Caja").Length > 0) {
					float colorlb = 0.3f;		  
					Color coclb = GUI.color;
					coclb.a = colorlb;
					GUI.color = coclb;
					GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
				}
				else {
					float colorlb = 1;
					Color coclb = GUI.color;
					coclb.a = colorlb;
					GUI.color = coclb;
					GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
				}
				
				
				// Restores full alpha so the scroll and slots are not drawn faded.
				float color = 1;
				Color oc = GUI.color;
				oc.a = color;
				GUI.color = oc;
			}
			
			// Sets the font size on the shared skin's label style, so every "Label"-styled button
			// below uses fontSizeCrono.
			GUI.skin = aspectoGUI;
			GUI.skin.label.fontSize = fontSizeCrono;
			
			//Posicion inicial, anchoPergamino,altoPergamino
			
			GUI.DrawTexture(posPergamino, textPergamino);
			
			// An empty slot has a null texture and is skipped.
			if(slot1Text != null) {
				GUI.DrawTexture(r1, slot1Text);
			}
			if(slot2Text != null) {
				GUI.DrawTexture(r2, slot2Text);
			}
			if(slot3Text != null) {
				GUI.DrawTexture(r3, slot3Text);
			}
			
			
			//TRANSICION ENTRE NIVELES
			
			if(enTiempo || fin) {
				// The tint set here stays on GUI.color for the rest of this call, so when time
				// runs out the transition, clock, popup, stars and coin are all drawn red.
				GUI.color = Color.white;
			}
			else {
				GUI.color = Color.red;
			}
			// Drawn full screen wherever the transition object is, which is off the left edge
			// while parked.
			GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaTransicion);
			
			//TRANSICION ENTRE NIVELES
			if (PersonajeA2.mostrarTiempo == true) {
				//Cronometro
				if (GUI.Button(new Rect(5, 5, 200, 100), informacion, "Label")) {
					// The clock is a label-styled button so that a tap registers. The click only
					// sets pulsadoTiempo, and Update does the counting.
					Debug.Log("PULSADO "+ numPulsaciones);
					pulsadoTiempo=true;
				}
				
			}
			/*  POWER UPS */
			//MENSAJE EMERGENTE
			GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x, referenciaMensajeEmergente.transform.position.y, tamEmergenteX, tamEmergenteY), texturaMensajeEmergente, ScaleMode.ScaleToFit);
			//TIEMPO
			GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			//CAJAS
			GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			//ABANICO
			GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
			
			// The coin icon and its label follow their reference objects, which start above the
			// screen until contadorUnaCifra moves them.
			GUI.DrawTexture(new Rect(referenciaMoneda.transform.position.x, referenciaMoneda.transform.position.y, tamMoneda, tamMoneda), texturaMoneda, ScaleMode.ScaleToFit);
			
			
			if (GUI.Button(new Rect(referenciaInfoMoneda.transform.position.x, referenciaInfoMoneda.transform.position.y, 200, 100), infoMonedas, "Label")) {
				Debug.Log("MONEDAS");
			}
			
			
			//SIGUIENTE NIVEL
			if (GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX*14/16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY*12/16, tamSiguiente, tamSiguiente), texturaSiguiente)) {
			
				// The Next button destroys the "A1"-tagged level object and saves each earned
				// star. If no key remains, it also sets the nivel and muro flags and raises "A2"
				// progress, then loads the scene for area 1, 2 or 3; any other area loads nothing.
				// The Fire2 branch in Update repeats these same steps, so both have to be kept in
				// step.
				referenciaNivel = GameObject.FindWithTag("A1");
				
				Debug.Log("ELIMINAR "+ referenciaNivel);
				
				Destroy(referenciaNivel);
				GameObject llavenoHay = GameObject.FindWithTag("Llave");
				if (conseguidoTiempo) {
					PlayerPrefs.SetInt(areaT, 1);
				}
				if (conseguidoAbanico) {
					PlayerPrefs.SetInt(areaA, 1);
				}
				if (conseguidoCajas) {
					PlayerPrefs.SetInt(areaC, 1);
				}
				
				if (llavenoHay==null) {
					PlayerPrefs.SetInt(nivel, 1);
					PlayerPrefs.SetInt(muro, 1);
				}
				
				
				Debug.Log("a2l1= " + PlayerPrefs.GetInt(nivel));
				// With a saved A2 of 3, a nivelSuperado of 2 leaves it at 3 and a nivelSuperado of
				// 4 raises it to 4.
				if (PlayerPrefs.GetInt("A2")<=nivelSuperado) {
					PlayerPrefs.SetInt("A2", nivelSuperado);
				}
				switch(area) {
				case 1: Application.LoadLevel("A1");break;
				case 2: Application.LoadLevel("A2");break;
				case 3: Application.LoadLevel("A3");break;
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Hides all OnGUI drawing.
	/// </summary>
	public static void desactivarPergamino() {
		desactivarEsto=true;
	}
	
	/// <summary>
	/// Turns OnGUI drawing back on.
	/// </summary>
	public static void activarPergamino() {
		desactivarEsto=false;
	}
	
	
	
	
	
	/// <summary>
	/// Started from the exit trigger. After 3 s it slides the coin and its label into view and
	/// begins the random-number shuffle that Update shows.
	/// </summary>
	public IEnumerator contadorUnaCifra() {
		
		yield return new WaitForSeconds(3);
		iTween.MoveTo(referenciaMoneda, iTween.Hash("y", finalMoneda, "delay", 0.1f, "speed", 3000));
		iTween.MoveTo(referenciaInfoMoneda, iTween.Hash("y", finalInfoMoneda, "delay", 0.1f, "speed", 3000));
		contadorUnDigito=true;
		sonar=true;
		
	}
	
	/// <summary>
	/// Update starts this coroutine on every shuffle frame. The first one finishes 2.5 s after
	/// shuffling began and switches to the real total; the later ones set the same values again.
	/// </summary>
	public IEnumerator esperarTiempo() {
		
		yield return new WaitForSeconds(2.5f);
		
		score=true;
		contadorUnDigito=false;
	}
	
	bool contadorUnDigito;
	bool score;
	// Update is called once per frame
	public void Update () {
		
		
		// A missing key defaults to 1, so this runs once on a save that has never stored
		// "UsoResucitar". It spawns a shield and turns on galreroInvisible, puts a crossbow in the
		// first empty slot, then stores 0 so it does not repeat.
		if(PlayerPrefs.GetInt("UsoResucitar", 1)==1) {
			
			PlayerPrefs.SetInt("UsoResucitar", 0);
			
			Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			
			galreroInvisible.active=true;
			if(slot1Cont=="null") {
				slot1Cont="Ballesta";
				slot1Text=(Texture2D)textBallesta;
			}
			else if(slot2Cont=="null") {
				slot2Cont="Ballesta";
				slot2Text=(Texture2D)textBallesta;
			}
			else if(slot3Cont=="null") {
				slot3Cont="Ballesta";
				slot3Text=(Texture2D)textBallesta;
			}
			
		}
		
		
		if(contadorUnDigito) {
			// Shows a random number from 10000 to 99998 each frame while the count animates. The
			// sound starts only on the first frame.
			infoMonedas=string.Empty + UnityEngine.Random.Range(10000, 99999);
			StartCoroutine(esperarTiempo());
			if(sonar) {
				sonar=false;
				sourceCajas.clip = contadorMonedas;
				sourceCajas.Play();
			}
		}
		if(score) {
			// Pads the saved total to five characters using the digit count taken at the exit. For
			// example, 347 coins gives cadena length 3 and shows "00347".
			if(cadena.Length == 5) {
				infoMonedas = string.Empty + PlayerPrefs.GetInt("monedas");
			}
			else if(cadena.Length == 4) {
				infoMonedas = "0" + PlayerPrefs.GetInt("monedas");	
			}
			else if(cadena.Length == 3) {
				infoMonedas = "00" + PlayerPrefs.GetInt("monedas");		
			}
			else if(cadena.Length == 2) {
				infoMonedas = "000" + PlayerPrefs.GetInt("monedas");			
			}
			else {
				infoMonedas = "0000" + PlayerPrefs.GetInt("monedas");						
			}
		}
		
		
		
		if(seguirContando) {
			// For example, tiempo 125 gives 2 minutes and 5 seconds, and since 5 ≤ 9 the clock
			// shows "2:05".
			tiempo = (int) Time.timeSinceLevelLoad;
		}
		tiempoMin = tiempo / 60;
		tiempoSeg = tiempo % 60;
		
		if(tiempoSeg <= 9) {
			informacion= tiempoMin + ":0" + tiempoSeg;
		}
		else {
			informacion= tiempoMin + ":" + tiempoSeg;
		}
		
		if(tiempoMin < tiempoObjetivo) {
			enTiempo=true;
		}
		else {
			enTiempo=false;
		}
		
		
		//BOTON ESCAPE, ABRE EL MENU DE PAUSA
		Timer += Time.time;
		if (Timer == 20.0f) {
			Timer = 0;
			numPulsaciones = 0;
		}
		// Escape or Start pauses only while startPulsado is set. It stops powers and the
		// invisibility counter, enables the pausarA2 component on the "Pausa"-tagged object and
		// hides this scroll.
		if ((Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Start")) && startPulsado == true) {
			DuracionInvisible.contar=false;
			usarPoderes=false;
			pausarA2.pauseHabilitado = true;
			startPulsado=false;
			Debug.Log("pauso el juego");
			
			referenciaPausar = GameObject.FindWithTag("Pausa");
			objetoPausaA2.pulsado = true;
			pausarA2 referencia2 = (pausarA2) referenciaPausar.GetComponent("pausarA2");
			
			referencia2.enabled = true;
			pausarA2.pausando();
			objetoPausaA2.mostrar = false;
			
			desactivarEsto=true;
			
			
		}
		
		// Only enabled after fEmergente. It runs the same save-and-load steps as the Next button,
		// and because fEmergente also clears usarPoderes, Fire2 here is not read as a slot-3
		// power.
		if (Input.GetButtonDown("Fire2") && habilitarBotonFire1) {
			referenciaNivel = GameObject.FindWithTag("A1");
				
			Debug.Log("ELIMINAR "+ referenciaNivel);
			
			Destroy(referenciaNivel);
			GameObject llavenoHay = GameObject.FindWithTag("Llave");
			if (conseguidoTiempo) {
				PlayerPrefs.SetInt(areaT, 1);
			}
			if (conseguidoAbanico) {
				PlayerPrefs.SetInt(areaA, 1);
			}
			if (conseguidoCajas) {
				PlayerPrefs.SetInt(areaC, 1);
			}
			
			if (llavenoHay==null) {
				PlayerPrefs.SetInt(nivel, 1);
				PlayerPrefs.SetInt(muro, 1);
			}
			if (PlayerPrefs.GetInt("A2")<=nivelSuperado) {
				PlayerPrefs.SetInt("A2", nivelSuperado);
			}
			switch(area) {
			case 1: Application.LoadLevel("A1");break;
			case 2: Application.LoadLevel("A2");break;
			case 3: Application.LoadLevel("A3");break;
			}
			
		}
		
		
		//********************///
		//					  //
		//		PODERES		  //
		//					  //
		//********************///
		if(pulsadoTiempo) {
			// Counts each clock tap that OnGUI reported.
			pulsadoTiempo=false;
			numPulsaciones++;
		}
		
		if(numPulsaciones == 10) {
			// The swap happens only while the count is exactly 10. Later taps push it past 10, but
			// the texture is already set.
			Arriba.renderer.material.SetTexture("_MainTex", GalreroNegro);
		}
		
		
		// Fire3, Jump and Fire2 use slots 1, 2 and 3. Each slot is cleared after use, and an empty
		// slot passes "null", which UsarSkill ignores.
		if(usarPoderes) {
			if(Input.GetButtonDown("Fire3")) {
				pausarA2.espero=true;
				UsarSkill(slot1Cont);
				BorrarSkill(1);
			}
			if(Input.GetButtonDown("Jump")) {
				pausarA2.espero=true;
				UsarSkill(slot2Cont);
				BorrarSkill(2);
			}
			if(Input.GetButtonDown("Fire2")) {
				pausarA2.espero=true;
				UsarSkill(slot3Cont);
				BorrarSkill(3);
			}
			if (Input.touchCount > 0) {
            foreach (Touch t in Input.touches) {
                Vector2 coordenadas = t.position;
				// Touch y counts from the bottom of the screen and GUI rects count from the top,
				// so y is flipped. On a 768-high screen a touch at y 700 tests at 68.
				coordenadas.y = Screen.height - t.position.y;
				
				if(r1.Contains(coordenadas)) {
					UsarSkill(slot1Cont);
					BorrarSkill(1);
				}
				if(r2.Contains(coordenadas)) {
					UsarSkill(slot2Cont);
					BorrarSkill(2);
				}
				if(r3.Contains(coordenadas)) {
					UsarSkill(slot3Cont);
					BorrarSkill(3);
				}
            	}
			}
		}
		
	}
	
	
	/// <summary>
	/// Maps a slot's content string to its power. "null" and any unknown name match no case and do
	/// nothing.
	/// </summary>
	public void UsarSkill(string i) {
		
		switch(i) {
		case "Ballesta": UsarBallesta(); break;
		case "ArsenalBallesta": UsarArsenalBallesta(); break;
		case "Cuchillo": UsarCuchillo(); break;
		case "ArsenalCuchillo": UsarArsenalCuchillo(); break;
		case "Invisible": UsarInvisible(); break;
		case "Bomba": UsarBomba(); break;
		case "ArsenalBomba": UsarArsenalBomba(); break;
		case "Escudo": UsarEscudo(); break;
		case "3Escudo": Usar3Escudo(); break;
		case "Escudo5": UsarEscudo5(); break;
		case "Invisible5": UsarInvisible5(); break;
		}
	}
	
	
	public void ComprobarArsenal() {

		// The Arsenal menu flag is cleared only when all three saved arsenal counts are 0 at once.
		if(PlayerPrefs.GetInt("ArsenalBallesta")==0 && PlayerPrefs.GetInt("ArsenalCuchillo")==0 && PlayerPrefs.GetInt("ArsenalBomba")==0) {//SI estan a 0 los valores todos
			PlayerPrefs.SetInt("Arsenal", 0);														//bloquea el acceso al menu de Arsenal
		}
	}
	
	/// <summary>
	/// Arsenal and bought powers decrement their saved count and add 1 to "huecos", then play and
	/// spawn the same effect as the plain power. Box powers change no PlayerPrefs.
	/// </summary>
	public void UsarArsenalBallesta() {
		PlayerPrefs.SetInt("ArsenalBallesta", PlayerPrefs.GetInt("ArsenalBallesta")-1);
		//solo libero los huecos porque solo se puede redimir 1 cada menu
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
		
		ComprobarArsenal();   //comprueba de los 3 poderes si esta a 0 o no, y bloqueca el arsenal en caso positivo
		audio.PlayOneShot(sonido_ballesta);
		Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		
		
	}
	
	public void UsarArsenalCuchillo() {
		PlayerPrefs.SetInt("ArsenalCuchillo", PlayerPrefs.GetInt("ArsenalCuchillo")-1);
		//solo libero los huecos porque solo se puede redimir 1 cada menu
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
		
		ComprobarArsenal();   //comprueba de los 3 poderes si esta a 0 o no, y bloqueca el arsenal en caso positivo
		audio.PlayOneShot(espada);
		// The knife spawns 1.8 units below the character.
		Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y - 1.8f, transform.position.z), transform.rotation);
		
	}
	
	public void UsarArsenalBomba() {
		PlayerPrefs.SetInt("ArsenalBomba", PlayerPrefs.GetInt("ArsenalBomba")-1);
		//solo libero los huecos porque solo se puede redimir 1 cada menu
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
		
		ComprobarArsenal();   //comprueba de los 3 poderes si esta a 0 o no, y bloqueca el arsenal en caso positivo
		audio.PlayOneShot(bomba);
		Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		
	}

	public void Usar3Escudo() {
		PlayerPrefs.SetInt("3Escudos", PlayerPrefs.GetInt("3Escudos")-1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		audio.PlayOneShot(sonido_escudo);
		Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		Debug.Log ("3Escudos " + PlayerPrefs.GetInt("3Escudos"));
		Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
	}
	
	public void UsarEscudo5() {
		PlayerPrefs.SetInt("Escudo5M", PlayerPrefs.GetInt("Escudo5M")-1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		audio.PlayOneShot(sonido_escudo);
		// Loaded by name from a Resources folder as a Transform. The other powers use
		// inspector-assigned prefabs.
		Instantiate(Resources.Load("escudo5M", typeof(Transform)) as Transform, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		Debug.Log ("Escudo5M " + PlayerPrefs.GetInt("Escudo5M"));
		Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
	}
	
	public void UsarInvisible5() {
		PlayerPrefs.SetInt("Invisible5M", PlayerPrefs.GetInt("Invisible5M")-1);
		PlayerPrefs.SetInt("huecos", PlayerPrefs.GetInt("huecos") + 1);
		audio.PlayOneShot(invisivilidad);
		// Activates the inspector-assigned invisible5 object. Plain invisibility activates
		// galreroInvisible instead.
		invisible5.SetActive(true);
		Debug.Log ("Invisible5M " + PlayerPrefs.GetInt("Invisible5M"));
		Debug.Log ("huecos " + PlayerPrefs.GetInt("huecos"));
	}
	
	
	
	public void UsarBallesta() {
		audio.PlayOneShot(sonido_ballesta);
		Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}
	
	public void UsarCuchillo() {
		audio.PlayOneShot(espada);
		Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y - 1.8f, transform.position.z), transform.rotation);
	}
	
	public void UsarInvisible() {
		audio.PlayOneShot(invisivilidad);
		galreroInvisible.SetActive(true);
	}
	
	public void UsarBomba() {
		audio.PlayOneShot(bomba);
		Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}
	
	public void UsarEscudo() {
		audio.PlayOneShot(sonido_escudo);
		Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
	}
	
	/// <summary>
	/// Empties one slot. Any other number changes nothing.
	/// </summary>
	public void BorrarSkill(int i) {
		switch(i) {
		case 1: {
			slot1Cont="null"; 
			slot1Text=null; 
			break;
			}
		case 2: {
			slot2Cont="null"; 
			slot2Text=null; 
			break;
			}
		case 3: {
			slot3Cont="null"; 
			slot3Text=null; 
			break;
			}
		}
	}
	
	
	/// <summary>
	/// Only "fin" has a case. The slide-in, the Fire2 enable and the power lock after the switch
	/// run for any tipo.
	/// </summary>
	public void fEmergente(string tipo) {
		switch(tipo) {
			case "fin": {
				seguirContando=false;
				fin=true;								// <-- esto es para abrir o no el botón de siguiente
				texturaMensajeEmergente = GUIbien;
				
				// Clears the scroll and power textures and empties every slot. After this, new box
				// powers can put only null icons into slots.
				textPergamino=null;						//<--- ELIMINO LOS PODERES CONSEGUIDOS
				textBallesta=null;
				textCuchillo=null;
				textInvisible=null;
				textBomba=null;
				textEscudo=null;
				slot1Cont="null"; 
				slot1Text=null; 
				slot2Cont="null"; 
				slot2Text=null; 
				slot3Cont="null"; 
				slot3Text=null;							//<--- ELIMINO LOS PODERES CONSEGUIDOS
				
//Comprobaciones de que se ha pasado el tiempo ( para activar las estrellas)
				if(enTiempo) {
					// Raising the limit keeps enTiempo true for the rest of the level. The three
					// stars then rise with staggered delays of 1, 1.5 and 2 s.
					tiempoObjetivo = 999;
					iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", finalEstrellas, "delay", 1, "speed", 3000));
					conseguidoTiempo=true;
				}
				// The fan and box stars are checked live by tag, so a star needs every such object
				// gone from the scene.
				GameObject abanicotienes = GameObject.FindWithTag("Abanico");
				if (abanicotienes==null) {
					iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", finalEstrellas, "delay", 1.5f, "speed", 3000));
					conseguidoAbanico=true;
				}
				GameObject cajastienes = GameObject.FindWithTag("Caja");
				if (cajastienes==null) {
					iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", finalEstrellas, "delay", 2, "speed", 3000));
					conseguidoCajas=true;
				}
				break;
			}
		}
		// Slides the popup down to alto/16. The two flags that follow hand Fire2 over from slot 3
		// to advancing the level.
		iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", 0.1f, "speed", 3000));
		habilitarBotonFire1 = true;
		usarPoderes=false;
	}
}
