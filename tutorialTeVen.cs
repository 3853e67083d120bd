/*
 * Runs a dialogue panel that holds the player and a tutorial camera while localized lines are
 * read, then enables the VigilanteA0 watch. Awake and Start compute screen-relative sizes and hide
 * both GUI anchors above the screen. OnTriggerEnter stops the player, detaches the camera and
 * starts its move toward the player. Update handles Fire2 and OnGUI handles the drawn next button;
 * both advance i or run identical close steps. Static flags link it to other scripts:
 * ventanaTutorial asks for the panel, and closing sets refMuerteA0.control plus
 * VigilanteA0.vigilanteMeVe and unaVez.
 */
using UnityEngine;
using System.Collections;

public class tutorialTeVen : MonoBehaviour 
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
	/// Current line index into textos. It is reset to 0 on every close.
	/// </summary>
	private int i;
	private int tamFontInfo;
	private Porcentaje ocultarPor;
	
	private GameObject personaje;
	
	private bool LerpIda;
	/// <summary>
	/// While false, Update skips the camera lerps and the show request.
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
	/// Start clears this, and OnTriggerEnter requires it to be true.
	/// </summary>
	bool entrado = true;
	
	refMuerteA0 teVieron;
	VigilanteA0 enemigo;
	public GameObject muerte;
	public GameObject camaraJuego;
	public GameObject camTutorial;
	public int secuenciaACargar;
	public int secuenciaAGuardar;
	public AudioClip sonidoAvanzar;
	public AudioClip sonidoFinal;
	
	/// <summary>
	/// Static request to open the panel, honoured only when activo and aparece are both true and
	/// then cleared.
	/// </summary>
	public static bool ventanaTutorial;
	private bool aparece = true; //El tutorial puede salir en pantalla
	private string mensaje;
	/// <summary>
	/// Static switch that lets Fire2 page the dialogue.
	/// </summary>
	public static bool botonDialogo;
	public GUISkin aspecto2;
	
	public virtual void Awake ()
	{
		// Any language other than "Spanish" uses English.
		if(ManagerIdioma.idioma != "Spanish") 
		{
			//Idioma Ingles
			textos = textosIngles;
			// After the swap, textos and textosIngles are one array, so the write to textos[0] on
			// close also changes textosIngles. mensaje holds the first line for restoring it.
			mensaje = textosIngles[0];
		}
		else
			mensaje = textos[0];
		
		ventanaTutorial = false;
		
		teVieron = (refMuerteA0)GetComponent("refMuerteA0");
		enemigo = (VigilanteA0)GetComponent("VigilanteA0");
		
		ocultarPausa = (objetoPausaA0)GetComponent("objetoPausaA0"); 
		
		ancho = Screen.width;
		alto = Screen.height;
		
		// The message anchor is placed at x = ancho/16 and y = -alto (just above the screen), then
		// later tweened to finalEmergente = alto/16.
		Vector3 posEmergente = referenciaMensajeEmergente.transform.position;
		posEmergente.x = ancho/16;
		referenciaMensajeEmergente.transform.position = posEmergente;
		posEmergente = referenciaMensajeEmergente.transform.position;
		posEmergente.y = -alto;
		referenciaMensajeEmergente.transform.position = posEmergente;
		finalEmergente = alto/16;
		tamEmergenteX = (ancho*14)/16;
		tamEmergenteY = (alto*14)/16;
		salirFondo = -tamFondoy; 
		rectangulo = new GameObject();
		Vector3 posRectangulo = rectangulo.transform.position;
		posRectangulo.y = 9;
		rectangulo.transform.position = posRectangulo;
		escala = 0.5f;
		

		
		// Panel and texture area are 14/16 of each screen dimension; at 1920x1080 that is
		// 1680x945.
		tamEmergenteX = (ancho*14)/16;
		tamEmergenteY = (alto*14)/16;
		tamx = (ancho*14)/16;
		tamy = (alto*14)/16;
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;
		tamSiguiente = texturaSiguiente.width;
		prop = 0.8f;
		
		// prop and the next-button size share the same height bands: under 584 px, over 800 px, or
		// between. At 600 px high the button keeps its texture width.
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
		
		// The width checks run in order, so the 960/1024 override wins; 2048 wide yields 80.
		tamFontInfo = 64;
		if(ancho < 900)
			tamFontInfo = 42;
		if(ancho > 1500)
			tamFontInfo = 80;
		if((ancho == 960 || ancho == 1024))
			tamFontInfo = 42;
		// The background exit height is twice the texture height, so a 256 px texture tweens out
		// to y = -512.
		tamFondoy = texturaMuerte.height*2;
		salirFondo = -tamFondoy; 
			
		salirRetry = -tamRetryY; 
		salirHome = -tamHomey; 
		Vector3 posMuerte = referenciaMuerte.transform.position;
		posMuerte.x = ancho/16;
		referenciaMuerte.transform.position = posMuerte;
		posMuerte = referenciaMuerte.transform.position;
		// -alto*16/16 equals -alto, putting the background anchor off-screen above the top edge.
		posMuerte.y = -alto*16/16;
		referenciaMuerte.transform.position = posMuerte;
		finalRefMuerte = alto/16;
		rectFailed = new Rect(ancho*14/16, alto/16, tamx, tamy);
		
		entrado = false;
		
		// The tutorial camera is active from the start, before any trigger.
		camaraJuego.active = false;
		camTutorial.active = true;
		
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// Fire2 advances one line per press. Pressing it on the last line closes the dialogue,
		// duplicating the next-button branch in OnGUI.
		if (Input.GetButtonDown("Fire2") && botonDialogo)
		{
			if(i<textos.Length-1)
			{
				audio.PlayOneShot(sonidoAvanzar);
				i++;
			}
			else
			{
				botonDialogo = false;
				// These flags differ from the trap variant of this component; they are set only on
				// close.
				refMuerteA0.control = true;
				VigilanteA0.vigilanteMeVe = true;
				VigilanteA0.unaVez = true;
				
				aparece = true;

				activo = true;
				// One second after closing, esperarTiempo enables muerte.
				StartCoroutine(esperarTiempo());
				i=0;
				ManagerSonidoA0 comenzarSonido = (ManagerSonidoA0)GetComponent("ManagerSonidoA0");
				ManagerSonidoA0.reproducir();
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				camTutorial.active = false;
				camaraJuego.active = true;
				textos[i] = "";
				PersonajeA0.activarPergamino();
				PersonajeA0.controlDialogo = true;
				objetoPausaA0.mostrar = true;
				// The exit tweens start 0.09 s and 0.1 s later. The camera then switches to the
				// return lerp from endPoint back to startPoint.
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
				// After duracionVuelta seconds the camera reattaches to the player and the return
				// stops.
				if((Time.time-toIn)/duracionVuelta >= 1)
				{
					camTutorial.transform.parent = personaje.transform;
					LerpVuelta = false;
				}
			}
			
			
			// Opening the panel clears activo, which freezes the camera lerps, and clears aparece
			// so the request is taken once until the next close.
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
				
				// Stops the animation on the object named "Arriba", found by name on each call.
				GameObject.Find("Arriba").animation.Stop();
				
				// Both anchors tween to y = alto/16; the background uses an overshooting ease.
				iTween.MoveTo (referenciaMuerte, iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay",.030f,"speed",2000));
				iTween.MoveTo (referenciaMensajeEmergente, iTween.Hash("y",finalEmergente,"delay",0.100f,"speed",3000));
			}	
		}
	}
	
	public virtual IEnumerator OnTriggerEnter (Collider hit)
	{
		// Only Player-tagged colliders count, and entrado is cleared so later contacts do nothing.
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
			
			// Unparenting frees the camera for the world-space lerp. The return lerp reparents it
			// to the player.
			camTutorial.transform.parent = null;
			
			posCam = camTutorial.transform.position;
			
			startPoint = camTutorial.transform.position;
			// The camera target is the player position offset by (-2, +2, -4); a player at (0, 1,
			// 5) gives (-2, 3, 1).
			endPoint = new Vector3(personaje.transform.position.x-2, personaje.transform.position.y+2, personaje.transform.position.z-4);
			
			startTime = Time.time;

			LerpIda = true;
			
			//Corutina
			yield return new WaitForSeconds(3.5f);
		}
	}

	public virtual void  OnGUI ()
	{
			
		// Sets the shared aspecto2 label font size every GUI call, from the width chosen in Start.
		aspecto2.label.fontSize = tamFontInfo;
		
		GUI.skin = aspecto2;
				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				// Drawn every frame even when hidden; the tweened anchor positions decide whether
				// it is visible. The label starts ancho × 9/32 right of the panel.
				GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x,referenciaMuerte.transform.position.y,tamx, tamy), texturaMuerte, ScaleMode.StretchToFill);
				GUI.Label (new Rect (referenciaMuerte.transform.position.x + ancho/4 + ancho/32, referenciaMuerte.transform.position.y, tamx, tamy), textos[i]);
				
				ManagerSonidoA0 comenzarSonido;

				// At 1280x720 the button sits 980 px right of and 472.5 px below the message
				// anchor.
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
						refMuerteA0.control = true;
						VigilanteA0.vigilanteMeVe = true;
						VigilanteA0.unaVez = true;
						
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
				// Switches back to aspecto with centered labels after the dialogue GUI.
				GUI.skin = aspecto;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			
	}

	public virtual IEnumerator esperarTiempo ()
	{
		yield return new WaitForSeconds(1);
		 muerte.active = true;
	}
}
