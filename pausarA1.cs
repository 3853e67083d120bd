/*
 * Runs the pause overlay for areas that use the Personaje and objetoPausa scripts. A requested
 * pause slides a scroll and two buttons down from off-screen, and the game freezes one second
 * later. Retry or Fire2 slides them back up and later lets powers be used again, while Jump or
 * Main Menu reloads the area. Start parks three anchor objects whose positions Update animates
 * with iTween and OnGUI uses as GUI pixel coordinates. State passes through static flags, so
 * pausando, noPausando and the button paths all act on the same parar and playPulsado.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

		[System.Serializable]
public class pausarA1 : MonoBehaviour{




	/// <summary>
	/// Static and cleared by Update once it has started the slide-in, so each pausando call yields
	/// one pause.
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
	
	public pausarA1(){
		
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
	/// While true, the next esperarPause call may start its one-second wait; the call then sets it
	/// false.
	/// </summary>
	public static bool espero = true;
	/// <summary>
	/// Jump and Fire2 only act while this is true, and both clear it.
	/// </summary>
	public static bool pauseHabilitado = false;
	
		
	public virtual void  Awake (){
		
		// Awake resets the resume request on each scene load, because a static value would
		// otherwise carry over.
		playPulsado = false;
		
		ancho = Screen.width;
		alto = Screen.height;
		
		tamx = ancho*14/16;
		tamy = alto*14/16;
		
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;
		
		
		
		
		prop = 0.8f;
		
		// An example: at 500 px high prop is 0.4, at 700 it is 0.8 and above 800 it is 1. The
		// bounds 584 and 800 themselves keep 0.8.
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
		// Negative GUI y lies above the window, so each anchor starts one screen height out of
		// view.
		posMuerte.y = -alto*16/16;
		referenciaMuerte.transform.position = posMuerte;
		
		finalRefMuerte = alto/16;
		
		
		
		// Desplazamiento boton MainMenu
		Vector3 posMainMenu = referenciaMainMenu.transform.position;
		// Each button is offset from the centre by 10/16 of its scaled width. At 1280 px with a
		// 160 px texture and prop 1, Main Menu sits at x 740 and Retry at 540.
		posMainMenu.x = ancho/2+mainMenu.width*prop*(float)10/(float)16;
		posMainMenu.y = -alto*16/16;
		referenciaMainMenu.transform.position = posMainMenu;
		// At 600 px high the targets are y 37.5 for the scroll and y 375 for the buttons.
		finalRefMainMenu = alto*10/16;
		
		// Desplazamiento boton Retry
		Vector3 posRetry = referenciaRetry.transform.position;
		posRetry.x = ancho/2-retry.width*prop*10/16;
		posRetry.y = -alto*16/16;
		referenciaRetry.transform.position = posRetry;
		finalRefRetry = alto*10/16;
		
		// These rectangles feed the log line; drawing uses the anchors instead.
		rectFailed = new Rect(ancho*14/16, alto/16, tamx, tamy);
		rectRetry = new Rect(ancho/2-retry.width*prop*10/16, alto*10/16, retry.width*prop, retry.height*prop);
		rectMainMenu = new Rect(ancho/2+mainMenu.width*prop*(float)10/(float)16, alto*10/16, mainMenu.width*prop, mainMenu.height*prop);
		
		Debug.Log("prop = "+ prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu);
		
	}
	
	
	
	public virtual void  Update (){
		
		// The Player is looked up each frame, so both branches below wait until one exists.
		prota = GameObject.FindWithTag("Player");
		
		if (prota != null && parar == true) {
		iTween.MoveTo(referenciaMuerte, iTween.Hash ("y",finalRefMuerte, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaRetry, iTween.Hash ("y",finalRefRetry, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaMainMenu, iTween.Hash ("y",finalRefMainMenu, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		// The freeze is started by name so that it can later be stopped by name.
		StartCoroutine("pausarJuego");
		parar = false;
		}
		
		
		
		// If a resume and a pause arrive in the same frame, this branch runs second and cancels
		// the freeze just started.
		if (prota != null && parar == false && playPulsado == true) {
		StopCoroutine("pausarJuego"); // a resume within the second would freeze the game again
		// If the freeze had already applied, resetting the scale here lets WaitForSeconds in
		// esperarPause advance again.
		Time.timeScale = 1f;
		iTween.MoveTo(referenciaMuerte, iTween.Hash ("y",-alto*16/16, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaRetry, iTween.Hash ("y",-alto*16/16, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		iTween.MoveTo(referenciaMainMenu, iTween.Hash ("y",-alto*16/16, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
		
		referencia = GameObject.FindWithTag ("Player");
		Personaje scriptAccion = (Personaje)referencia.GetComponent("Personaje");
		Personaje.activarPergamino ();
		playPulsado = false;
		}
		
		
		
		
		// Cierre Pause por tecla CERO
		if (Input.GetButton("Jump") && pauseHabilitado) {
			
			
			
			Personaje.startPulsado = true;
			pauseHabilitado = false;
			StartCoroutine(esperarPause());
			// The scene reload does not reset the global Time.timeScale, hence the assignment
			// below.
			Application.LoadLevel(esteArea);
			
			
			
					
					Time.timeScale = 1f;

					

					
					
					
					referencia = GameObject.FindWithTag ("Player");
					Personaje scriptAccion = (Personaje)referencia.GetComponent("Personaje");
					Personaje.activarPergamino ();
					
					
					objetoPausa key = (objetoPausa)GetComponent("objetoPausa");
					objetoPausa.pulsado = false;

		}
		



		// Cierre Pause por tecla UNO
		if (Input.GetButton("Fire2") && pauseHabilitado) {
			
			// Fire2 restarts the invisibility counter and re-arms espero before starting the
			// one-second wait that re-enables powers.
			DuracionInvisible.contar = true;
			pausarA1.espero = true;
			StartCoroutine(esperarPause());
			
			pauseHabilitado = false;
			
					Personaje.startPulsado = true;
					objetoPausa.mostrar = true;
					parar = false;
					// The slide-out itself happens on the next Update, since this block comes
					// after the resume branch.
					playPulsado = true;
			
					

		}
		





		Debug.Log (pauseHabilitado);
		
	}
	
	/// <summary>
	/// A one-second wait in game time, then usarPoderes is set. A second call during the wait sees
	/// espero false and ends at once.
	/// </summary>
	public virtual IEnumerator  esperarPause (){
            if (espero) {
				espero = false;
                yield return new WaitForSeconds(1);
				Personaje.usarPoderes = true;
            }
        }
   
        // Efecto de pausa, se congela el movimiento
        public virtual IEnumerator  pausarJuego (){
            // Game time still runs here, so the freeze lands a second after the slide-in begins.
            yield return new WaitForSeconds(1);
            Time.timeScale = 0;
        }
		
		
		
	
	
	// OnGUI 	*************************************************************
	
	
	
	
	
	
	public virtual void  OnGUI (){
		
		GUI.depth = 0;
		GUI.skin = aspecto;
		
		// Pergamino Muerto
		GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx, tamy), texturaMuerte, ScaleMode.ScaleToFit);
		
		// Boton Retry
		if (GUI.Button(new Rect(referenciaRetry.transform.position.x, referenciaRetry.transform.position.y, retry.width*prop,retry.height*prop), retry)) {
			
			// Retry does the same as Fire2. Its effect on the overlay shows in the next Update,
			// because OnGUI follows Update.
			DuracionInvisible.contar = true;
			pausarA1.espero = true;
			
			StartCoroutine(esperarPause());
			
			pauseHabilitado = false;
		
			Personaje.startPulsado = true;
			objetoPausa.mostrar = true;
			parar = false;
			playPulsado = true;
			
							
					
		}
		
		
		
		//Boton MainMenu
		if (GUI.Button(new Rect(referenciaMainMenu.transform.position.x, referenciaMainMenu.transform.position.y,mainMenu.width*prop,mainMenu.height*prop), mainMenu)) {
			
			Personaje.startPulsado = true;
			// Main Menu reloads esteArea like Jump, then resets the time scale and clears
			// objetoPausa.pulsado.
			Application.LoadLevel(esteArea);
			
					
					Time.timeScale = 1f;

					

					
					referencia = GameObject.FindWithTag ("Player");
					Personaje scriptAccion = (Personaje)referencia.GetComponent("Personaje");
					Personaje.activarPergamino ();
					
					
					
					
					objetoPausa.pulsado = false;



		}
		
	}


    /// <summary>
    /// Other scripts call these to raise or withdraw a pause request before the next Update reads
    /// it.
    /// </summary>
    public static void pausando() {
        parar = true;
    }


    public static void noPausando() {
        parar = false;
    }
	
	
}
