/*
 * Shows a drowning tutorial dialog whenever other code raises the static ventanaTutorial flag.
 * Awake picks the Spanish or English lines once and saves the first line in mensaje, and Start
 * switches to the tutorial camera. While activo is true, Update runs the camera glides and, when
 * the flag is up, restores the first line, locks the scroll, dialog and pause controls and slides
 * the panels in. The Fire2 button and the on-screen next button step through the lines. Past the
 * last line they re-enable powers and the player, set flags on refMuerteA0 and AguaA0, slide the
 * panels out, reset i and re-arm the window, and esperarTiempo activates muerte a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tutorialTeAhogas : MonoBehaviour {
	private bool	comenzarTutorial;
	
	private GameObject 	rectangulo;
	
	private float 		escala;
	
	private float 	salirFondo;
	private float 	salirRetry;
	private float 	salirHome;
	private float 	tamFondoy;
	private float 	tamRetryY;
	private float 	tamHomey;
	
	private GameObject 	referencia;
	
	public Texture		texturaMuerte;

	public GUISkin		aspecto;

	private float		prop;
	
	private float		ancho;
	private float		alto;
	
	private float	tamEmergenteX;
	private float 	tamEmergenteY;
	
	private object		finalEmergente;
	
	private Rect rectFailed;	
	private Rect rectRetry; 	
	private Rect rectMainMenu;
	
	private float	tamx;
	private float 	tamy;
	private float 	anchoMuerte;
	private float 	altoMuerte;
	
	
	public GameObject	referenciaMuerte;
	public GameObject	referenciaMensajeEmergente;
	
	private float finalRefMuerte;
	private float finalRefMainMenu;
	private float finalRefRetry;
	
	// Te atrapan
	public string[]		textos;
	public string[]		textosIngles;
	
	
	public Texture		texturaSiguiente;
	private float 		tamSiguiente;
	
	private int 		i;

	
	private int			tamFontInfo;
	
	private Porcentaje	ocultarPor;
	
	private GameObject 	personaje;
	
	private bool		LerpIda = false;
	private bool		activo = true;
	private bool 		LerpVuelta = false;
	private Vector3 	endPoint;
	private Vector3 	startPoint;
	public float 		duracionIda = 1f; 
	public float		duracionVuelta = 1f; 
	public int 			tiempoIda = 1;
	public int 			tiempoVuelta = 3;
	private float 		startTime;
	private float 		toIn;
	
	private Vector3 	posCam;

	
	private PersonajeA0 		desactivo;
	
	private objetoPausaA0		ocultarPausa;
	
	
	private bool		entrado = true;
	
	private refMuerteA0		teVieron;
	private AguaA0			enemigo;
	
	public GameObject	muerte;
	public GameObject	camaraJuego;
	public GameObject	camTutorial;
	
	public int 			secuenciaACargar;
	public int 			secuenciaAGuardar;
	
	public AudioClip	sonidoAvanzar;
	public AudioClip	sonidoFinal;
	
	static public bool	ventanaTutorial;
	
	private bool		aparece = true;
	
	private string		mensaje;
	
	static public bool	botonDialogo;
	
	public GUISkin	aspecto2;
	
	void Awake(){
		//IDIOMA
		//Comprobamos que idioma hay seleccionado para cargar el texto correspondiente
		if(ManagerIdioma.idioma != "Spanish"){
			// Assigning the array makes textos and textosIngles the same array, so later writes
			// through textos also change textosIngles; every other method reads only textos.
			textos = textosIngles;
			// mensaje keeps the first line because the closing step blanks textos[0]; Update
			// copies it back each time the window opens.
			mensaje = textosIngles[0];
		}else
		{
			mensaje = textos[0];
		}
		
		
		// Avisa cuando te ha pillado
		ventanaTutorial = false;
		
		teVieron = (refMuerteA0)GetComponent("refMuerteA0");
		enemigo = (AguaA0)GetComponent("AguaA0");
		ocultarPausa = (objetoPausaA0)GetComponent("objetoPausaA0");
		
		
		// GUI
		ancho = Screen.width;
		alto = Screen.height;
		
		// Parks the message panel at ancho/16 from the left and a full screen height above the top
		// edge; the opening tween drops it to alto/16, e.g. from y -720 to 45 at 1280x720.
		Vector3 posEmergente = referenciaMensajeEmergente.transform.position;
		posEmergente.x = ancho / 16;
		referenciaMensajeEmergente.transform.position = posEmergente;
		posEmergente = referenciaMensajeEmergente.transform.position;
		posEmergente.y = -alto;
		referenciaMensajeEmergente.transform.position = posEmergente;
		
		
		finalEmergente = alto / 16;
		
		// The panel covers 14/16 of each screen dimension, e.g. 1120 by 630 at 1280x720.
		tamEmergenteX = ancho * 14 / 16;
		tamEmergenteY = alto * 14 / 16;
		
		salirFondo = -tamFondoy;
		
		
		rectangulo = new GameObject();
		
		Vector3 posRectangulo = rectangulo.transform.position;
		posRectangulo.y = 9;
		rectangulo.transform.position = posRectangulo;
		
		escala = 0.5f;
		
		
		tamEmergenteX = ancho * 14 / 16;
		tamEmergenteY = alto * 14 / 16;
		
		tamx = ancho * 14 / 16;
		tamy = alto * 14 / 16;
		
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;
		
		tamSiguiente = texturaSiguiente.width;
		prop = 0.8f;
		
		// prop is 0.4 below 584 pixels of height, 1 above 800, and 0.8 otherwise.
		if(alto < 584){
			prop = 0.4f;
		}
		if(alto > 800){
			prop = 1;
		}
		
		
		// The next button's side scales the texture width by 0.75 on short screens and 1.5 on tall
		// ones, e.g. 128 becomes 96 or 192.
		if(alto < 584){
			tamSiguiente = texturaSiguiente.width * 0.75f;
		}
		if(alto > 800){
			tamSiguiente = texturaSiguiente.width * 1.5f;
		}
		
		
		
		
	}
	
	
	
	void Start () {
		
		//	Porcentaje
		ocultarPor = (Porcentaje)GetComponent("Porcentaje");
		
		personaje = GameObject.FindWithTag ("Player");
		
		// Font size by screen width: 42 below 900, 80 above 1500, 64 otherwise; 960 and 1024 are
		// then forced to 42.
		tamFontInfo = 64;	

		if(ancho < 900)
		{
			tamFontInfo = 42;
		}
		
		if(ancho > 1500)
		{
			tamFontInfo = 80;
		}
		
		if(ancho == 960 || ancho == 1024)
		{
			tamFontInfo = 42;
		}
	

		//	GUI
		tamFondoy = texturaMuerte.height*2;
		
		// The background's slide-out target is twice its texture height above the top edge.
		salirFondo = -tamFondoy;
		salirRetry = -tamRetryY;
		salirHome = -tamHomey;
		


		// x at ancho/16 and y one screen height above the top, so the background starts out of
		// view until the opening tween.
		Vector3 posMuerte = referenciaMuerte.transform.position;
		posMuerte.x = ancho / 16;
		referenciaMuerte.transform.position = posMuerte;
		posMuerte = referenciaMuerte.transform.position;
		posMuerte.y = -alto*16 / 16;
		referenciaMuerte.transform.position = posMuerte;
		
		finalRefMuerte = alto / 16;


		rectFailed = new Rect (ancho * 14 / 16, alto / 16, tamx, tamy);

		
		// OnTriggerEnter's branch runs only while entrado is true.
		entrado = false;
		
		
		// Cambiamos de camara
		camaraJuego.active = false;
		camTutorial.active = true;
		
		
	}
	
	/// <summary>
	/// The Fire2 branch here and the next button in OnGUI run the same advance-or-close steps; keep
	/// them in step when changing either.
	/// </summary>
	void Update(){
		
		if(Input.GetButtonDown("Fire2") && botonDialogo)
		{
			// Advances while another line remains; with two lines, the first press moves i to 1
			// and the second closes the dialog.
			if(i < textos.Length - 1){
				this.audio.PlayOneShot(sonidoAvanzar);
				i++;
			}
			else{
				// Turns powers back on; OnTriggerEnter is where they are switched off.
				PersonajeA0.usarPoderes = true;
				
				botonDialogo = false;
				
				Debug.Log("SAL ITWEEN");
				
				// Both static flags are raised at the moment the dialog closes.
				refMuerteA0.control3 = true;
				
				AguaA0.ahogate = true;
				
				// Re-arms the window: with aparece and activo both true, the next raise of
				// ventanaTutorial opens it again.
				aparece = true;
				activo = true;
				
				
				
				StartCoroutine(esperarTiempo());
				
				i = 0;
				ManagerSonidoA0	soni = (ManagerSonidoA0)GetComponent("ManagerSonidoA0");
				ManagerSonidoA0.reproducir();
		
							
				
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				
				
				// Cambiamos de camara
				camTutorial.active = false;
				camaraJuego.active = true;
				
				// Because i was reset to 0 just above, this blanks textos[0], which the opening
				// step later restores from mensaje.
				textos[i] = "";
				
				PersonajeA0.activarPergamino();
				
				PersonajeA0.controlDialogo = true;
				objetoPausaA0.mostrar = true;
				
				// Mover Texturas
				iTween.MoveTo(referenciaMuerte, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 2000));
				iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", -alto, "delay", .1f, "speed", 3000));
				
				
			
				LerpIda = false;
				toIn = Time.time;
				LerpVuelta = true;
				
	
			}
		}

		
		// activo is false while the window is open, which pauses the camera lerps and the opening
		// check until the dialog closes.
		if(activo==true)
		{
			if (LerpIda){
				camTutorial.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
			}
			
			if (LerpVuelta){
				camTutorial.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
				// When the return fraction reaches 1, the camera follows the player again and the
				// flag is cleared, so this runs once per return.
				if((Time.time - toIn) / duracionVuelta >= 1){
					camTutorial.transform.parent = personaje.transform;
					LerpVuelta = false;
				}
			}
			
			
			
			// ventanaTutorial is the outside request, and aparece keeps one request from reopening
			// the window before it closes.
			if(ventanaTutorial == true && aparece == true){
				
				activo = false;
				
				Debug.Log("Tutorial");
				
				
				aparece = false;
				
				ventanaTutorial = false;
				
				textos[0] = mensaje;
				
				PersonajeA0.desactivarPergamino();
				PersonajeA0.controlDialogo = false;
				
				objetoPausaA0.mostrar = false;
	
				// Animacion Personaje
				GameObject.Find("Arriba").animation.Stop();
				
				// Tweens both panels down to their on-screen y, the background with an
				// overshooting ease.
				iTween.MoveTo(referenciaMuerte, iTween.Hash("y", finalRefMuerte, "easeType", "easeOutBack", "delay", .03f, "speed", 2000));
				iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", .1f, "speed", 3000));

			}
		}
	
	}
	
	

	// Colisión MUERTE
	IEnumerator OnTriggerEnter (Collider hit) {
		// Reacts only to the Player tag while entrado is true, and disables powers until the
		// dialog closes.
		if(hit.gameObject.tag == "Player" && entrado == true)
		{				
			PersonajeA0.usarPoderes = false;
			
			
			botonDialogo = true;
			
			// Paramos el personaje
			PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			
			entrado = false;
			
			camaraJuego.active = false;
			
			camTutorial.active = true;
			
			PersonajeA0.desactivarPergamino();
			PersonajeA0.controlDialogo = false;
			
			objetoPausaA0.mostrar = false;

			// Animacion Personaje
			GameObject.Find("Arriba").animation.Stop();
			
			
			
			
			// Detaching the camera keeps the player's movement from shifting it while its world
			// position is lerped.
			camTutorial.transform.parent = null;
			
			posCam = camTutorial.transform.position;
			
			
			startPoint = camTutorial.transform.position;
			// The target sits 2 left, 2 up and 4 back from the player, e.g. a player at (10, 0, 0)
			// gives (8, 2, -4).
			endPoint = new Vector3(personaje.transform.position.x - 2, personaje.transform.position.y + 2, personaje.transform.position.z - 4);
	
			startTime = Time.time;
			LerpIda = true;
			
		
			yield return new WaitForSeconds(3.5f);
		
		}
	}
	

	
		
	
	/// <summary>
	/// Writes the font size into the aspecto2 asset each frame and restores the aspecto skin with
	/// centred labels at the end.
	/// </summary>
	void OnGUI(){
	
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		
	// GUI Te atrapa
		GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx, tamy), texturaMuerte, ScaleMode.ScaleToFit);
		
		
		// The language is chosen only once, in Awake.
		GUI.Label(new Rect(referenciaMuerte.transform.position.x + ancho/4 + ancho/32, referenciaMuerte.transform.position.y, tamx, tamy), textos[i]);


		
		
		
		// The "label" style draws the texture without button chrome; at 1280x720 with the panel at
		// (80, 45) it sits at (1060, 517.5).
		if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 14 / 16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY * 12 / 16, tamSiguiente, tamSiguiente), texturaSiguiente, "label"))
		{
			
			// Same count rule as in Update: the button closes the dialog only when i is already on
			// the last line.
			if(i < textos.Length - 1){
				this.audio.PlayOneShot(sonidoAvanzar);
				i++;
			}
			
			else{
			
				PersonajeA0.usarPoderes = true;
				
				botonDialogo = false;
				
				Debug.Log("SAL ITWEEN");
				
				refMuerteA0.control3 = true;
				
				AguaA0.ahogate = true;
				
				aparece = true;
				activo = true;
				
				
				
				StartCoroutine(esperarTiempo());
				
				i = 0;
				ManagerSonidoA0	soni = (ManagerSonidoA0)GetComponent("ManagerSonidoA0");
				ManagerSonidoA0.reproducir();
		
							
				
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				
				
				// Cambiamos de camara
				camTutorial.active = false;
				camaraJuego.active = true;
				
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				
				textos[i] = "";
				
				PersonajeA0.activarPergamino();
				
				PersonajeA0.controlDialogo = true;
				objetoPausaA0.mostrar = true;
				
				// Mover Texturas
				iTween.MoveTo(referenciaMuerte, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 2000));
				iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", -alto, "delay", .1f, "speed", 3000));

				LerpIda = false;
				toIn = Time.time;
				LerpVuelta = true;
				
			}	
		}
		
		GUI.skin = aspecto;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		
		
	}	
	
	
	/// <summary>
	/// Started by the closing step; it waits one second of scaled time, so a paused time scale also
	/// delays the activation of muerte.
	/// </summary>
	IEnumerator esperarTiempo()
	{
		yield return new WaitForSeconds(1);
		
		// Activado - Llamas al pergamino y preguntas si necesito ayuda.
		muerte.active = true;
	}
}
