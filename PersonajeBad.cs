/*
 * Runs the player character in a boss-battle level: it loads carried items into three skill slots,
 * lays out and draws the on-screen HUD, reacts to trigger contacts, and handles the end-of-level
 * popup that saves progress and loads the area scene. Awake restores items from PlayerPrefs, sizes
 * the HUD rectangles from the screen size, and calls BuscarElementos to count the level's
 * collectibles. Start parks the transition, popup and star objects off screen. OnTriggerEnter and
 * Update change the slot strings, counters and flags that OnGUI reads every frame. Reaching the
 * exit with no key left calls fEmergente, which tweens the popup and stars into view for the
 * save-and-continue button.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof (AudioSource))]

public class PersonajeBad : MonoBehaviour {

/// <summary>
/// Picks the scene loaded when the level ends: 1, 2 and 3 load "A1", "A2" and "A3"; any other value
/// loads nothing.
/// </summary>
public int area = 1;
/// <summary>
/// PlayerPrefs keys set to 1 when the time, fan or crate star is earned; areaT, areaA and areaC are
/// used this way.
/// </summary>
public string areaT = "a1l1t";
public string areaA = "a1l1a";
public string areaC = "a1l1c";

public Rigidbody CajaRota;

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
/// Screen rectangles of the three skill slots on the scroll, used both for drawing and for touch
/// hit tests.
/// </summary>
Rect r1, r2, r3;

string skill = "";
/// <summary>
/// The string "null" marks an empty slot, and every fill and clear compares against it. Each slot
/// content has a matching slotNText image, which is null while the slot is empty.
/// </summary>
string slot1Cont = "null", slot2Cont = "null", slot3Cont = "null";
Texture2D slot1Text, slot2Text, slot3Text;

private GameObject llave;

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

public int tiempoObjetivo = 3;

public GUISkin aspecto;
private int tiempo;
private int tiempoSeg;
private int tiempoMin;
private string informacion;
private bool enTiempo = true;

private bool conseguidoTiempo;
private bool conseguidoAbanico;
private bool conseguidoCajas;

private Texture texturaMensajeEmergente;
private bool fin = false;
public Camera camara;
public GameObject PlayerObject;
Rect posPergamino;

public Texture textRojo;
/// <summary>
/// Static, so its value is shared by every instance. While true, OnGUI draws the key, fan and crate
/// icon row.
/// </summary>
[System.NonSerialized]
public static bool controlDialogo;

float ancho, alto;
float tamEmergenteX;
float tamEmergenteY;
/// <summary>
/// Kept as an object because it is only passed as a value into an iTween hash.
/// </summary>
private object finalEmergente;
private float tamSiguiente;

private GameObject referenciaSonido;
/// <summary>
/// Static switch for all of OnGUI; pausing sets it true, and desactivarPergamino and
/// activarPergamino change it from outside.
/// </summary>
[System.NonSerialized]
private static bool desactivarEsto = false;

private float tamestrella;

private float finalEstrellas;

// Cronometro
Rect rectCrono;
int fontSizeCrono = 60;

// valores del nivel actual
int llavesNivel = 0;
int cajasNivel = 0;
int abanicosNivel = 0;

GameObject[] todasLasLlaves;
GameObject[] todasLasAbanicos;
GameObject[] todasLasCajas;

// iconos necesarios
GameObject refIconoLlave;
float tamIcono = 0;
Rect rectIconoLlave;
Rect rectIconoAbanico;
Rect rectIconoCaja;

GameObject referenciaNivel;

public Texture texturaIconoLlave, texturaIconoAbanico, texturaIconoCaja;


public static bool mostrarTiempo;
/// <summary>
/// Clicks on the time label. Update raises it once per click through pulsadoTiempo, and at exactly
/// 10 it swaps the texture on Arriba.
/// </summary>
int numPulsaciones = 0;
float Timer = 0;
bool pulsadoTiempo = false;
public Texture GalreroNegro;
public GameObject Arriba;

//para pausarlo
private GameObject referenciaPausar;
public GameObject galreroInvisible;

// Nombre del nivel
public string nivel = "a1l1";
public string muro = "Ma1l1";

public static bool habilitarBotonFire1;
public static bool bloquearPause;
public static bool startPulsado = true;
public static bool usarPoderes = true;

//Para añadir Escudo5 e invisible5
public Texture textEscudo5;
public Texture textInvisible5;

/// <summary>
/// Written to PlayerPrefs key "A3" on level exit only if it is not below the stored value, so the
/// saved progress never goes down.
/// </summary>
public int nivelSuperado = 0;

public GameObject batalla;

    public void Awake ()
    {
    	bloquearPause = false;
    	usarPoderes = true;
    	
        // The default 1 means the resurrection branch runs when the key has never been saved.
        if (PlayerPrefs.GetInt("UsoResucitar",1) == 1)
    	{
    		usarPoderes = true;
    		GameObject.Find("batalla").animation.Play("activarBad");
        VidaBadGuy.vida = PlayerPrefs.GetInt("vidaBad");
	    	BatallaBad.estado = 2;
        // On the resurrection path a shield prefab spawns at the player's position and a free
        // knife goes into the first empty slot. All slots are still "null" during Awake, so the
        // knife lands in slot 1.
        Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
    		if (slot1Cont == "null")
    		{
    			slot1Cont = "Cuchillo"; slot1Text = (Texture2D)textCuchillo;
    		}
    		else if (slot2Cont == "null")
    		{
    			slot2Cont = "Cuchillo"; slot2Text = (Texture2D)textCuchillo;
    		}
    		else if (slot3Cont == "null")
    		{
    			slot3Cont = "Cuchillo"; slot3Text = (Texture2D)textCuchillo;
    		}

        }
        else
        {
            VidaBadGuy.vida = 5;
        }
 
        // The stored shield count decides how many "3Escudo" items fill empty slots. Values 1, 2
        // and 3 add that many (the loops run GetInt times), and any other value adds none. Only
        // three slots exist, so copies after the third are dropped. For example, a resurrection
        // knife plus a count of 3 fills slots 2 and 3 and drops the last shield.
        int Escudos = PlayerPrefs.GetInt("3Escudos");    

        if (Escudos == 1)
        {
            if (slot1Cont == "null")
            {
                slot1Cont = "3Escudo"; slot1Text = (Texture2D)textEscudo;
            }
            else if (slot2Cont == "null")
            {
                slot2Cont = "3Escudo"; slot2Text = (Texture2D)textEscudo;
            }
            else if (slot3Cont == "null")
            {
                slot3Cont = "3Escudo"; slot3Text = (Texture2D)textEscudo;
            }            
        }
        else if (Escudos == 2)
        {
            for(int i=0; i<PlayerPrefs.GetInt("3Escudos"); i++)
            {   
                if (slot1Cont == "null")
                {
                    slot1Cont = "3Escudo"; slot1Text = (Texture2D)textEscudo;
                }
                else if (slot2Cont == "null")
                {
                    slot2Cont = "3Escudo"; slot2Text = (Texture2D)textEscudo;
                }
                else if (slot3Cont == "null")
                {
                    slot3Cont = "3Escudo"; slot3Text = (Texture2D)textEscudo;
                }               
            }            
        }
        else if (Escudos == 3)
        {
            for(int i=0; i<PlayerPrefs.GetInt("3Escudos"); i++)
            {   
                if (slot1Cont == "null")
                {
                    slot1Cont = "3Escudo"; slot1Text = (Texture2D)textEscudo;
                }
                else if (slot2Cont == "null")
                {
                    slot2Cont = "3Escudo"; slot2Text = (Texture2D)textEscudo;
                }
                else if (slot3Cont == "null")
                {
                    slot3Cont = "3Escudo"; slot3Text = (Texture2D)textEscudo;
                }               
            }            
        }

        // Same slot filling as above for the "Escudo5" item, which gets only the slots still empty
        // after the knife and the shields.
        int Escudos5 = PlayerPrefs.GetInt("Escudo5M");
       

        if (Escudos5 == 1)
        {
            if (slot1Cont == "null")
            {
                slot1Cont = "Escudo5"; slot1Text = (Texture2D)textEscudo5;
            }
            else if (slot2Cont == "null")
            {
                slot2Cont = "Escudo5"; slot2Text = (Texture2D)textEscudo5;
            }
            else if (slot3Cont == "null")
            {
                slot3Cont = "Escudo5"; slot3Text = (Texture2D)textEscudo5;
            }            
        }
        else if (Escudos5 == 2)
        {
            for(int i=0; i<PlayerPrefs.GetInt("Escudo5M"); i++)
            {   
                if (slot1Cont == "null")
                {
                    slot1Cont = "Escudo5"; slot1Text = (Texture2D)textEscudo5;
                }
                else if (slot2Cont == "null")
                {
                    slot2Cont = "Escudo5"; slot2Text = (Texture2D)textEscudo5;
                }
                else if (slot3Cont == "null")
                {
                    slot3Cont = "Escudo5"; slot3Text = (Texture2D)textEscudo5;
                }               
            }            
        }
        else if (Escudos5 == 3)
        {
            for(int i=0; i<PlayerPrefs.GetInt("Escudo5M"); i++)
            {   
                if (slot1Cont == "null")
                {
                    slot1Cont = "Escudo5"; slot1Text = (Texture2D)textEscudo5;
                }
                else if (slot2Cont == "null")
                {
                    slot2Cont = "Escudo5"; slot2Text = (Texture2D)textEscudo5;
                }
                else if (slot3Cont == "null")
                {
                    slot3Cont = "Escudo5"; slot3Text = (Texture2D)textEscudo5;
                }               
            }            
        }

	     // Clears the time-click state on each level load so the counter starts at zero.
	     controlDialogo = true;
	      pulsadoTiempo = false;
	      numPulsaciones = 0;

        ancho = Screen.width;
        alto = Screen.height;

        float an, al, ratioW, ratioH, altoPoder, anchoPoder;
        // Fraction of the power width used to inset the slots from the scroll's left edge.
        float r = 0.5833333f; // es el cálculo que hice con el pergamino.. no me preguntes

        al = textPergamino.height;
        an = textPergamino.width;
        // ratioW and ratioH are computed but not read by any layout below.
        ratioW = ancho / an;        
        ratioH = alto / al;       

        anchoPoder = textBallesta.width * 0.8f;
        altoPoder = textBallesta.height * 0.8f;

        // Slots sit at the right edge, inside the scroll, at the top, the first third and the
        // second third of the screen. For example, with ancho 1024, a scroll 200 wide and a
        // ballesta texture 100 wide (anchoPoder 80), x = 1024 - (200 - 80*0.5833) ≈ 870.7.
        r1 =  new Rect(ancho - (an - (anchoPoder * r)), 0 + (altoPoder*67/120), anchoPoder, altoPoder);
        r2 =  new Rect(ancho - (an - (anchoPoder*r)), (alto/3) + (altoPoder*27/120), anchoPoder, altoPoder);
        r3 =  new Rect(ancho - (an - (anchoPoder*r)), (alto*2/3) - (altoPoder*13/120), anchoPoder, altoPoder);

          float escalaW = 0.5f;
          float escalaH = 1.25f;
        
          float escalaPoderesAncho = ancho - escalaW*(an);
          float escalaPergaminoAncho = ancho - an;
          float escalaPergaminoAnchoP = ancho - escalaH*(an);

        // The default scroll keeps its texture width, stands flush against the right edge and
        // fills the full screen height.
        posPergamino = new Rect(escalaPergaminoAncho, 0, an, alto);

        float escalaY; // escala con la que reescalo los poderes, con proporción para mantenerlos cuadrados

        tamestrella = texturaEstrella.width;
        tamSiguiente = texturaSiguiente.width;

        // Timer rectangle and font grow with screen width: small below 900 px, large above 1500
        // px, medium in between.
        rectCrono = new Rect(5, 5, 150, 85);
        fontSizeCrono = 60;
        if(ancho<900)
        {
            rectCrono = new Rect(5, 5, 95, 55);
            fontSizeCrono = 40;
        }
        if(ancho>1500)
        {
            rectCrono = new Rect(5, 5, 200, 105);
            fontSizeCrono = 80;
        }

        // On short screens the scroll is drawn at half width. Slots shrink by escalaW, with
        // escalaY 1.16 making up part of the loss so they stay square. Stars and the next button
        // are scaled to 0.75.
        if(alto<584)
        {    
            tamestrella = texturaEstrella.width*0.75f;
            tamSiguiente = texturaSiguiente.width*0.75f;

            escalaY = 1.16f;
            r = 0.5f;
            posPergamino = new Rect(escalaPoderesAncho, 0, escalaW*(an), alto);

            r1 =  new Rect(ancho - (an - (anchoPoder*r))*escalaW, 0 + (altoPoder*45/120), escalaY*escalaW*(anchoPoder), escalaY*escalaW*(altoPoder));
            r2 =  new Rect(ancho - (an - (anchoPoder*r))*escalaW, (alto/3) + (altoPoder*22.5f/120), escalaY*escalaW*(anchoPoder), escalaY*escalaW*(altoPoder));
            r3 =  new Rect(ancho - (an - (anchoPoder*r))*escalaW, (alto*2/3) - (altoPoder*0/120), escalaY*escalaW*(anchoPoder), escalaY*escalaW*(altoPoder));
            
            Debug.Log("-- < 584 ---- alto=" + alto + " altoPoder= " + (altoPoder) + "------" + (r));

        }
        else if(alto>800)
        {
            tamestrella = texturaEstrella.width*1.5f;
            tamSiguiente = texturaSiguiente.width*1.5f;

            escalaY = 1.0f;
            posPergamino = new Rect(escalaPergaminoAnchoP, 0, escalaH*(an), alto);

            r1 =  new Rect(ancho - (an - ((escalaH - 1) * (anchoPoder))), 0 + (altoPoder*90/120), escalaY*escalaH*(anchoPoder), escalaY*escalaH*(altoPoder));
            r2 =  new Rect(ancho - (an - ((escalaH - 1) * (anchoPoder))), (alto/3) + (altoPoder*40/120), escalaY*escalaH*(anchoPoder), escalaY*escalaH*(altoPoder));
            r3 =  new Rect(ancho - (an - ((escalaH - 1) * (anchoPoder))), (alto*2/3) - (altoPoder*10/120), escalaY*escalaH*(anchoPoder), escalaY*escalaH*(altoPoder));
            
            Debug.Log("-- > 800 ---- alto=" + alto + " altoPoder= " + (altoPoder) + "------" + (r));



        }

     
          // Must run after ancho and alto are set, because the icon layout it builds is derived
          // from them.
          BuscarElementos();
    
    }
    
   /// <summary>
   /// Lays out the three collectible icons in a row and counts the level's keys, fans and crates by
   /// tag. For example, with ancho 1024 each icon is 64 px; for alto 768 the row starts at (160,
   /// 24), so the icons sit at x 160, 224 and 288. The empty GameObject created here only stores
   /// the row origin in its transform.
   /// </summary>
   public void BuscarElementos()
    {
        refIconoLlave = new GameObject();
        tamIcono = ancho/16;

        refIconoLlave.transform.position = new Vector3(ancho/8, refIconoLlave.transform.position.y, refIconoLlave.transform.position.z);
        refIconoLlave.transform.position = new Vector3(refIconoLlave.transform.position.x, alto/64, refIconoLlave.transform.position.z);
   
   
         // Exactly 768 or 640 px tall moves the row right by ancho/32 and down to alto/32. Every
         // other height keeps the ancho/8, alto/64 origin.
         if(alto==768 || alto==640) //resolución normal??
         {
            refIconoLlave.transform.position = new Vector3(ancho/8 +ancho/32, refIconoLlave.transform.position.y, refIconoLlave.transform.position.z);
            refIconoLlave.transform.position = new Vector3(refIconoLlave.transform.position.x, alto/32, refIconoLlave.transform.position.z);
         }


        rectIconoLlave = new Rect(refIconoLlave.transform.position.x, refIconoLlave.transform.position.y,tamIcono, tamIcono);
        rectIconoAbanico = new Rect(refIconoLlave.transform.position.x+tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);
        rectIconoCaja = new Rect(refIconoLlave.transform.position.x+2*tamIcono, refIconoLlave.transform.position.y, tamIcono, tamIcono);

        

                
        // resetear las variables
        llavesNivel = 0;
        abanicosNivel = 0;
        cajasNivel = 0;

        // Buscamos los objetos por su Tag
        todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
        todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
        todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");

        llavesNivel = (todasLasLlaves.Length);
        abanicosNivel = (todasLasAbanicos.Length);
        cajasNivel = (todasLasCajas.Length);

    }
    
    /// <summary>
    /// Places the GUI anchor objects off screen so their transform positions can later be tweened
    /// into view. OnGUI reads these positions as pixel coordinates.
    /// </summary>
    public void Start ()
    {
      // The transition image starts one screen width to the left, fully outside the view.
      float posXT = -ancho;
      referenciaTransicion.transform.position = new Vector3(posXT, referenciaTransicion.transform.position.y, referenciaTransicion.transform.position.z);
      referenciaTransicion.transform.position = new Vector3(referenciaTransicion.transform.position.x, 0, referenciaTransicion.transform.position.z);

        // The popup starts one screen height above the view. With a left margin of ancho/16 and a
        // width of 14/16, it is centered horizontally once it slides down.
        float positionXMsg = ancho/16;
        referenciaMensajeEmergente.transform.position = new Vector3(positionXMsg, referenciaMensajeEmergente.transform.position.y, referenciaMensajeEmergente.transform.position.z);
        float posYMsg = -alto;
        referenciaMensajeEmergente.transform.position = new Vector3(referenciaMensajeEmergente.transform.position.x, posYMsg, referenciaMensajeEmergente.transform.position.z);       

        finalEmergente = (alto/16);
        tamEmergenteX = (ancho*14/16);
        tamEmergenteY = (alto*14/16);

        // Stars start just below the screen. Their x positions are 45/128, 70/128 and 95/128 of
        // the popup width, measured from the popup's left edge.
        referenciaEstrellaTiempo.transform.position = new Vector3(referenciaMensajeEmergente.transform.position.x + (tamEmergenteX)*45/128, referenciaEstrellaTiempo.transform.position.y, referenciaEstrellaTiempo.transform.position.z);
        referenciaEstrellaTiempo.transform.position = new Vector3(referenciaEstrellaTiempo.transform.position.x, alto, referenciaEstrellaTiempo.transform.position.z);

        // Target y for the star tweens in fEmergente, a little past half the screen height.
        finalEstrellas = (alto*70/128);

        referenciaEstrellaAbanico.transform.position = new Vector3(referenciaMensajeEmergente.transform.position.x + (tamEmergenteX)*70/128, referenciaEstrellaAbanico.transform.position.y, referenciaEstrellaAbanico.transform.position.z);
        referenciaEstrellaAbanico.transform.position = new Vector3(referenciaEstrellaAbanico.transform.position.x, alto, referenciaEstrellaAbanico.transform.position.z);

        referenciaEstrellaCajas.transform.position = new Vector3(referenciaMensajeEmergente.transform.position.x + (tamEmergenteX)*95/128, referenciaEstrellaCajas.transform.position.y, referenciaEstrellaCajas.transform.position.z);
        referenciaEstrellaCajas.transform.position = new Vector3(referenciaEstrellaCajas.transform.position.x, alto, referenciaEstrellaCajas.transform.position.z);

    }
        
    /// <summary>
    /// Dispatches by the tag of the touched object. Every check is a separate if, so several can
    /// run for one contact.
    /// </summary>
    public void OnTriggerEnter (Collider hit)
    {
        // Entering a dialogue zone hides the collectible icon row until OnTriggerExit shows it
        // again.
        if(hit.gameObject.tag == "dialogo")
        {
           controlDialogo = false;
        }

    	  if(hit.gameObject.tag == "Plataforma")
        {
            gameObject.transform.parent = hit.gameObject.transform;
            gameObject.transform.parent = camara.transform;
            Debug.Log("Parentado");
        }

        if(hit.gameObject.tag == "Plataforma")
        {
            gameObject.transform.parent = hit.gameObject.transform;
            Debug.Log("Parentado");
        }        

        if(hit.gameObject.tag == "Salida")
        {
            controlDialogo = false;
        }


        if(hit.gameObject.tag == "Gusano")
        {
            Debug.Log("Gusano");
            audio.PlayOneShot(gusano);
            Destroy(hit.gameObject);

        }

        // The cat wipes all three skill slots.
        if(hit.gameObject.tag == "Gato")
        {
            audio.PlayOneShot(gatito);
            BorrarSkill(1);
            BorrarSkill(2);
            BorrarSkill(3);
        }

        // Reaching the exit ends the level only if no object tagged "Llave" is left in the scene.
        // The victory clip then replaces the AudioSource clip and plays once.
        if(hit.gameObject.tag == "Salida")
        {
            llave = GameObject.FindWithTag("Llave");
            if(llave == null)
            {
                fEmergente("fin");
                audio.volume = 0.45f;
                audio.loop = false;
                audio.clip = victoria;
                audio.Play();
            }
        }

        if(hit.gameObject.tag == "Llave")
        {
            Debug.Log("Llave");
            audio.PlayOneShot(llaves);
            Destroy(hit.gameObject);
            // Keeps the icon row in step: the key icon shows full once this count reaches zero.
            llavesNivel--;
        }
        
        if(hit.gameObject.tag == "cajaBad")
        {
          // The sound call is static, so the component fetched into npc is not used by it.
          referenciaSonido = GameObject.FindWithTag("BattleCamera");
          ManagerSonidoBad npc = (ManagerSonidoBad)referenciaSonido.GetComponent("ManagerSonidoBad");

          ManagerSonidoBad.sonarCaja();
	        // A broken-crate prefab replaces the crate half a unit higher, and Objeto then rolls
	        // for a random item.
	        Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
	        audio.PlayOneShot(cajas);
	        Destroy(hit.gameObject);
	        Objeto();

        }

        if(hit.gameObject.tag == "CajaBoss")
        {

            Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
            audio.PlayOneShot(cajas);
            Destroy(hit.gameObject);
            // Boss crates always give a crossbow, through Objeto2.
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
    /// Leaving a platform detaches this object and puts PlayerObject under the camera. Leaving a
    /// dialogue zone shows the icon row again.
    /// </summary>
    public void OnTriggerExit (Collider hit)
    {
        Debug.Log("HA ENTRADO EL TRIGGER EN "+gameObject.name);
        
        if(hit.gameObject.tag == "Plataforma")
        {
           gameObject.transform.parent = null;
           PlayerObject.transform.parent = camara.transform;
           Debug.Log("Desparentado");
        }


        if(hit.gameObject.tag == "dialogo")
        {
           controlDialogo = true;
        }
    }

    /// <summary>
    /// Random.value lies in [0,1], so the roll spans 0 to 100: below 50 gives a knife (about half
    /// the time), 50 to 75 a shield (about a quarter), and the rest nothing. The item goes into the
    /// first empty slot; if all three are full it is lost.
    /// </summary>
    public void Objeto()
    {
        float objeto = Random.value*100;

        if(objeto < 50) //Cuchillo
        {
            skill = "Cuchillo";
            if (slot1Cont == "null")
            {
                slot1Cont = skill; slot1Text = (Texture2D)textCuchillo;
            }
            else if (slot2Cont == "null")
            {
                slot2Cont = skill; slot2Text = (Texture2D)textCuchillo;
            }
            else if (slot3Cont == "null")
            {
                slot3Cont = skill; slot3Text = (Texture2D)textCuchillo;
            }
        }
        else if(objeto >= 50 && objeto < 75) //Escudo
        {
            skill = "Escudo";
            if (slot1Cont == "null")
            {
                slot1Cont = skill; slot1Text = (Texture2D)textEscudo;
            }
            else if (slot2Cont == "null")
            {
                slot2Cont = skill; slot2Text = (Texture2D)textEscudo;
            }
            else if (slot3Cont == "null")
            {
                slot3Cont = skill; slot3Text = (Texture2D)textEscudo;
            }
        }
        else Debug.Log ("Mala Suerte");
    }

    /// <summary>
    /// Puts a crossbow into the first empty slot; with all three full, nothing changes.
    /// </summary>
    public void Objeto2()
    {
            skill = "Ballesta";
            if (slot1Cont == "null")
            {
                slot1Cont = skill; slot1Text = (Texture2D)textBallesta;
            }
            else if (slot2Cont == "null")
            {
                slot2Cont = skill; slot2Text = (Texture2D)textBallesta;
            }
            else if (slot3Cont == "null")
            {
                slot3Cont = skill; slot3Text = (Texture2D)textBallesta;
            }            
    
    }

    /// <summary>
    /// Draws the HUD in layer order: icon row, scroll, slot images, transition, time label, popup,
    /// stars and the next button. Nothing is drawn while desactivarEsto is true.
    /// </summary>
    public void OnGUI()
    {
        if (desactivarEsto == false){
      Batallaboss3 npc;
      npc = (Batallaboss3)GetComponent("Batallaboss3");
        Debug.Log(Batallaboss3.dialogoBatalla);
        
    if(controlDialogo)
		{
			if(llavesNivel > 0)
			{
				// Alpha 0.3 shows items still to collect; full alpha means none are left.
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.3f);
				GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
			}else{
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
				GUI.DrawTexture(rectIconoLlave, texturaIconoLlave);
			}
			
			if(abanicosNivel > 0)
			{
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.3f);
				GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
			}else{
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
				GUI.DrawTexture(rectIconoAbanico, texturaIconoAbanico);
			}
			
			if(cajasNivel > 0)
			{
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.3f);
				GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
			}else{
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
				GUI.DrawTexture(rectIconoCaja, texturaIconoCaja);
			}
			
			// Restores full alpha so the faded state does not carry into the scroll and slots.
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);


		}
        
      
		GUI.skin = aspectoGUI;
		GUI.skin.label.fontSize = fontSizeCrono;
        
      	GUI.DrawTexture(posPergamino, textPergamino);
        if (slot1Text != null) GUI.DrawTexture(r1, slot1Text);
        if (slot2Text != null) GUI.DrawTexture(r2, slot2Text);
        if (slot3Text != null) GUI.DrawTexture(r3, slot3Text);
                // Once the time target is passed and the level is not finished, GUI.color turns
                // red. That tints everything drawn after this line, including the transition, the
                // time label, the popup and the stars.
                if((enTiempo == true) || (fin == true)) GUI.color = Color.white;
        else GUI.color = Color.red;
                
        GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaTransicion); 

         if (mostrarTiempo == true)
         {
            // A button styled as a label, so the time text can be clicked. Only a flag is set
            // here; Update does the counting.
            if(GUI.Button(new Rect(5,5,200,100), informacion, "Label"))
            {
                  Debug.Log ("PULSADO " + numPulsaciones);
            pulsadoTiempo = true;
            }
         }


       // All popup and star rectangles follow their GameObject positions, so the iTween moves in
       // fEmergente animate them. Before fEmergente runs, texturaMensajeEmergente is unset.
       GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x,referenciaMensajeEmergente.transform.position.y,tamEmergenteX,tamEmergenteY), texturaMensajeEmergente, ScaleMode.ScaleToFit);       
       GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x,referenciaEstrellaTiempo.transform.position.y,tamestrella,tamestrella), texturaEstrella, ScaleMode.ScaleToFit);       
       GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x,referenciaEstrellaCajas.transform.position.y,tamestrella,tamestrella), texturaEstrella, ScaleMode.ScaleToFit);       
       GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x,referenciaEstrellaAbanico.transform.position.y,tamestrella,tamestrella), texturaEstrella, ScaleMode.ScaleToFit); 



       // The next button sits at the popup's bottom right. Clicking it removes the object tagged
       // "A2" and stores the earned star flags. It marks the level and its wall as done only if no
       // key remains, raises the "A3" progress, and loads the area scene.
       if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x+tamEmergenteX*14/16,referenciaMensajeEmergente.transform.position.y+tamEmergenteY*12/16,tamSiguiente,tamSiguiente),texturaSiguiente))
       {
            referenciaNivel = GameObject.FindWithTag("A2");
            Debug.Log("ELIMINAR "+referenciaNivel);
            Destroy(referenciaNivel);

        Debug.Log("GUARDAMOS PARTIDAAAAAA");
        GameObject Llave4 = GameObject.FindWithTag("Llave");
        if(conseguidoTiempo == true)
        {
            PlayerPrefs.SetInt(areaT,1);
        }
        if(conseguidoAbanico == true)
        {
            PlayerPrefs.SetInt(areaA,1);
        }
        if(conseguidoCajas == true)
        {
            PlayerPrefs.SetInt(areaC,1);
        }
        if(Llave4 == null)
        {
            PlayerPrefs.SetInt(nivel,1);
            PlayerPrefs.SetInt(muro,1);
        }
        if(PlayerPrefs.GetInt("A3") <= nivelSuperado)
        {
            PlayerPrefs.SetInt("A3",nivelSuperado);
        }

            switch(area)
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
    /// Static, so it acts on every instance through the shared desactivarEsto flag.
    /// </summary>
    public static void desactivarPergamino()
    {
      desactivarEsto = true;
    }

    public static void activarPergamino()
    {
      desactivarEsto = false;
    }
    
    /// <summary>
    /// Each frame it refreshes the timer text and the time-target flag, handles pause and the Fire2
    /// exit, counts time-label clicks, and fires skills from buttons or touches.
    /// </summary>
    public void Update ()
    {
     
        // Whole seconds since the level loaded. For example, 125 s gives 2 minutes and 5 seconds,
        // written as "2:05" thanks to the zero padding for seconds 0 to 9.
        tiempo = (int)Time.timeSinceLevelLoad;
        tiempoMin = tiempo/60;
        tiempoSeg = tiempo%60;

        if(tiempoSeg <= 9){
            informacion = tiempoMin + ":0" + tiempoSeg;
        }else{
            informacion = tiempoMin + ":" + tiempoSeg;
        }

        // With tiempoObjetivo 3, the player counts as in time until 180 s. fEmergente raises the
        // target to 999 so the flag stays true after a timely finish.
        if(tiempoMin < tiempoObjetivo){
            enTiempo = true;
        }else{
            enTiempo = false;
        }
      	
		Timer += Time.time;
		
		if(Timer == 20){
		    Timer = 0;
		    numPulsaciones = 0;
		}
        
         if (Input.GetKeyDown(KeyCode.Escape)|| Input.GetButtonDown("Start") && bloquearPause == true)
        {	
	        // startPulsado keeps the pause from firing again. Pausing also turns off skill input
	        // and OnGUI drawing, and hands control to the pause component found by tag "Pausa".
	        if(startPulsado == true)
	        {	
                usarPoderes = false;
                pausarA3L6.pauseHabilitado = true;
	        	startPulsado = false;
	        	Debug.Log("pauso el juego");
	            referenciaPausar = GameObject.FindWithTag("Pausa");
	            objetoPausaA3L6.pulsado = true;
	                        
	            pausarA3L6 pause = (pausarA3L6)referenciaPausar.GetComponent("pausarA3L6");
	            pause.enabled = true;
	            pausarA3L6.pausando();
	            objetoPausaA3L6.mostrar = false;
	            	desactivarEsto = true;
	    	}
        }


        // Same save-and-load sequence as the popup's next button, but reached through Fire2 while
        // habilitarBotonFire1 is true. If usarPoderes is also true, the same press reaches the
        // slot 3 handler below.
        if(Input.GetButtonDown("Fire2") && habilitarBotonFire1 == true)
        {
            referenciaNivel = GameObject.FindWithTag("A2");
            Debug.Log("ELIMINAR "+referenciaNivel);
            Destroy(referenciaNivel);

        Debug.Log("GUARDAMOS PARTIDAAAAAA");
        GameObject Llave4 = GameObject.FindWithTag("Llave");
        if(conseguidoTiempo == true)
        {
            PlayerPrefs.SetInt(areaT,1);
        }
        if(conseguidoAbanico == true)
        {
            PlayerPrefs.SetInt(areaA,1);
        }
        if(conseguidoCajas == true)
        {
            PlayerPrefs.SetInt(areaC,1);
        }
        if(Llave4 == null)
        {
            PlayerPrefs.SetInt(nivel,1);
            PlayerPrefs.SetInt(muro,1);
        }
        if(PlayerPrefs.GetInt("A3") <= nivelSuperado)
        {
            PlayerPrefs.SetInt("A3",nivelSuperado);
        }
            switch(area)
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

		if(pulsadoTiempo){
		    pulsadoTiempo = false;
		    numPulsaciones += 1;
		}
		
		// The texture is set on each frame the count equals 10; later clicks leave it as it is.
		if(numPulsaciones == 10){
		    Arriba.renderer.material.SetTexture("_MainTex", GalreroNegro);
		}

        if (usarPoderes == true)
        {
            if (Input.GetButtonDown("Fire3") || Input.GetButtonDown("Jump") || Input.GetButtonDown("Fire2"))
            {
                pausarA3L6.espero = true;
            }

            // Each button fires the matching slot and then empties it. An empty slot's "null"
            // matches no case in UsarSkill, so pressing it does nothing.
            if (Input.GetButtonDown("Fire3")) {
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
                foreach (Touch touch in Input.touches)
                {
                    Vector2 pos = touch.position;
                    // Touch positions start at the bottom left while GUI rectangles start at the
                    // top left, so y is flipped before the hit test. A held touch is tested each
                    // frame, but the slot is emptied on the first hit, so later frames find
                    // nothing to fire.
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
    /// Maps a slot string to its action. Strings that match no case, including "null", do nothing.
    /// </summary>
    public void UsarSkill(string i)
    {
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

    /// <summary>
    /// Clears the "Arsenal" flag only when all three arsenal counts stored in PlayerPrefs are zero.
    /// </summary>
    public void ComprobarArsenal()
    {
        if(PlayerPrefs.GetInt("ArsenalBallesta",0)==0 && PlayerPrefs.GetInt("ArsenalCuchillo",0)==0 && PlayerPrefs.GetInt("ArsenalBomba",0)==0)
        {
            PlayerPrefs.SetInt("Arsenal",0);
        }
    }

    /// <summary>
    /// Arsenal items spend one stored count and free one "huecos" place before firing, so the
    /// stored inventory shrinks with each use.
    /// </summary>
    public void UsarArsenalBallesta()
    {
        PlayerPrefs.SetInt("ArsenalBallesta",(PlayerPrefs.GetInt("ArsenalBallesta") - 1));
        PlayerPrefs.SetInt("huecos",(PlayerPrefs.GetInt("huecos") + 1));
        Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
        ComprobarArsenal();
        audio.PlayOneShot(sonido_ballesta);    
        Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
    }

    public void UsarArsenalCuchillo()
    {
        PlayerPrefs.SetInt("ArsenalCuchillo",(PlayerPrefs.GetInt("ArsenalCuchillo") - 1));
        PlayerPrefs.SetInt("huecos",(PlayerPrefs.GetInt("huecos") + 1));
        Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
        ComprobarArsenal();
        audio.PlayOneShot(espada);
        Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y-1.8f, transform.position.z), transform.rotation);
    }

    public void UsarArsenalBomba()
    {
        PlayerPrefs.SetInt("ArsenalBomba",(PlayerPrefs.GetInt("ArsenalBomba") - 1));
        PlayerPrefs.SetInt("huecos",(PlayerPrefs.GetInt("huecos") + 1));
        Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
        ComprobarArsenal();
        audio.PlayOneShot(bomba); 
        Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
    }

    /// <summary>
    /// Lowers the stored shield count that Awake uses to refill slots, so a used shield is not
    /// loaded again.
    /// </summary>
    public void Usar3Escudo()
    {
        PlayerPrefs.SetInt("3Escudos",(PlayerPrefs.GetInt("3Escudos") - 1));
        PlayerPrefs.SetInt("huecos",(PlayerPrefs.GetInt("huecos") + 1));
        audio.PlayOneShot(sonido_escudo);
        Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Debug.Log("3Escudos " + PlayerPrefs.GetInt("3Escudos"));
        Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
    }

    public void UsarEscudo5()
    {
        PlayerPrefs.SetInt("Escudo5M",(PlayerPrefs.GetInt("Escudo5M") - 1));
        PlayerPrefs.SetInt("huecos",(PlayerPrefs.GetInt("huecos") + 1));
        audio.PlayOneShot(sonido_escudo);
        // Loads the prefab by name from a Resources folder each time it is used.
        Instantiate((Transform)Resources.Load("escudo5M", typeof(Transform)), new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        Debug.Log("Escudo5M " + PlayerPrefs.GetInt("Escudo5M"));
        Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
    }

    /// <summary>
    /// Changes only the stored counts; no effect is spawned and no sound is played.
    /// </summary>
    public void UsarInvisible5()
    {
        PlayerPrefs.SetInt("Invisible5M",(PlayerPrefs.GetInt("Invisible5M") - 1));
        PlayerPrefs.SetInt("huecos",(PlayerPrefs.GetInt("huecos") + 1));
        Debug.Log("Invisible5M " + PlayerPrefs.GetInt("Invisible5M"));
        Debug.Log("huecos " + PlayerPrefs.GetInt("huecos"));
    }

    public void UsarBallesta()
    {
        audio.PlayOneShot(sonido_ballesta);    
        Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
    }

    public void UsarCuchillo()
    {
        audio.PlayOneShot(espada);
        // The knife spawns 1.8 units below the player.
        Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y-1.8f, transform.position.z), transform.rotation);
    }

    public void UsarInvisible()
    {
        audio.PlayOneShot(invisivilidad);
	    // Invisibility only activates galreroInvisible. Nothing in this class turns it off.
	    galreroInvisible.SetActive(true);
    }

    public void UsarBomba()
    {
        audio.PlayOneShot(bomba);
        // The bomb action spawns the pergamino prefab.
        Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
    }

    public void UsarEscudo()
    {
        audio.PlayOneShot(sonido_escudo);
        Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
    }

    /// <summary>
    /// Empties slot 1, 2 or 3 by putting back the "null" marker and a null image. Any other number
    /// is ignored.
    /// </summary>
    public void BorrarSkill (int i){
        switch (i)
        {
            case 1:
                slot1Cont = "null";
                slot1Text = null;
                break;

            case 2:
                slot2Cont = "null";
                slot2Text = null;
                break;

            case 3:
                slot3Cont = "null";
                slot3Text = null;
                break;
        }
    }

    /// <summary>
    /// For "fin", this marks the level finished, shows the success image, removes the HUD textures
    /// and all slot items, and awards stars. Every call then slides the popup into view and turns
    /// skill input off.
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
                
                // Each star is earned on its own test: finishing in time, then no fan left, then
                // no crate left. The 1, 1.5 and 2 second delays make them drop one after another.
                if(enTiempo == true)
                {
                    // Keeps the timer from turning red after a finish that earned the time star.
                    tiempoObjetivo = 999;
                    iTween.MoveTo(referenciaEstrellaTiempo,iTween.Hash("y",finalEstrellas,"delay",1,"speed",3000));
                    conseguidoTiempo = true;
                }
                
                GameObject noAbanico = GameObject.FindWithTag("Abanico");
                if(noAbanico == null)
                {
                    iTween.MoveTo(referenciaEstrellaAbanico,iTween.Hash("y",finalEstrellas,"delay",1.5f,"speed",3000));
                    conseguidoAbanico = true;
                }
                
                GameObject noCajas = GameObject.FindWithTag("Caja");
                if(noCajas == null)
                {
                    iTween.MoveTo(referenciaEstrellaCajas,iTween.Hash("y",finalEstrellas,"delay",2,"speed",3000));
                    conseguidoCajas = true;
                }

                break;
        }
        
             
        iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",finalEmergente,"delay", 0.1f,"speed",3000));
        
        usarPoderes = false;
    }
}
