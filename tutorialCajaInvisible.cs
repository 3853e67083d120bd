/*
 * Shows a tutorial dialog as soon as the scene starts. Start freezes the player, hides the scroll,
 * dialog and pause controls, and slides two panels onto the screen with iTween. OnGUI draws a
 * background texture and the current line of text at the positions of referenciaMuerte and
 * referenciaMensajeEmergente, so those GameObjects serve as animated screen coordinates. The Fire2
 * button in Update and the on-screen next button both advance the index i. Past the last line they
 * restore the player, the pause menu and the game camera, slide the panels out, enable
 * tutorialTeVen and destroy this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tutorialCajaInvisible : MonoBehaviour {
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
	
	private float tamx;
	private float tamy;
	private float anchoMuerte;
	private float altoMuerte;
	
	
	public GameObject	referenciaMuerte;
	public GameObject	referenciaMensajeEmergente;
	

	private float finalRefMuerte;
	private float finalRefMainMenu;
	private float finalRefRetry;
	
	
	// Te atrapan
	public string[]		textos;
	/// <summary>
	/// Indexed by the same i as textos, and i is bounded by textos.Length, so this array needs at
	/// least as many entries as textos.
	/// </summary>
	public string[]		textosIngles;
	
	
	public Texture		texturaSiguiente;
	private float 		tamSiguiente;
	
	
	/// <summary>
	/// Index of the line being shown; it starts at 0 and only grows, by one per advance.
	/// </summary>
	private int 		i;

	
	private int			tamFontInfo;
	
	private Porcentaje	ocultarPor;
	
	
	private GameObject personaje;
	
	
	private bool		LerpIda = false;
	private bool 		LerpVuelta = false;
	private Vector3 	endPoint;
	private Vector3 	startPoint;
	public float 		duracionIda = 1f; 
	public float		duracionVuelta = 1f; 
	public int tiempoIda = 1;
	public int tiempoVuelta = 3;
	private float 		startTime;
	private float 		toIn;
	
	
	private Vector3 	posCam;

	
	private PersonajeA0 		desactivo;
	
	private objetoPausaA0		ocultarPausa;
	
	
	private bool		entrado = true;
	
	public GameObject	camaraJuego;
	public GameObject	camTutorial;
	
	public int secuenciaACargar;
	public int secuenciaAGuardar;

	public GameObject		tutorialTeVen;
	
	public AudioClip		sonidoAvanzar;
	public AudioClip		sonidoFinal;
	
	/// <summary>
	/// Static, so its value outlives this object; Update reacts to Fire2 only while it is true, and
	/// the closing step clears it.
	/// </summary>
	static public bool		botonDialogo;
	
	public GUISkin	aspecto2;
	
	void Awake(){
		
		desactivo = (PersonajeA0)GetComponent("PersonajeA0");
		
		ocultarPausa = (objetoPausaA0)GetComponent("objetoPausaA0");
		
		
		
		
		// GUI
		ancho = Screen.width;
		alto = Screen.height;
		
		// Parks the message panel one sixteenth of the width from the left and a full screen
		// height above the top edge, since GUI y grows downward; Start's tween then drops it to
		// alto/16, e.g. from (80, -720) to y 45 at 1280x720.
		Vector3 posEmergente = referenciaMensajeEmergente.transform.position;
		posEmergente.x = ancho / 16;
		referenciaMensajeEmergente.transform.position = posEmergente;
		posEmergente = referenciaMensajeEmergente.transform.position;
		posEmergente.y = -alto;
		referenciaMensajeEmergente.transform.position = posEmergente;
		
		
		finalEmergente = alto / 16;
		
		// The panel covers 14/16 of each screen dimension, e.g. 1120 by 630 at 1280x720; the next
		// button is placed inside it from these sizes.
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
		
		
		// The next button's side follows the same height thresholds: a 128-pixel-wide texture
		// gives 96 on short screens, 192 on tall ones and 128 in between.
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
		// forced to 42 afterward, so a 1024-wide screen ends at 42 though it passes neither
		// earlier test.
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
		
		// The background's slide-out target is twice its texture height above the top edge, far
		// enough that the whole texture leaves the screen.
		salirFondo = -tamFondoy;
		salirRetry = -tamRetryY;
		salirHome = -tamHomey;
		


		// Same placement as the message panel in Awake: x at ancho/16 and y one screen height
		// above the top, ready to drop to finalRefMuerte.
		Vector3 posMuerte = referenciaMuerte.transform.position;
		posMuerte.x = ancho / 16;
		referenciaMuerte.transform.position = posMuerte;
		posMuerte = referenciaMuerte.transform.position;
		posMuerte.y = -alto*16 / 16;
		referenciaMuerte.transform.position = posMuerte;
		
		finalRefMuerte = alto / 16;


		rectFailed = new Rect (ancho * 14 / 16, alto / 16, tamx, tamy);


		PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
		// Static call that freezes player movement until the closing step calls activar.
		PlayerScript.desactivar();

		
		entrado = false;
		
		
		PersonajeA0.desactivarPergamino();
		PersonajeA0.controlDialogo = false;
		
		objetoPausaA0.mostrar = false;

		// Animacion Personaje
		GameObject.Find("Arriba").animation.Stop();
		
		
		// ON	
		iTween.MoveTo(referenciaMuerte, iTween.Hash("y", finalRefMuerte, "easeType", "easeOutBack", "delay", .03f, "speed", 2000));
		// finalEmergente holds alto/16 boxed as an object and is passed straight into the hash as
		// the target y.
		iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", .1f, "speed", 3000));
		
		
		
		Debug.Log("prop = " + prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu);
	}
	
	
	
	/// <summary>
	/// The Fire2 branch here and the next button in OnGUI run the same advance-or-close steps, so a
	/// change to one must be mirrored in the other.
	/// </summary>
	void Update(){
		
		if(Input.GetButtonDown("Fire2") && botonDialogo)
		{
			// Advances while another line remains; with three lines, presses move i from 0 to 1 to
			// 2, and the third press closes the dialog.
			if(i < textos.Length - 1){
				this.audio.PlayOneShot(sonidoAvanzar);
				i++;
			}
			else{
				botonDialogo = false;
				
				ManagerSonidoA0	soni = (ManagerSonidoA0)GetComponent("ManagerSonidoA0");
				ManagerSonidoA0.reproducir();
		
							
				
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				
				
				// Cambiamos de camara
				camTutorial.active = false;
				camaraJuego.active = true;
				
				// Blanks the last line so the label shows nothing while the panels slide out.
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
				
				
				// TE VEN
				tutorialTeVen.active = true;
				
				Destroy(this.gameObject);

			}
		}
		
		
		if (LerpIda){
			// SmoothStep clamps the elapsed fraction to 0..1 and eases it, so the camera settles
			// at endPoint after duracionIda seconds and stays there.
			camTutorial.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
		}
		
		if (LerpVuelta){
			camTutorial.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
			// Once the return fraction reaches 1, the camera is parented back to the player so it
			// follows it again.
			if((Time.time - toIn) / duracionVuelta >= 1){
				camTutorial.transform.parent = personaje.transform;
				// Activamos el movimiento del personaje
				PlayerScript.activar();
			}
		}
		
	}
	
	
	

	// Colisión MUERTE
	IEnumerator OnTriggerEnter (Collider hit) {
		// Reacts only to the object tagged Player and only while entrado is true; clearing entrado
		// below keeps the branch from running twice.
		if(hit.gameObject.tag == "Player" && entrado == true)
		{				
			botonDialogo = true;
			
			// Paramos el personaje
			PlayerScript			mover = (PlayerScript)personaje.GetComponent("PlayerScript");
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
			// The target sits 2 units left, 2 up and 4 back from the player, e.g. a player at (10,
			// 0, 0) gives (8, 2, -4).
			endPoint = new Vector3(personaje.transform.position.x - 2, personaje.transform.position.y + 2, personaje.transform.position.z - 4);
	
			startTime = Time.time;
			LerpIda = true;
			
		
			yield return new WaitForSeconds(3.5f);
			
			
			
		}
	}
		

	
		
	
	/// <summary>
	/// The font size is written into the aspecto2 skin asset itself each frame; the skin is
	/// switched back to aspecto at the end so later GUI code sees the default skin with centred
	/// labels.
	/// </summary>
	void OnGUI(){

		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		
	// GUI Te atrapa
		GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx, tamy), texturaMuerte, ScaleMode.ScaleToFit);
		
		// The language is checked every frame, so a change to ManagerIdioma.idioma shows at once;
		// the text starts a quarter plus a thirty-second of the width to the right of the
		// background's left edge.
		if(ManagerIdioma.idioma != "Spanish"){		
			GUI.Label(new Rect(referenciaMuerte.transform.position.x + ancho/4 + ancho/32, referenciaMuerte.transform.position.y, tamx, tamy), textosIngles[i]);
		}
		else{
			GUI.Label(new Rect(referenciaMuerte.transform.position.x + ancho/4 + ancho/32, referenciaMuerte.transform.position.y, tamx, tamy), textos[i]);
		}

		// The "label" style draws only the texture, without button chrome. At 1280x720, with the
		// panel at (80, 45), the button sits at (1060, 517.5).
		if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 14 / 16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY * 12 / 16, tamSiguiente, tamSiguiente), texturaSiguiente, "label"))
		{
			
			if(i < textos.Length - 1){
				this.audio.PlayOneShot(sonidoAvanzar);
				i++;
			}
			else{
				botonDialogo = false;
				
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
				
				
				// TE VEN
				tutorialTeVen.active = true;
				
				Destroy(this.gameObject);
	
			}	
		}
		
		GUI.skin = aspecto;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
	}	
	
	
}
