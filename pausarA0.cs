/*
 * Shows a pause scroll with Retry and Main Menu buttons when a pause is requested, freezes the
 * game a second later, and slides the scroll back out on resume. Three scene objects act as
 * animated anchors. Start parks them off-screen, Update tweens them with iTween, and OnGUI draws
 * the texture and buttons at their transform positions, read as GUI pixel coordinates. Other
 * scripts talk to it through static flags: parar and playPulsado are read and cleared by Update,
 * and pauseHabilitado gates the Jump and Fire2 keys.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

		[System.Serializable]
public class pausarA0 : MonoBehaviour{




	/// <summary>
	/// Static, so pausando sets it for every instance; the first Update that runs with a Player
	/// present consumes it and clears it.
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
	
	public pausarA0(){
		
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
	
	public static bool playPulsado = false;
	/// <summary>
	/// Guards esperarPause: a call finds it true only if it was reset after the last wait began.
	/// </summary>
	public static bool espero = true;
	/// <summary>
	/// Each shortcut clears this gate, so a held key, which GetButton reports every frame, acts
	/// once.
	/// </summary>
	public static bool pauseHabilitado = false;
	
		
	public virtual void  Awake (){
		
		playPulsado = false;
		
		ancho = Screen.width;
		alto = Screen.height;
		
		// The scroll box is 14/16 of the screen each way, e.g. 896 x 672 on a 1024 x 768 screen.
		tamx = ancho*14/16;
		tamy = alto*14/16;
		
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;
		
		
		
		
		prop = 0.8f;
		
		// Both tests are strict. A 500 px height gives 0.4, 600 gives 0.8 and 900 gives 1, while
		// exactly 584 or 800 stay at 0.8.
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
		// GUI y grows downward, so -alto places the anchor a full screen above the top edge,
		// hidden until Update tweens it in.
		posMuerte.y = -alto*16/16;
		referenciaMuerte.transform.position = posMuerte;
		
		finalRefMuerte = alto/16;
		
		
		
		// Desplazamiento boton MainMenu
		Vector3 posMainMenu = referenciaMainMenu.transform.position;
		// With a 1024 px screen, 200 px textures and prop 0.8, Main Menu starts at 612 and Retry
		// at 412, so Retry's 160 px width ends 40 px short of Main Menu.
		posMainMenu.x = ancho/2+mainMenu.width*prop*(float)10/(float)16;
		posMainMenu.y = -alto*16/16;
		referenciaMainMenu.transform.position = posMainMenu;
		// On a 768 px screen the scroll stops at y 48 and both buttons at y 480.
		finalRefMainMenu = alto*10/16;
		
		// Desplazamiento boton Retry
		Vector3 posRetry = referenciaRetry.transform.position;
		posRetry.x = ancho/2-retry.width*prop*10/16;
		posRetry.y = -alto*16/16;
		referenciaRetry.transform.position = posRetry;
		finalRefRetry = alto*10/16;
		
		rectFailed = new Rect(ancho*14/16, alto/16, tamx, tamy);
		rectRetry = new Rect(ancho/2-retry.width*prop*10/16, alto*10/16, retry.width*prop, retry.height*prop);
		rectMainMenu = new Rect(ancho/2+mainMenu.width*prop*(float)10/(float)16, alto*10/16, mainMenu.width*prop, mainMenu.height*prop);
		
		Debug.Log("prop = "+ prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu);
		
	}
	
	
	
	public virtual void  Update (){
		
		prota = GameObject.FindWithTag("Player");
		
		// The tweens and the delayed freeze are started once per request, because parar is cleared
		// at the end of this block.
		if (prota != null && parar == true) {
		iTween.MoveTo(referenciaMuerte, iTween.Hash ("y",finalRefMuerte, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaRetry, iTween.Hash ("y",finalRefRetry, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaMainMenu, iTween.Hash ("y",finalRefMainMenu, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		// It is started by name so that the resume branch can cancel it with StopCoroutine by
		// name.
		StartCoroutine("pausarJuego");
		parar = false;
		}
		
		
		
		// This runs after the pause branch, so if both flags are set in one frame, it cancels the
		// freeze that branch just scheduled.
		if (prota != null && parar == false && playPulsado == true) {
		StopCoroutine("pausarJuego"); // a resume within the second would freeze the game again
		// WaitForSeconds counts scaled time, so a pending esperarPause can only finish once the
		// scale is back above zero.
		Time.timeScale = 1f;
		iTween.MoveTo(referenciaMuerte, iTween.Hash ("y",-alto*16/16, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaRetry, iTween.Hash ("y",-alto*16/16, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaMainMenu, iTween.Hash ("y",-alto*16/16, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		
		referencia = GameObject.FindWithTag ("Player");
		PersonajeA0 scriptAccion = (PersonajeA0)referencia.GetComponent("PersonajeA0");
		PersonajeA0.activarPergamino ();
		playPulsado = false;
		}
		
		
		
		
		// Cierre Pause por tecla CERO
		if (Input.GetButton("Jump") && pauseHabilitado) {
			
			
			
			PersonajeA0.startPulsado = true;
			pauseHabilitado = false;
			// Here espero is not reset, so the power wait starts only if espero is still true.
			StartCoroutine(esperarPause());
			// Time.timeScale is global and outlives the scene load, so it is set back to 1 just
			// below.
			Application.LoadLevel(esteArea);
			
			
			
					
					Time.timeScale = 1f;

					

					
					
					
					referencia = GameObject.FindWithTag ("Player");
					PersonajeA0 scriptAccion = (PersonajeA0)referencia.GetComponent("PersonajeA0");
					PersonajeA0.activarPergamino ();
					
					
					objetoPausaA0 key = (objetoPausaA0)GetComponent("objetoPausaA0");
					objetoPausaA0.pulsado = false;

		}
		



		// Cierre Pause por tecla UNO
		if (Input.GetButton("Fire2") && pauseHabilitado) {
			
			
			
			// This block runs after the resume branch, so the slide-out it requests through
			// playPulsado happens on the next Update.
			espero = true;
			StartCoroutine(esperarPause());
			
			
			
					PersonajeA0.activarPergamino ();

					pauseHabilitado = false;
			
					PersonajeA0.startPulsado = true;
					objetoPausaA0.mostrar = true;
					parar = false;
					playPulsado = true;
			
					

		}
		





		Debug.Log (pauseHabilitado);
		
	}
	
	/// <summary>
	/// It clears espero before waiting, so calls made during the one-second wait return at once.
	/// </summary>
	public virtual IEnumerator  esperarPause (){
            if (espero) {
				espero = false;
                yield return new WaitForSeconds(1);
				PersonajeA0.usarPoderes = true;
            }
        }
   
        // Efecto de pausa, se congela el movimiento
        public virtual IEnumerator  pausarJuego (){
            // The delay is in game time, so the freeze lands one second after the request while
            // the tweens play.
            yield return new WaitForSeconds(1);
            Time.timeScale = 0;
        }
		
		
		
	
	
	// OnGUI 	*************************************************************
	
	
	
	
	
	
	public virtual void  OnGUI (){
		
		// OnGUI can run several times a frame, and each pass redraws at the anchors' current
		// positions, which is how the overlay follows the tweens.
		GUI.depth = 0;
		GUI.skin = aspecto;
		
		// Pergamino Muerto
		GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx, tamy), texturaMuerte, ScaleMode.ScaleToFit);
		
		// Boton Retry
		if (GUI.Button(new Rect(referenciaRetry.transform.position.x, referenciaRetry.transform.position.y, retry.width*prop,retry.height*prop), retry)) {
			
			// Retry matches the Fire2 key. OnGUI runs after Update, so the slide-out and the
			// time-scale reset wait for the next frame's Update.
			espero = true;
			StartCoroutine(esperarPause());
			
			
			
			PersonajeA0.activarPergamino ();	
			
			pauseHabilitado = false;
		
			PersonajeA0.startPulsado = true;
			objetoPausaA0.mostrar = true;
			parar = false;
			playPulsado = true;
			
							
					
		}
		
		
		
		//Boton MainMenu
		if (GUI.Button(new Rect(referenciaMainMenu.transform.position.x, referenciaMainMenu.transform.position.y,mainMenu.width*prop,mainMenu.height*prop), mainMenu)) {
			
			// Main Menu reloads esteArea as Jump does, but it leaves pauseHabilitado and
			// esperarPause untouched.
			PersonajeA0.startPulsado = true;
			Application.LoadLevel(esteArea);
			
					
					Time.timeScale = 1f;

					

					
					referencia = GameObject.FindWithTag ("Player");
					PersonajeA0 scriptAccion = (PersonajeA0)referencia.GetComponent("PersonajeA0");
					PersonajeA0.activarPergamino ();
					
					
					
					
					objetoPausaA0.pulsado = false;



		}
		
	}


    /// <summary>
    /// These are static entry points for other scripts. pausando takes effect on the next Update.
    /// </summary>
    public static void pausando() {
        parar = true;
    }


    public static void noPausando() {
        parar = false;
    }
	
	
}
