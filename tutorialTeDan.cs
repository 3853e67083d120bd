/*
 * Runs a dialogue panel that pages through localized lines before the VigilanteA0-free TrampaA0
 * flags are set, moving a tutorial camera toward the player while it is open. Awake and Start size
 * the panel from the screen and park its anchors off-screen. OnTriggerEnter freezes the player and
 * starts the camera approach. Update (Fire2) and OnGUI (next button) share one paging and closing
 * path. Other scripts talk to it through static flags: ventanaTutorial requests the panel, and
 * closing sets refMuerteA0.control2 and TrampaA0.teDispara and calls the PlayerScript, PersonajeA0
 * and ManagerSonidoA0 hooks.
 */
using UnityEngine;
using System.Collections;

public class tutorialTeDan : MonoBehaviour 
{
	private bool comenzarTutorial;
	private GameObject rectangulo;
	private float escala;
	private float salirFondo;
	private float salirRetry;
	private float salirHome;
	private float tamFondoy;
	private float tamRetryY;
	private float tamHomey;
	private GameObject referencia;
	public Texture texturaMuerte;
	public GUISkin aspecto;
	private float prop;
	
	private float ancho;
	private float alto;
	private float tamEmergenteX;
	private float tamEmergenteY;
	private float finalEmergente;
	private Rect rectFailed;
	private Rect rectRetry;
	private Rect rectMainMenu;
	private float tamx;
	private float tamy;
	private float anchoMuerte;
	private float altoMuerte;
	
	public GameObject referenciaMuerte;
	public GameObject referenciaMensajeEmergente;
	private float finalRefMuerte;
	private float finalRefMainMenu;
	private float finalRefRetry;
	
	public string[]textos; 
	public string[]textosIngles;
	public Texture texturaSiguiente;
	
	private float tamSiguiente;
	/// <summary>
	/// Index of the line of textos that OnGUI draws. Both paging paths advance it, and closing
	/// resets it to 0.
	/// </summary>
	private int i;
	private int tamFontInfo;
	private Porcentaje ocultarPor;
	
	private GameObject personaje;
	
	private bool LerpIda;
	/// <summary>
	/// Gates both camera lerps and the show check in Update. It stays false while the panel is
	/// open.
	/// </summary>
	private bool activo = true;
	private bool LerpVuelta;
	private Vector3 endPoint;
	private Vector3 startPoint;
	public float duracionIda = 1.0f;
	public float duracionVuelta = 1.0f;
	public int tiempoIda = 1;
	public int tiempoVuelta = 3;
	private float startTime;
	private float toIn;
	private Vector3 posCam;
	private PersonajeA0 desactivo;
	
	private objetoPausaA0 ocultarPausa; 
	
	/// <summary>
	/// OnTriggerEnter acts only while this is true, and clears it on entry.
	/// </summary>
	bool entrado = true;
	
	refMuerteA0 teVieron;
	TrampaA0 enemigo;
	public GameObject muerte;
	public GameObject camaraJuego;
	public GameObject camTutorial;
	public int secuenciaACargar;
	public int secuenciaAGuardar;
	public AudioClip sonidoAvanzar;
	public AudioClip sonidoFinal;
	
	/// <summary>
	/// Set from outside to request the panel. Update consumes it only while activo and aparece are
	/// true, then resets it to false.
	/// </summary>
	public static bool ventanaTutorial;
	private bool aparece = true; //El tutorial puede salir en pantalla
	private string mensaje;
	/// <summary>
	/// True while Fire2 may page the dialogue. It is set on trigger entry and cleared on close.
	/// </summary>
	public static bool botonDialogo;
	public GUISkin aspecto2;
	
