/*
 * Controls the pause scroll for an area driven by PersonajeA1L9 and objetoPausaA1L9. A pause
 * request tweens a scroll and Retry and Main Menu buttons from above the screen and freezes time
 * after one second. A resume request tweens them away, restores time, and after a further second
 * re-enables powers. Three anchor objects carry the animation: Start places them, iTween moves
 * them in Update, and OnGUI draws at their positions as GUI coordinates. Static flags link it to
 * other scripts, with pausando, Retry and Fire2 setting what Update then consumes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

		[System.Serializable]
public class pausarA1L9 : MonoBehaviour{




	/// <summary>
	/// Shared by all instances because it is static; Update clears it after starting the slide-in,
	/// so each request acts once.
	/// </summary>
	public static bool parar = false;
	public Texture texturaPausa;
	private	float anchoPause;
	private float altoPause;


	private GameObject rectangulo;
	private float escala;
	private float tamxPause;
	private float tamyPause;
	
	private float salirFondo;
	private float salirRetry;	
	private float salirHome;
	
	private float tamFondoy;
	private float tamRetryY;
	private float tamHomey;
	
	private GameObject referencia;
	

		
	public Texture texturaMuerte;
	
	
	public string esteArea;
	public Texture retry;
	public Texture mainMenu;
	
	public GUISkin aspecto;
	
	private GameObject prota;
	
	public static bool mata = false;
	public static bool suena = false;
	
	public pausarA1L9(){
		
		anchoPause = UnityEngine.Screen.width;
		altoPause = UnityEngine.Screen.height;
		
	}
		
	private GameObject referenciaNivel;
	private float prop;
	private float ancho;
	private float alto;
	
	
	private Rect rectFailed;
	private Rect rectRetry;
	private Rect rectMainMenu;
	private float tamx;
	private float tamy;
	private float anchoMuerte;
	private float altoMuerte;
	
	public GameObject referenciaMuerte;
	private float finalRefMuerte;
	
	public GameObject referenciaMainMenu;
	private float finalRefMainMenu;
	
	public GameObject referenciaRetry;
	private float finalRefRetry;
	
	private bool primeraVez;
	
	/// <summary>
	/// A resume request set by Retry or Fire2 and acted on by the next Update, which clears it.
	/// </summary>
	public static bool playPulsado = false;
	public static bool espero = true;
	/// <summary>
	/// Gate for the Jump and Fire2 keys; clearing it stops a held button from firing every frame.
	/// </summary>
	public static bool pauseHabilitado = false;
	
		
	public virtual void  Awake (){
		
		// Awake clears any leftover resume request on each load, since static fields outlive
		// scenes.
		playPulsado = false;
		
		ancho = Screen.width;
		alto = Screen.height;
		
		tamx = ancho*14/16;
		// At 1024 x 768 the scroll box is 896 x 672.
		tamy = alto*14/16;
		
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;
		
		
		
		
		prop = 0.8f;
		
		// Strict bounds: 583 px gives 0.4, 584 to 800 px give 0.8, and 801 px up give 1.
		if (alto < 584) {
			
			prop = 0.4f;
			
		}
		
		if (alto > 800) {
			prop = 1f;
		}
			
		
	}
	
	
	
	public virtual void  Start (){

		prota = GameObject.FindWithTag("Player");
		
		
		
		// Porciones de pantalla
	
		float margen= ancho/16;
		
		// Desplazamiento pergamino muerto
		Vector3 posMuerte = referenciaMuerte.transform.position;
		posMuerte.x = margen;
		// In GUI coordinates y grows downward, so -alto hides each anchor one screen height above
		// the window.
		posMuerte.y = -alto*16/16;
		referenciaMuerte.transform.position = posMuerte;
		
		finalRefMuerte = alto/16;
		
		
		
		// Desplazamiento boton MainMenu
		Vector3 posMainMenu = referenciaMainMenu.transform.position;
		posMainMenu.x = ancho/2+mainMenu.width*prop*(float)10/(float)16;
		posMainMenu.y = -alto*16/16;
		referenciaMainMenu.transform.position = posMainMenu;
		finalRefMainMenu = alto*10/16;
		
		// Desplazamiento boton Retry
		Vector3 posRetry = referenciaRetry.transform.position;
		// The buttons mirror each other about the centre. With ancho 800, a 128 px texture and
		// prop 0.8, Retry sits at 336 and Main Menu at 464.
		posRetry.x = ancho/2-retry.width*prop*10/16;
		posRetry.y = -alto*16/16;
		referenciaRetry.transform.position = posRetry;
		// For alto 720 the scroll ends at y 45 and the buttons at y 450.
		finalRefRetry = alto*10/16;
		
		// These are built for the log line only; OnGUI draws from the anchors.
		rectFailed = new Rect(ancho*14/16, alto/16, tamx, tamy);
		rectRetry = new Rect(ancho/2-retry.width*prop*10/16, alto*10/16, retry.width*prop, retry.height*prop);
		rectMainMenu = new Rect(ancho/2+mainMenu.width*prop*(float)10/(float)16, alto*10/16, mainMenu.width*prop, mainMenu.height*prop);
		
		Debug.Log("prop = "+ prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu);
		
	}
	
	
	
	public virtual void  Update (){
		
		prota = GameObject.FindWithTag("Player");
		
		// The slide-in is gated on a Player existing and on a pending request, and clearing parar
		// keeps it to one run per request.
		if (prota != null && parar == true) {
		iTween.MoveTo(referenciaMuerte, iTween.Hash ("y",finalRefMuerte, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaRetry, iTween.Hash ("y",finalRefRetry, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaMainMenu, iTween.Hash ("y",finalRefMainMenu, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		// Starting the coroutine by name lets the resume branch cancel it by name.
		StartCoroutine("pausarJuego");
		parar = false;
		}
		
		
		
		// Ordered after the pause branch: when both flags arrive together, this cancels the freeze
		// just scheduled.
		if (prota != null && parar == false && playPulsado == true) {
		StopCoroutine("pausarJuego"); // a resume within the second would freeze the game again
		// Putting the scale back lets a pending scaled-time wait in esperarPause reach its end.
		Time.timeScale = 1f;
		iTween.MoveTo(referenciaMuerte, iTween.Hash ("y",-alto*16/16, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaRetry, iTween.Hash ("y",-alto*16/16, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaMainMenu, iTween.Hash ("y",-alto*16/16, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		
		referencia = GameObject.FindWithTag ("Player");
		PersonajeA1L9 scriptAccion = (PersonajeA1L9)referencia.GetComponent("PersonajeA1L9");
		PersonajeA1L9.activarPergamino ();
		playPulsado = false;
		}
		
		
		
		
		// Cierre Pause por tecla CERO
		if (Input.GetButton("Jump") && pauseHabilitado) {
			
			
			
			PersonajeA1L9.startPulsado = true;
			pauseHabilitado = false;
			// On this path espero is left as it is, so the power wait begins only if it is still
			// true.
			StartCoroutine(esperarPause());
			// Time.timeScale persists through the load, so it is reset to 1 right after.
			Application.LoadLevel(esteArea);
			
			
			
					
					Time.timeScale = 1f;

					

					
					
					
					referencia = GameObject.FindWithTag ("Player");
					PersonajeA1L9 scriptAccion = (PersonajeA1L9)referencia.GetComponent("PersonajeA1L9");
					PersonajeA1L9.activarPergamino ();
					
					
					objetoPausaA1L9.pulsado = false;

		}
		



		// Cierre Pause por tecla UNO
		if (Input.GetButton("Fire2") && pauseHabilitado) {
			
			// Fire2 restarts the counter and requests the slide-out, and resets espero as Retry does.
			DuracionInvisible.contar = true;
			espero = true;
			StartCoroutine(esperarPause());
			
			pauseHabilitado = false;
			
					// Because this block comes after the resume branch, playPulsado is acted on in
					// the next Update.
					PersonajeA1L9.startPulsado = true;
					objetoPausaA1L9.mostrar = true;
					parar = false;
					playPulsado = true;
			
					

		}
		





		Debug.Log (pauseHabilitado);
		
	}
	
	/// <summary>
	/// It sets espero false before its one-second wait, so overlapping calls return at once. After
	/// the wait it allows powers again.
	/// </summary>
	public virtual IEnumerator  esperarPause (){
            if (espero) {
				espero = false;
                yield return new WaitForSeconds(1);
				PersonajeA1L9.usarPoderes = true;
            }
        }
   
        // Efecto de pausa, se congela el movimiento
        public virtual IEnumerator  pausarJuego (){
            // One second of game time passes before the freeze, which lets the slide-in play.
            yield return new WaitForSeconds(1);
            Time.timeScale = 0;
        }
		
		
		
	
	
	// OnGUI 	*************************************************************
	
	
	
	
	
	
	public virtual void  OnGUI (){
		
		// OnGUI may run more than once a frame; each pass draws at the anchors' current tweened
		// positions.
		GUI.depth = 0;
		GUI.skin = aspecto;
		
		// Pergamino Muerto
		GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx, tamy), texturaMuerte, ScaleMode.ScaleToFit);
		
		// Boton Retry
		if (GUI.Button(new Rect(referenciaRetry.transform.position.x, referenciaRetry.transform.position.y, retry.width*prop,retry.height*prop), retry)) {
			
			// As the Fire2 path does, Retry resets espero, so its power re-enable wait always
			// starts.
			DuracionInvisible.contar = true;
			espero = true;
			StartCoroutine(esperarPause());
			pauseHabilitado = false;
		
			PersonajeA1L9.startPulsado = true;
			objetoPausaA1L9.mostrar = true;
			parar = false;
			// The tween out and the time reset follow in the next Update, as OnGUI runs after it.
			playPulsado = true;
			
							
					
		}
		
		
		
		//Boton MainMenu
		if (GUI.Button(new Rect(referenciaMainMenu.transform.position.x, referenciaMainMenu.transform.position.y,mainMenu.width*prop,mainMenu.height*prop), mainMenu)) {
			
			// Main Menu reloads esteArea as Jump does, but it does not clear pauseHabilitado or
			// start esperarPause.
			PersonajeA1L9.startPulsado = true;
			Application.LoadLevel(esteArea);
			
					
					Time.timeScale = 1f;

					

					
					referencia = GameObject.FindWithTag ("Player");
					PersonajeA1L9 scriptAccion = (PersonajeA1L9)referencia.GetComponent("PersonajeA1L9");
					PersonajeA1L9.activarPergamino ();
					
					
					
					
					objetoPausaA1L9.pulsado = false;



		}
		
	}


    /// <summary>
    /// Static setters for other scripts; the request is read on the next Update where a Player
    /// exists.
    /// </summary>
    public static void pausando() {
        parar = true;
    }


    public static void noPausando() {
        parar = false;
    }
	
	
}
