/*
 * Runs a two-language conversation when the player enters this object's trigger. Entering slides a
 * start button in from the right; pressing it, by click or Fire2, freezes the player, hides the
 * timer and percentage, sends the animated camera toward ninio and starts dialogo, which slides
 * the text box down and sets the first line. The info string holds the conversation's position:
 * each press matches the current line in either language, sets the next one and switches to the
 * speaker's camera. The "..." step restores the player and game camera. GUI rectangles follow two
 * scene objects that iTween moves.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dialogoOjichan : MonoBehaviour {
	
	/// <summary>
	/// Skin put back at the end of OnGUI, after drawing with aspecto2.
	/// </summary>
	public GUISkin aspecto;
	public Texture texturaFondo;
	public GameObject referenciaFondo; 
	/// <summary>
	/// Gates OnTriggerEnter; the start button is offered only while this is true.
	/// </summary>
	private bool entrado = true;
	/// <summary>
	/// Current dialogue line. It is both the text drawn in the box and the state the click handlers
	/// compare against; null or empty matches no branch, so presses on the box then do nothing.
	/// </summary>
	private string info;
	private GameObject personaje;
	/// <summary>
	/// Screen size in pixels, captured once in Start; the layout below is not recomputed if the
	/// resolution changes later.
	/// </summary>
	private float ancho, alto;
	/// <summary>
	/// Text box size: ten sixteenths of the screen width by three sixteenths of its height.
	/// </summary>
	private float tamFondox, tamFondoy;
	/// <summary>
	/// Label font size chosen from the screen width in Start and applied in every OnGUI.
	/// </summary>
	private int tamFontInfo;
	
	/// <summary>
	/// Box y targets for iTween: entrarFondo is a sixteenth of the screen height below the top,
	/// salirFondo is minus the box height so the box sits just above the screen.
	/// </summary>
	private float entrarFondo, salirFondo;
	
	public GUISkin aspecto2; 						//Apartado botón comenzar
	public Camera camaraJuego;
	public Camera camaraOjichan;
	public Camera camaraObaachan;
	public Camera camaraGalrero;
	public Camera camaraAnimada;
	
	public Texture contento;
	/// <summary>
	/// Holds Arriba's main texture while contento is shown during the second line, so the next step
	/// can put it back.
	/// </summary>
	private Texture texturaOld;
	
	public GameObject ninio;
	public GameObject Arriba;
	
	public GameObject objetoAnimado;
	
	public GameObject referenciaBotonComenzar; 
	public Texture texturaBotonComenzar;
	/// <summary>
	/// With yComenzar, the drawn size of the start button; pxComenzar and pyComenzar are the
	/// screen-to-texture ratios used to compute it.
	/// </summary>
	private float xComenzar;
	private float pxComenzar;
	private float yComenzar;
	private float pyComenzar;
	
	/// <summary>
	/// Endpoints and start time of the animated camera's move toward ninio, set when the
	/// conversation starts.
	/// </summary>
	private Vector3 endPoint;
	private Vector3 startPoint;
	private float startTime;
	public float duracionIda = 1f;
	public float duracionVuelta = 1f;
	
	private bool LerpIda = false;
	private bool LerpVuelta = false;
	
	/// <summary>
	/// Start time of the return move used by the LerpVuelta branch of Update.
	/// </summary>
	private float toIn;
	
	private Porcentaje ocultarPor;
	
	private ManagerSonidoA0 managerSonido;
	public AudioClip sonidoAvanzar;
	
	/// <summary>
	/// True while presses on the box advance info; set by dialogo and cleared at the final step.
	/// </summary>
	private bool botonDialogo = false;
	/// <summary>
	/// True while the player is inside the trigger and Fire2 may start the conversation; cleared on
	/// use and on exit.
	/// </summary>
	private bool botonDialogo2 = false;
	
	
	

	
	
	
	public virtual void Start () {
		
		personaje = GameObject.FindWithTag("Player");
		ocultarPor = (Porcentaje) GetComponent("Porcentaje");
		managerSonido = (ManagerSonidoA0) GetComponent("ManagerSonidoA0");
		
		
		//COLOCA REFERENCIAS DE IZQUIERDA A DERECHA (FONDO DEL DIÁLOGO, POSICIÓN INICIAL Y FINAL DEL FONDO)
		ancho = Screen.width;
		alto = Screen.height;
		//Inicio tamano fondo
		tamFondox = ((ancho*10)/16);
		tamFondoy = (alto*3)/16;

		// Left edge at an eighth of the width: at 1280 wide, 320 - 160 = 160, and the 800-wide box
		// then spans 160 to 960.
		float valorX = ((ancho/4)-(ancho/8));
		Vector3 posFondo = referenciaFondo.transform.position;
		posFondo.x = valorX;
		referenciaFondo.transform.position = posFondo;
		// Starts the box at minus its own height, fully above the top edge, so it stays hidden
		// until dialogo slides it down. At 720 high that is -135, with entrarFondo at 45.
		float valorY = -tamFondoy;
		posFondo = referenciaFondo.transform.position;
		posFondo.y = valorY;
		referenciaFondo.transform.position = posFondo;
	
		//Inicio posicion fondo
		entrarFondo = alto/16;
		salirFondo = -tamFondoy;
		
		//Inicio tamano boton comenzar
		pxComenzar = ancho/(texturaBotonComenzar.width);
		xComenzar = (texturaBotonComenzar.width/2)*pxComenzar;
		pyComenzar = alto/(texturaBotonComenzar.height);
		yComenzar = (texturaBotonComenzar.height/2)*pyComenzar;
		
		//Inicio posicion boton comenzar
		float valorComX = ancho;
		// Parks the button at x equal to the screen width, just past the right edge, and at half
		// the screen height; OnTriggerEnter slides it in.
		Vector3 posComenzar = referenciaBotonComenzar.transform.position;
		posComenzar.x = valorComX;
		referenciaBotonComenzar.transform.position = posComenzar;
		float valorComY = (alto/2);
		posComenzar = referenciaBotonComenzar.transform.position;
		posComenzar.y = valorComY;
		referenciaBotonComenzar.transform.position = posComenzar;
		
		Debug.Log("refComenzar (x,y) = (" + referenciaBotonComenzar.transform.position.x + "," + referenciaBotonComenzar.transform.position.y + ") -- tamX-tamY = "+ xComenzar + "-" + yComenzar);
		
		
		// Font size by width: 42 by default, 32 below 900 and 62 above 1500. Widths of exactly 960
		// or 1024 fall in the default range and are then set to 36, and the box moves a further
		// sixty-fourth of the width left, e.g. 1024 / 64 = 16 pixels.
		tamFontInfo = 42;
		
		if(ancho<900)
			tamFontInfo=32;
		if(ancho>1500)
			tamFontInfo=62;
		
		if((ancho == 960)||(ancho == 1024)){
			float otroValorX = ((ancho/4)-(ancho/8))-(ancho/64);
			Vector3 otraPosFondo = referenciaFondo.transform.position;
			otraPosFondo.x = otroValorX;
			referenciaFondo.transform.position = otraPosFondo;
			tamFontInfo=36;
		}
		
		
	
	}
	
	/// <summary>
	/// Fire2 repeats the two GUI button paths from OnGUI step for step, then the animated camera is
	/// moved each frame while LerpIda or LerpVuelta is set.
	/// </summary>
	public virtual void Update(){
		
		// CLICK BOTÓN AVANZAR
		
		if(Input.GetButtonDown("Fire2") && botonDialogo2==true){
			
			// Cleared first, so a repeated press cannot start the conversation again while it is
			// running.
			botonDialogo2=false;
			audio.PlayOneShot( sonidoAvanzar );
			
			//Animación del botón
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", .06f, "speed", 1500));
			
			//Cambiamos cámara a Obaachan y movemos la cámara animada hacia el niño
			cambiarCamara("obaachan");
			// Stops Arriba's animation; its rotation is zeroed a few steps later.
			GameObject.Find("Arriba").animation.Stop();
			PlayerScript script = (PlayerScript) personaje.GetComponent("PlayerScript");		
			PlayerScript.desactivar ();
			// Detached from its parent so the world-space lerp in Update is not offset by the
			// parent's movement.
			camaraAnimada.transform.parent = null;
			startPoint = camaraAnimada.transform.position;
			// Target is ninio's position raised 3 units and moved 5 units along negative z.
			endPoint = new Vector3(ninio.transform.position.x, ninio.transform.position.y+3, ninio.transform.position.z-5);
			// startTime anchors the lerp fraction computed in Update, and LerpIda keeps that move
			// running every frame.
			startTime = Time.time;
			LerpIda = true;
			
			//Desactivamos los objetos del personaje de juego (tiempo)
			PersonajeA0 script2 = (PersonajeA0) GetComponent("PersonajeA0");
			// Hides the timer while the conversation runs; OnTriggerExit turns it back on.
			PersonajeA0.mostrarTiempo=false;
			
			//Reseteamos brújula
			Arriba.transform.rotation = Quaternion.Euler( 0, 0, 0 );
			cambiarCamara("obaachan");
			
			// dialogo runs across frames: it enables presses on the box at once and sets the first
			// line only after a one-second wait.
			StartCoroutine(dialogo());
		}
			

		
		// CLICK FONDO DIÁLOGO
		
		if(Input.GetButtonDown("Fire2") && botonDialogo==true){
	
				// Each branch matches one line in either language and replaces it with the next.
				// Any ManagerIdioma.idioma other than "Spanish" gives English. Because the
				// branches are chained with else-if, one press advances exactly one line.
				if ((info == "Galrero debería entrenar algún día en MYSTIC ABYSS, ¿verdad Ojichan?") || (info == "One Day Galrero must enter the Mystic Abyss. It´s that right, Ojichan?")){
					
					audio.PlayOneShot( sonidoAvanzar );
					cambiarCamara("galrero");		
					// Saves Arriba's current main texture before contento replaces it. The next
					// branch restores it, so these two steps must stay in this order.
					texturaOld = GameObject.Find("Arriba").renderer.material.GetTexture("_MainTex");
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", contento);
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "What are you saying Obaacha.";
					else
						info = "¡Qué bien!";
					
				}
				
				else if(info== "¡Qué bien!" || info == "What are you saying Obaacha."){
					
					audio.PlayOneShot( sonidoAvanzar );
					// Restores the texture saved one step earlier.
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaOld);
					cambiarCamara("ojichan");
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "It´s very dangerous. The only one who has ever entered has been old man Takeda.";
					else
						info = "¿Pero qué dices, Obaachan? ¡Es muy peligroso! Tan sólo el viejo Takeda solía ir allí";
				}
				
				else if ((info == "¿Pero qué dices, Obaachan? ¡Es muy peligroso! Tan sólo el viejo Takeda solía ir allí") || (info == "It´s very dangerous. The only one who has ever entered has been old man Takeda.")){
					
					audio.PlayOneShot( sonidoAvanzar );
					cambiarCamara("galrero");
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "One day I´ll be like Takeda.";
					else
						info = "Algún día llegaré a ser como Takeda.";
				}
				
				else if ((info == "Algún día llegaré a ser como Takeda.") || (info == "One day I´ll be like Takeda.")){
					
					audio.PlayOneShot( sonidoAvanzar );
					cambiarCamara("ojichan");
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "No doubt young Galrero, but for now...";
					else	
						info = "No lo dudo, algún día joven Galrero, pero de momento...";
				}
				
				else if ((info == "No lo dudo, algún día joven Galrero, pero de momento...") || (info == "No doubt young Galrero, but for now...")){
					// This step keeps the current camera and only changes the line.
					audio.PlayOneShot( sonidoAvanzar );
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "Why don´t you keep practicing your moves in the village?";
					else
						info = "¿Por qué no continuas repasando movimientos en la aldea?";
				} 
				
				else if ((info == "¿Por qué no continuas repasando movimientos en la aldea?") || (info == "Why don´t you keep practicing your moves in the village?")){
					
					audio.PlayOneShot( sonidoAvanzar );
					cambiarCamara("obaachan");
					
					audio.PlayOneShot( sonidoAvanzar );
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "We fell safer with you Galrero.";
					else
						info = "Contigo nos sentimos más seguros, Galrero.";
				}
				
				else if ((info == "Contigo nos sentimos más seguros, Galrero.") || (info == "We fell safer with you Galrero.")){
					
					audio.PlayOneShot( sonidoAvanzar );
					cambiarCamara("galrero");
					// "..." is the same in both languages, so one literal serves as the last
					// state.
					info = "...";
				}

				else if (info == "..."){
					
					// Cleared first so further presses stop advancing. The steps below undo the
					// start: button out, player enabled, PersonajeA3 dialogue control and pause
					// object and percentage on, text cleared, box out, Arriba zeroed, game camera
					// back, then ManagerSonidoA0.reproducir.
					botonDialogo=false;
			    	audio.PlayOneShot( sonidoAvanzar );
					//Animación del botón
					iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", .06f, "speed", 1500));
					
					// Looks the player up again instead of using the reference cached in Start.
					personaje = GameObject.FindWithTag("Player");
					PlayerScript script = (PlayerScript) personaje.GetComponent("PlayerScript");
					PlayerScript.activar ();
					
					PersonajeA3 script5 = (PersonajeA3) GetComponent("PersonajeA3");
					PersonajeA3.controlDialogo=true;
					
					objetoPausaA0 scriptPausa = (objetoPausaA0) GetComponent("objetoPausaA0");
					objetoPausaA0.mostrar=true;
					
					//Muestro porcentaje de celdas del mapa
					Porcentaje.mostrarPor=true;
					
					// Null matches no branch, so later presses do nothing until dialogo sets the
					// first line again.
					info=null;
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 1500));
			
					Arriba.transform.rotation = Quaternion.Euler( 0, 0, 0 );
					cambiarCamara("juego");
					
					ManagerSonidoA0.reproducir();
				}
				
				else if (info == "Todavía te queda mucho, mi Uchi-Deshi..."){
					// These two states compare only the Spanish text. The second clears the line
					// and slides the box out without restoring the player or the camera.
					info = "No huyas Sensei. ¡¡SENSEIII!!";
					
				}
				
				else if (info == "No huyas Sensei. ¡¡SENSEIII!!"){
					personaje = GameObject.FindWithTag("Player");
					PlayerScript script2 = (PlayerScript) personaje.GetComponent("PlayerScript");
					info=null;
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 1500));
					
				}

		
		}
		
		
		//Mientras nos dirigimos a el, que esperara en la "zorra" hasta que llegemos
		if(LerpIda){
				// SmoothStep clamps the fraction to 0..1 and eases it. With duracionIda 1, the
				// camera is halfway after 0.5 s and stays at endPoint from 1 s on while LerpIda
				// remains true.
				camaraAnimada.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
		}
		//Cuando dejamos de hablar con Ojichan, nos dirigimos de vuelta a el personaje
		if (LerpVuelta){
			// Same easing in reverse, from endPoint to startPoint, timed from toIn. Once the
			// fraction reaches 1, the camera is parented to the player again.
			camaraAnimada.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
			if((Time.time - toIn) / duracionVuelta >= 1)
				camaraAnimada.transform.parent = personaje.transform;
		}
		
		
	}
	
	//-----------------------------TRIGGERS-----------------------------
	
	public virtual void OnTriggerEnter(Collider hit) 
	{
		if (hit.gameObject.tag == "Player"){
			
			

			if(entrado==true){

				botonDialogo2 = true;
				// Slides the button to x = xComenzar + ancho / 8. At 1280 wide with a 640-wide
				// button, that is x 800.
				iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", xComenzar+((ancho/8)), "easeType", "easeOutBack", "delay", .06f, "speed", 1500));
				
			}

		}
	}
	
	/// <summary>
	/// Leaving undoes the prompt: Fire2 is disabled, the pause object and timer show again, and the
	/// button and box slide out. info becomes empty, which matches no branch, so an unfinished
	/// conversation stops advancing.
	/// </summary>
	public virtual void OnTriggerExit(Collider hit) {
		if (hit.gameObject.tag == "Player") {
			
			botonDialogo2=false;
			
			objetoPausaA0 scriptPausa = (objetoPausaA0) GetComponent("objetoPausaA0");
			objetoPausaA0.mostrar=true;
			
			PersonajeA0 script = (PersonajeA0) GetComponent("PersonajeA0");
			PersonajeA0.mostrarTiempo=true;
			
			//Animación del botón
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", .06f, "speed", 1500));
			
			//Animación del cuadro de diálogo
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 1500));
			
			//Reseteamos la frase
			info=string.Empty;
		}
	}
	
	//-----------------------------CORRUTINAS-----------------------------
	
	
	public virtual IEnumerator dialogo() {
		
		// Opens the box for presses before the line is set. During the one-second wait info still
		// matches no branch, so early presses are ignored.
		botonDialogo=true;
		
		// Takes dialogue control from PersonajeA3 and hides the map percentage; the "..." step
		// turns both back on.
		PersonajeA3.controlDialogo=false;
		
		Porcentaje.mostrarPor=false;
		
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0, "speed", 1500));
		// The wait gives the box time to slide down before the first line appears.
		yield return new WaitForSeconds(1);
		
		if(ManagerIdioma.idioma != "Spanish")
			info="One Day Galrero must enter the Mystic Abyss. It´s that right, Ojichan?";
		else
			info="Galrero debería entrenar algún día en MYSTIC ABYSS, ¿verdad Ojichan?";
		
		
	}
	
	
	/// <summary>
	/// Waits one second, slides the box in, waits another second, then sets a greeting that matches
	/// no branch of the press handlers. That line stays until OnTriggerExit clears it or dialogo
	/// replaces it.
	/// </summary>
	public virtual IEnumerator dialogo2() {		
		
		Personaje.controlDialogo=false;
		yield return new WaitForSeconds(1);
		
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0, "speed", 1500));
		yield return new WaitForSeconds(1);
		
		info="Buenos días Galrero, mucho ánimo con el entrenamiento. ¡Dale duro!";
		
	}
	
	/// <summary>
	/// Sets the label font size on aspecto2 before making it the skin, so every label drawn here
	/// uses the size chosen in Start.
	/// </summary>
	public virtual void OnGUI () {
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		
		// BOTÓN COMENZAR
		
		if (GUI.Button (new Rect (referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y, xComenzar, yComenzar), texturaBotonComenzar, "Label")) {
			// The start button uses the Label style, so only its texture shows, at
			// referenciaBotonComenzar's position. Pressing it runs the same steps as Fire2 in
			// Update.
			botonDialogo2=false;
			
			audio.PlayOneShot( sonidoAvanzar );
			//Animación del botón
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", .06f, "speed", 1500));
			
			//Cambiamos cámara a Obaachan y movemos la cámara animada hacia el niño
			cambiarCamara("obaachan");
			GameObject.Find("Arriba").animation.Stop();
			PlayerScript script = (PlayerScript) personaje.GetComponent("PlayerScript");		
			PlayerScript.desactivar ();
			camaraAnimada.transform.parent = null;
			startPoint = camaraAnimada.transform.position;
			endPoint = new Vector3(ninio.transform.position.x, ninio.transform.position.y+3, ninio.transform.position.z-5);
			startTime = Time.time;
			LerpIda = true;
			
			//Desactivamos los objetos del personaje de juego (tiempo)
			PersonajeA0 script2 = (PersonajeA0) GetComponent("PersonajeA0");
			PersonajeA0.mostrarTiempo=false;
			
			//Reseteamos brújula
			Arriba.transform.rotation = Quaternion.Euler( 0, 0, 0 );
			cambiarCamara("obaachan");
			
			StartCoroutine(dialogo());
		}
			

		
		// FONDO DIÁLOGO
		
		if (GUI.Button (new Rect (referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label")) {
	
				// Pressing the box runs the same line-by-line chain as Fire2 in Update. The two
				// copies must stay identical, or the two inputs would lead the conversation
				// differently.
				if ((info == "Galrero debería entrenar algún día en MYSTIC ABYSS, ¿verdad Ojichan?") || (info == "One Day Galrero must enter the Mystic Abyss. It´s that right, Ojichan?")){
					
					audio.PlayOneShot( sonidoAvanzar );
					cambiarCamara("galrero");		
					// Same save-then-restore pairing as in Update: the texture saved here is put
					// back on the next press.
					texturaOld = GameObject.Find("Arriba").renderer.material.GetTexture("_MainTex");
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", contento);
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "What are you saying Obaacha.";
					else
						info = "¡Qué bien!";
					
				}
				
				else if(info== "¡Qué bien!" || info == "What are you saying Obaacha."){
					
					audio.PlayOneShot( sonidoAvanzar );
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaOld);
					cambiarCamara("ojichan");
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "It´s very dangerous. The only one who has ever entered has been old man Takeda.";
					else
						info = "¿Pero qué dices, Obaachan? ¡Es muy peligroso! Tan sólo el viejo Takeda solía ir allí";
				}
				
				else if ((info == "¿Pero qué dices, Obaachan? ¡Es muy peligroso! Tan sólo el viejo Takeda solía ir allí") || (info == "It´s very dangerous. The only one who has ever entered has been old man Takeda.")){
					
					audio.PlayOneShot( sonidoAvanzar );
					cambiarCamara("galrero");
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "One day I´ll be like Takeda.";
					else
						info = "Algún día llegaré a ser como Takeda.";
				}
				
				else if ((info == "Algún día llegaré a ser como Takeda.") || (info == "One day I´ll be like Takeda.")){
					
					audio.PlayOneShot( sonidoAvanzar );
					cambiarCamara("ojichan");
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "No doubt young Galrero, but for now...";
					else	
						info = "No lo dudo, algún día joven Galrero, pero de momento...";
				}
				
				else if ((info == "No lo dudo, algún día joven Galrero, pero de momento...") || (info == "No doubt young Galrero, but for now...")){
					audio.PlayOneShot( sonidoAvanzar );
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "Why don´t you keep practicing your moves in the village?";
					else
						info = "¿Por qué no continuas repasando movimientos en la aldea?";
				} 
				
				else if ((info == "¿Por qué no continuas repasando movimientos en la aldea?") || (info == "Why don´t you keep practicing your moves in the village?")){
					
					audio.PlayOneShot( sonidoAvanzar );
					cambiarCamara("obaachan");
					
					audio.PlayOneShot( sonidoAvanzar );
					
					if(ManagerIdioma.idioma != "Spanish")
						info = "We fell safer with you Galrero.";
					else
						info = "Contigo nos sentimos más seguros, Galrero.";
				}
				
				else if ((info == "Contigo nos sentimos más seguros, Galrero.") || (info == "We fell safer with you Galrero.")){
					
					audio.PlayOneShot( sonidoAvanzar );
					cambiarCamara("galrero");
					info = "...";
				}

				else if (info == "..."){
					
					botonDialogo=false;
			    	audio.PlayOneShot( sonidoAvanzar );
					//Animación del botón
					iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", .06f, "speed", 1500));
					
					personaje = GameObject.FindWithTag("Player");
					PlayerScript script = (PlayerScript) personaje.GetComponent("PlayerScript");
					PlayerScript.activar ();
					
					PersonajeA3 script5 = (PersonajeA3) GetComponent("PersonajeA3");
					PersonajeA3.controlDialogo=true;
					
					objetoPausaA0 scriptPausa = (objetoPausaA0) GetComponent("objetoPausaA0");
					objetoPausaA0.mostrar=true;
					
					//Muestro porcentaje de celdas del mapa
					Porcentaje.mostrarPor=true;
					
					info=null;
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 1500));
			
					Arriba.transform.rotation = Quaternion.Euler( 0, 0, 0 );
					cambiarCamara("juego");
					
					ManagerSonidoA0.reproducir();
				}
				
				else if (info == "Todavía te queda mucho, mi Uchi-Deshi..."){
					info = "No huyas Sensei. ¡¡SENSEIII!!";
					
				}
				
				else if (info == "No huyas Sensei. ¡¡SENSEIII!!"){
					personaje = GameObject.FindWithTag("Player");
					PlayerScript script2 = (PlayerScript) personaje.GetComponent("PlayerScript");
					info=null;
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 1500));
					
				}

		}

		// Drawn every frame from referenciaFondo's position, so the box and its text follow the
		// iTween slide in and out.
		GUI.DrawTexture (new Rect (referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo); 			
		GUI.Label (new Rect (referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		GUI.skin = aspecto;
	}

	
	
	/// <summary>
	/// Each known key activates one camera and deactivates the other four, so exactly one of the
	/// five is active afterwards. "juego2" selects camaraAnimada, and an unknown key changes
	/// nothing.
	/// </summary>
	public virtual void cambiarCamara(string camara) {
		switch (camara) {
			
		case "juego":
			camaraJuego.active = true;
			camaraOjichan.active = false;
			camaraGalrero.active = false;
			camaraAnimada.active = false;
			camaraObaachan.active = false;
			break;
			
		case "ojichan":
			camaraJuego.active = false;
			camaraOjichan.active = true;
			camaraGalrero.active = false;
			camaraAnimada.active = false;
			camaraObaachan.active = false;
			break;
			
		case "obaachan":
			camaraObaachan.active = true;
			camaraJuego.active = false;
			camaraOjichan.active = false;
			camaraGalrero.active = false;
			camaraAnimada.active = false;
			break;
			
		case "galrero":
			camaraJuego.active = false;
			camaraOjichan.active = false;
			camaraGalrero.active = true;
			camaraAnimada.active = false;
			camaraObaachan.active = false;
			break;
		
			case "juego2":
				camaraAnimada.active = true;
				camaraOjichan.active = false;
				camaraGalrero.active = false;
				camaraJuego.active = false;
				camaraObaachan	.active = false;
			break;
		}
	}
}