	public virtual void Awake ()
	{

		if(ManagerIdioma.idioma != "Spanish") 
		{
			//Idioma Ingles
			textos = textosIngles;
			// textos now refers to the same array as textosIngles, so later writes to textos[0]
			// change both. mensaje keeps the first line so the show branch can restore it.
			mensaje = textosIngles[0];
		}
		else
			mensaje = textos[0];
		
		ventanaTutorial = false;
		
		teVieron = (refMuerteA0)GetComponent("refMuerteA0");
		enemigo = (TrampaA0)GetComponent("TrampaA0");
		
		ocultarPausa = (objetoPausaA0)GetComponent("objetoPausaA0"); 
		
		ancho = Screen.width;
		alto = Screen.height;
		
		// The message anchor starts one screen height above the top (y = -alto) and later tweens
		// to alto/16. On a 1280x720 screen that is from -720 to 45.
		Vector3 posEmergente = referenciaMensajeEmergente.transform.position;
		posEmergente.x = ancho/16;
		referenciaMensajeEmergente.transform.position = posEmergente;
		posEmergente = referenciaMensajeEmergente.transform.position;
		posEmergente.y = -alto;
		referenciaMensajeEmergente.transform.position = posEmergente;
		finalEmergente = alto/16;
		// Panel size is 14/16 of the screen and x sits at 1/16, leaving a 1/16 margin on each
		// side; on 1280x720 the panel is 1120x630.
		tamEmergenteX = (ancho*14)/16;
		tamEmergenteY = (alto*14)/16;
		salirFondo = -tamFondoy; 
		rectangulo = new GameObject();
		Vector3 posRectangulo = rectangulo.transform.position;
		posRectangulo.y = 9;
		rectangulo.transform.position = posRectangulo;
		escala = 0.5f;
		

		
		tamEmergenteX = (ancho*14)/16;
		tamEmergenteY = (alto*14)/16;
		tamx = (ancho*14)/16;
		tamy = (alto*14)/16;
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;
		tamSiguiente = texturaSiguiente.width;
		prop = 0.8f;
		
		// Screen height falls into three bands. Below 584 px the next button is 0.75 of its
		// texture width, above 800 px it is 1.5, and otherwise it is native size. prop follows the
		// same bands.
		if(alto < 584)
			prop = 0.4f;
		
		if(alto > 800)
			prop = 1;
		
		//Tamaño del boton siguiente
		if(alto < 584)
			tamSiguiente = texturaSiguiente.width*0.75f;
		if(alto > 800)
			tamSiguiente = texturaSiguiente.width*1.5f;
		
		
	}
	
	public virtual void Start ()
	{
		ocultarPor = (Porcentaje)GetComponent("Porcentaje");
		
		personaje = GameObject.FindWithTag("Player");
		
		// Font size depends on width: 42 below 900, 80 above 1500, 64 otherwise. Widths 960 and
		// 1024 are forced to 42 because that check runs last; for example, 1280 gives 64.
		tamFontInfo = 64;
		if(ancho < 900)
			tamFontInfo = 42;
		if(ancho > 1500)
			tamFontInfo = 80;
		if((ancho == 960 || ancho == 1024))
			tamFontInfo = 42;
		// salirFondo is set again here because tamFondoy is only known now. The close tween sends
		// the background to y = -2 × texture height.
		tamFondoy = texturaMuerte.height*2;
		salirFondo = -tamFondoy; 
			
		salirRetry = -tamRetryY; 
		salirHome = -tamHomey; 
		Vector3 posMuerte = referenciaMuerte.transform.position;
		posMuerte.x = ancho/16;
		referenciaMuerte.transform.position = posMuerte;
		posMuerte = referenciaMuerte.transform.position;
		// Parks the background anchor one screen height above the top, like the message anchor.
		posMuerte.y = -alto*16/16;
		referenciaMuerte.transform.position = posMuerte;
		finalRefMuerte = alto/16;
		rectFailed = new Rect(ancho*14/16, alto/16, tamx, tamy);
		
		entrado = false;
		
		camaraJuego.active = false;
		camTutorial.active = true;
		
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// On the last line the dialogue closes with the same steps as the next button in OnGUI, so
		// any change here belongs in both paths.
		if (Input.GetButtonDown("Fire2") && botonDialogo )
		{
			if(i<textos.Length-1)
			{
				audio.PlayOneShot(sonidoAvanzar);
				i++;
			}
			else
			{
				botonDialogo = false;
				// These static flags are set only when the dialogue closes.
				refMuerteA0.control2 = true;
				TrampaA0.teDispara = true;
				
				aparece = true;
	
				activo = true;
				// esperarTiempo switches the muerte object on one second after closing.
				StartCoroutine(esperarTiempo());
				i=0;
				ManagerSonidoA0 comenzarSonido = (ManagerSonidoA0)GetComponent("ManagerSonidoA0");
				ManagerSonidoA0.reproducir();
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				camTutorial.active = false;
				camaraJuego.active = true;
				// i is already 0, so this blanks the first line, which OnGUI keeps drawing while
				// the panel slides away. The show branch restores it from mensaje.
				textos[i] = "";
				PersonajeA0.activarPergamino();
				PersonajeA0.controlDialogo = true;
				objetoPausaA0.mostrar = true;
				// The background exits to salirFondo with a back-ease, and the message returns to
				// -alto. The camera then swaps from the outbound lerp to the return lerp, timed
				// from toIn.
				iTween.MoveTo (referenciaMuerte, iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.090f,"speed",2000));
					iTween.MoveTo (referenciaMensajeEmergente, iTween.Hash("y",-alto,"delay",0.100f,"speed",3000));	
				LerpIda = false;
					toIn = Time.time;
				LerpVuelta = true;
			}
		}
		if (activo)
		{
			if(LerpIda)
				camTutorial.gameObject.transform.position = Vector3.Lerp(startPoint,endPoint,Mathf.SmoothStep(0,1,(Time.time-startTime)/duracionIda));
			if(LerpVuelta)
			{
				camTutorial.gameObject.transform.position = Vector3.Lerp(endPoint,startPoint,Mathf.SmoothStep(0,1,(Time.time-toIn)/duracionVuelta));
				// Once the return finishes the camera is reparented to the player so it follows
				// again, and the return stops.
				if((Time.time-toIn)/duracionVuelta >= 1)
				{
					camTutorial.transform.parent = personaje.transform;
					LerpVuelta = false;
				}
			}
			
			
			// Clearing activo here also pauses both camera lerps until the dialogue closes.
			if(ventanaTutorial && aparece)
			{
				activo = false;
				Debug.Log("Tutorial");
				aparece = false;
				ventanaTutorial = false;
				textos[0] = mensaje;

				PersonajeA0.desactivarPergamino();
				PersonajeA0.controlDialogo = false;
				objetoPausaA0.mostrar = false;
				
				GameObject.Find("Arriba").animation.Stop();
				
				// Both anchors slide to their on-screen y of alto/16.
				iTween.MoveTo (referenciaMuerte, iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay",.030f,"speed",2000));
				iTween.MoveTo (referenciaMensajeEmergente, iTween.Hash("y",finalEmergente,"delay",0.100f,"speed",3000));
			}	
		}
	}
	
	public virtual IEnumerator OnTriggerEnter (Collider hit)
	{
		if(hit.gameObject.tag == "Player" && entrado == true)
		{	
			botonDialogo = true;
			
			PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			
			entrado = false;
			
			camaraJuego.active = false;
			camTutorial.active = true;
			
			PersonajeA0.desactivarPergamino();
			PersonajeA0.controlDialogo = false;
			
			objetoPausaA0.mostrar = false;
			
			GameObject.Find("Arriba").animation.Stop();
			
			// Detaching lets the camera move in world space. It is reattached to the player when
			// the return lerp ends.
			camTutorial.transform.parent = null;
			
			posCam = camTutorial.transform.position;
			
			startPoint = camTutorial.transform.position;
			// The target sits 2 units left, 2 up and 4 back from the player; a player at (10, 0,
			// 0) gives (8, 2, -4).
			endPoint = new Vector3(personaje.transform.position.x-2, personaje.transform.position.y+2, personaje.transform.position.z-4);
			
			startTime = Time.time;

			LerpIda = true;
			
			//Corutina
			yield return new WaitForSeconds(3.5f);
		}
	}

	public virtual void  OnGUI ()
	{
			
		// The font size is written into the aspecto2 asset itself on every GUI pass.
		aspecto2.label.fontSize = tamFontInfo;
		
		GUI.skin = aspecto2;
				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				// Panel and text use the anchor transforms' x and y as GUI pixels, so the iTween
				// motions move the GUI. The text starts ancho/4 + ancho/32 right of the panel
				// edge, which is 360 px on a 1280-wide screen.
				GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x,referenciaMuerte.transform.position.y,tamx, tamy), texturaMuerte, ScaleMode.StretchToFill);
				GUI.Label (new Rect (referenciaMuerte.transform.position.x + ancho/4 + ancho/32, referenciaMuerte.transform.position.y, tamx, tamy), textos[i]);
				
				ManagerSonidoA0 comenzarSonido;

				// The next button sits at 14/16 of panel width and 12/16 of panel height from the
				// message anchor. The "label" style draws only the texture.
				if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX*14/16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY*12/16, tamSiguiente, tamSiguiente), texturaSiguiente, "label"))
				{
					if(i<textos.Length-1)
					{
						audio.PlayOneShot(sonidoAvanzar);
						i++;
					}
					else
					{
						botonDialogo = false;
						refMuerteA0.control2 = true;
						TrampaA0.teDispara = true;
						
						aparece = true;

		
						activo = true;
						StartCoroutine(esperarTiempo());
						i=0;
						comenzarSonido = (ManagerSonidoA0)GetComponent("ManagerSonidoA0");
						ManagerSonidoA0.reproducir();
						PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
						PlayerScript.activar();
						camTutorial.active = false;
						camaraJuego.active = true;
						GUI.skin.label.alignment = TextAnchor.MiddleCenter;
						textos[i] = "";
						PersonajeA0.activarPergamino();
						PersonajeA0.controlDialogo = true;
						objetoPausaA0.mostrar = true;
						iTween.MoveTo (referenciaMuerte, iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.090f,"speed",2000));
						iTween.MoveTo (referenciaMensajeEmergente, iTween.Hash("y",-alto,"delay",0.100f,"speed",3000));	
						LerpIda = false;
						toIn = Time.time;
						LerpVuelta = true;
					}
				}
				// Leaves aspecto active with centered labels for any later GUI code.
				GUI.skin = aspecto;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			
	}

	public virtual IEnumerator esperarTiempo ()
	{
		yield return new WaitForSeconds(1);
		 muerte.active = true;
	}
}
