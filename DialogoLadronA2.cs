/*
 * Runs a trigger-zone dialogue with a thief character. When the Player enters the collider a start
 * button slides in, and pressing it (Fire2 or a click) switches to the thief camera, freezes the
 * player and starts the dialogo coroutine. That coroutine slides a text panel and Yes/No buttons
 * down from above the screen and, after one second, sets the offer text in English or Spanish,
 * while esperarTiempo unlocks keyboard answers two seconds in. Yes saves nivel under the
 * PlayerPrefs key Escena and loads the tienda8 scene; No, Jump or a click on the panel slides
 * everything away, restores the game camera and re-enables the player. Every on-screen control is
 * a GUI rect whose origin is read in each OnGUI call from the transform of a reference GameObject
 * that iTween animates, so moving a control means tweening its object.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class DialogoLadronA2 : MonoBehaviour {
	public GUISkin aspecto;
		public Texture	texturaFondo;
	public GameObject	referenciaFondo;
		/// <summary>
		/// Gate checked in OnTriggerEnter; it starts true and no code in this class changes it.
		/// </summary>
		private bool entrado						= true;
	/// <summary>
	/// Panel text; the close branches in Update and OnGUI compare it against literal strings, so
	/// the text set in dialogo must match them character for character, curly quotes included.
	/// </summary>
	private string info;
	private GameObject personaje;
	/// <summary>
	/// Static, so it is shared by every instance and survives scene loads; true means no two-second
	/// wait is pending in esperarTiempo.
	/// </summary>
	[System.NonSerialized]
	public static	System.Boolean espero			= true;
	
	    /// <summary>
	    /// Screen size in pixels, captured once in Start; a resolution change after Start is not
	    /// picked up.
	    /// </summary>
	    private float ancho;                   
    private float alto;
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	/// <summary>
	/// GUI y targets for the panel: shown at alto/16 from the top, hidden at -tamFondoy so its full
	/// height sits above the screen.
	/// </summary>
	private float entrarFondo;
    private float salirFondo;
	
	public GUISkin aspecto2;
	
	public Camera camaraJuego;
	public Camera camaraLadron;
	public Camera camaraGalrero;
	
	public GameObject Arriba;
	public GameObject objetoAnimado;
	public GameObject referenciaBotonComenzar;
	public Texture texturaBotonComenzar;
	private float xComenzar;
	private float pxComenzar;
	private float yComenzar;
	private float pyComenzar;
	
	private Vector3 endPoint; 
	private Vector3 startPoint;
	private float startTime;
	public  float duracionIda = 1.0F;
	public  float duracionVuelta = 1.0F;
	private bool LerpIda = false;
	private bool LerpVuelta = false;
	private float toIn;
	
    private Porcentaje ocultarPor;




	/// <summary>
	/// Visible y for the Yes button; its hidden y is -alto.
	/// </summary>
	private float finalRefSi;
    public GameObject referenciaSi;
    private float finalRefNo;
    public GameObject referenciaNo;

    public AudioClip sonidoAvanzar;

    public  Texture texturaSI;
    public  Texture texturaNo;
	
	public string nivel = "A2";
	/// <summary>
	/// botonDialogo2 allows starting the talk with Fire2 while the player is inside the trigger,
	/// and botonesSioNo allows Fire2/Jump to answer; botonDialogo is read in Update but only ever
	/// set to false in this class.
	/// </summary>
	private bool botonDialogo	=	false;
	private bool botonDialogo2	=	false;
	private bool botonesSioNo	=	false;
	
	public virtual void Start () {		
		personaje			= GameObject.FindWithTag ("Player");
		
		ocultarPor	=	(Porcentaje)GetComponent("Porcentaje");
		
		// RECOGEMOS VALORES PARA ADAPTACION AUTOMATICA A DIFERENTES RESOLUCIONES-------------------------------
				
		//PANTALLAS
		   	    ancho = Screen.width;
		        alto = Screen.height;
				
				
		// The panel is 10/16 of the width and 3/16 of the height; at 1920x1080 that is 1200 x
		// 202.5.
		tamFondox = ancho * 10/16;			
		tamFondoy = alto * 3/16;
				
		//CENTRADO FONDO--------------------------------
		Vector3 posicion = referenciaFondo.transform.position;
		// ancho/4 - ancho/8 equals ancho/8, so at 1920 the left edge is 240; y = -tamFondoy hides
		// it just above the top edge, since GUI y grows downward.
		posicion.x = ((ancho/4)-(ancho/8));
		referenciaFondo.transform.position = posicion;
		posicion = referenciaFondo.transform.position;
		posicion.y = -(tamFondoy);
		referenciaFondo.transform.position = posicion;
		entrarFondo = alto/16;
        salirFondo = -(tamFondoy);	
		
		// pxComenzar times width/2 comes to about half the screen width (integer halving of an odd
		// texture width makes it slightly less), so the button rect is about half the screen on
		// each axis whatever the texture size; at 1920 wide, xComenzar is 960.
		pxComenzar = ancho / texturaBotonComenzar.width;
        xComenzar = (texturaBotonComenzar.width/2) * pxComenzar;
        pyComenzar = alto / texturaBotonComenzar.height;
        yComenzar = (texturaBotonComenzar.height/2) * pyComenzar;
		
		// The start button is parked at x = ancho, just past the right edge, at mid-screen height.
		posicion = referenciaBotonComenzar.transform.position;
		posicion.x = ancho;
		referenciaBotonComenzar.transform.position = posicion;
		posicion = referenciaBotonComenzar.transform.position;
		posicion.y = alto/2;
		referenciaBotonComenzar.transform.position = posicion;
		Debug.Log("refComenzar (x,y) = ("+ referenciaBotonComenzar.transform.position.x+","+ referenciaBotonComenzar.transform.position.y + ") -- tamX-tamY = "+xComenzar+"-"+yComenzar+"");
        // Font size is 42 by default, 32 below 900 wide and 62 above 1500; widths of exactly 960
        // and 1024 get 36, and the panel moves left by ancho/64 (at 1024: 128 - 16 = 112).
        tamFontInfo	= 42;
        if(ancho < 900){
        	tamFontInfo	= 32;
        }
        if(ancho > 1500){
        	tamFontInfo	= 62;
        }
		if(ancho == 960 || ancho == 1024){
			posicion = referenciaFondo.transform.position;
			posicion.x = ((ancho/4)-(ancho/8)) -(ancho/64);
			referenciaFondo.transform.position = posicion;
			tamFontInfo	=	36;
		}
		// Yes sits at a quarter of the width and No just right of center (at 1920: 480 and 990),
		// both hidden at y = -alto until dialogo drops them to alto*3/14 (about 231 at 1080).
		posicion = referenciaSi.transform.position;
		posicion.x = ((ancho/2)-(ancho/4));
		referenciaSi.transform.position = posicion;
		posicion = referenciaSi.transform.position;
		posicion.y = -(alto * 16/16);
		referenciaSi.transform.position = posicion;
		finalRefSi = (alto *3/14);
		
		posicion = referenciaNo.transform.position;
		posicion.x = ((ancho/2)+(ancho/64));
		referenciaNo.transform.position = posicion;
		posicion = referenciaNo.transform.position;
		posicion.y = -(alto * 16/16);
		referenciaNo.transform.position = posicion;
		finalRefNo = (alto *3/14);

	}
	
	
	public virtual void Update () {
		// Keyboard equivalent of clicking the start button in OnGUI; it also clears botonDialogo
		// before the next check, so the same Fire2 press cannot fall into the close branch below.
		if(Input.GetButtonDown("Fire2") && botonDialogo2	==	true){
			botonDialogo2	=	false;
			botonDialogo	=	false;
			audio.PlayOneShot(sonidoAvanzar);
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", 0.06f,"speed",1500));
			cambiarCamara("ladron");
			GameObject.Find ("Arriba").animation.Stop();
			
			PlayerScript movimientoO	=	(PlayerScript)personaje.GetComponent ("PlayerScript");
			PlayerScript.desactivar();
			
			startTime = Time.time;
			LerpIda = true;
			
			PersonajeA0 mostrarTiempo		=	(PersonajeA0)GetComponent ("PersonajeA0");
			PersonajeA0.mostrarTiempo			=	false;
			
			
			// Answers are still locked here, because botonesSioNo turns true only two seconds
			// later, so this Fire2 press cannot also accept the offer below.
			StartCoroutine(dialogo());
		}
		if(Input.GetButtonDown("Fire2") && botonDialogo	==	true){
				// On the offer text in either language this hides the panel and buttons and
				// returns to the game camera; the two Sensei lines form a two-step chain, where
				// the first press swaps the text and the second closes.
				if(info	==	"Je je je, Esto... tengo algo de mercancía. ¿Te interesaría echar un vistazo?" 
				|| 
				info	==	"Ha Ha Ha, I have some goods, “want to take a look?”"){
					iTween.MoveTo(referenciaSi, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					iTween.MoveTo(referenciaNo, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					camaraJuego.active = true;
					audio.PlayOneShot(sonidoAvanzar);
					iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", 0.06f,"speed",1500));
					personaje			= GameObject.FindWithTag ("Player");
					
					//Aqui activo el otro personaje porque estoy harto de indicaciones
					PlayerScript movimientoO	=	(PlayerScript)personaje.GetComponent ("PlayerScript");
					PlayerScript.activar();
					
					Porcentaje.mostrarPor		=	true;
					
					// null clears the label, and these string checks then fail until dialogo sets
					// the offer again.
					info	=	null;
					
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed",1500));

					cambiarCamara("juego");
				}
				else if(info	==	"Todavía te queda mucho, mi Uchi-Deshi...") {
						info	=	"No huyas Sensei. ¡¡SENSEIII!!";
				}
				else if(info	==	"No huyas Sensei. ¡¡SENSEIII!!") {
					iTween.MoveTo(referenciaSi, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					iTween.MoveTo(referenciaNo, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					camaraJuego.active = true;
					audio.PlayOneShot(sonidoAvanzar);
					iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", 0.06f,"speed",1500));
					personaje			= GameObject.FindWithTag ("Player");
					
					//Aqui activo el otro personaje porque estoy harto de indicaciones
					PlayerScript movimientoO	=	(PlayerScript)personaje.GetComponent ("PlayerScript");
					PlayerScript.activar();
					
					Porcentaje.mostrarPor		=	true;
					
					info	=	null;
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed",1500));
					cambiarCamara("juego");
				}
		}
		// Accepting stores nivel under Escena and loads the shop scene; espero is reset first
		// because it is static and would otherwise keep esperarTiempo from unlocking answers on a
		// later visit.
		if(Input.GetButtonDown("Fire2") && botonesSioNo	==	true){
				espero			=	true;
				botonesSioNo	=	false;
				Debug.Log ("PULSO SI");
				PlayerPrefs.SetString ("Escena", nivel);
					Application.LoadLevel("tienda8");
		}
		// Jump declines; it mirrors the No button in OnGUI.
		if(Input.GetButtonDown("Jump") && botonesSioNo	==	true){
				// Besides hiding everything, this path hands dialogue control back through
				// PersonajeA3.controlDialogo and shows the pause object, which the offer-closing
				// branches above do not.
				espero			=	true;
				botonesSioNo	=	false;
				Debug.Log ("PULSO NO");
				iTween.MoveTo(referenciaSi, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					iTween.MoveTo(referenciaNo, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					camaraJuego.active = true;
					audio.PlayOneShot(sonidoAvanzar);
					iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", 0.06f,"speed",1500));
					personaje			= GameObject.FindWithTag ("Player");
					
					//Aqui activo el otro personaje porque estoy harto de indicaciones
					PlayerScript movimientoO	=	(PlayerScript)personaje.GetComponent ("PlayerScript");
					PlayerScript.activar();
					
					PersonajeA3.controlDialogo			=	true;
					
					objetoPausaA0.mostrar				=	true;
					
					Porcentaje.mostrarPor		=	true;
					
					info	=	null;
					
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed",1500));

					cambiarCamara("juego");
		}
	}
	
	
	
	/// <summary>
	/// Unlocks answers after two seconds; the static espero guard allows only one wait at a time,
	/// and a call made while one is pending returns at once without unlocking anything.
	/// </summary>
	public virtual IEnumerator esperarTiempo(){
		if(espero == true){
			espero				=	false;
			yield return new WaitForSeconds(2);
			botonesSioNo		=	true;
		}
    }
	
	/// <summary>
	/// Only colliders tagged Player count; the button slides to x = xComenzar + ancho/8 (at 1920:
	/// 960 + 240 = 1200).
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit) {
		if(hit.gameObject.tag=="Player" && entrado		==	true){
			botonDialogo2	=	true;
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", (xComenzar+(ancho/8)), "easeType", "easeOutBack", "delay", 0.06f,"speed",1500));
		}
	
	}
	
	
	/// <summary>
	/// Leaving the trigger drops the start permission and hides the button and panel, but leaves
	/// botonesSioNo, the cameras and the player's movement state untouched.
	/// </summary>
	public virtual void OnTriggerExit	(Collider hit) {
			if(hit.gameObject.tag=="Player"){
				
				botonDialogo2	=	false;
				
				objetoPausaA0 objetoPausa	=	(objetoPausaA0)GetComponent ("objetoPausaA0");
				objetoPausaA0.mostrar			=	true;	
				
				PersonajeA0 mostrarTiempo	=	(PersonajeA0)GetComponent ("PersonajeA0");
				PersonajeA0.mostrarTiempo	=	true;			
			
				iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", 0.06f,"speed",1500));
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed",1500));
				// Empty rather than null; neither matches the close-branch strings, so a click on
				// the panel then does nothing.
				info	=	string.Empty;
				
				
			}
		
	}

	
	/// <summary>
	/// Starts the two-second answer timer, turns off PersonajeA3's dialogue control and the
	/// percentage display, then drops the panel and Yes/No buttons into view.
	/// </summary>
	public virtual IEnumerator dialogo(){
			
			StartCoroutine(esperarTiempo());
			
			botonDialogo				=	false;
			PersonajeA3.controlDialogo			=	false;
			Porcentaje.mostrarPor		=	false;
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0,"speed",1500));
			iTween.MoveTo(referenciaSi, iTween.Hash("y", finalRefSi, "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
			iTween.MoveTo(referenciaNo, iTween.Hash("y", finalRefNo, "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
			// The text appears one second in, after the slide; until then info holds no offer
			// string, so a panel click does not close anything yet. Any language value other than
			// Spanish gets English.
			yield return new WaitForSeconds(1);
			if(ManagerIdioma.idioma != "Spanish"){
				info				=	"Ha Ha Ha, I have some goods, “want to take a look?”";	
			}
			else{
				info				=	"Je je je, Esto... tengo algo de mercancía. ¿Te interesaría echar un vistazo?";
			}
	}
	
	
	
	/// <summary>
	/// Runs once per GUI event; each rect origin is the current transform position of its reference
	/// object, so iTween moves become on-screen motion.
	/// </summary>
	public virtual void OnGUI () {			
		//SET ESTILO
	aspecto2.label.fontSize=tamFontInfo;
	GUI.skin = aspecto2;
		
		
		// The Label style makes the texture button borderless; a click mirrors the Fire2 start in
		// Update. It is drawn even while parked at x = ancho, off screen.
		if (GUI.Button(new Rect(referenciaBotonComenzar.transform.position.x,referenciaBotonComenzar.transform.position.y,xComenzar,yComenzar),texturaBotonComenzar,"Label")) {
			botonDialogo2	=	false;
			audio.PlayOneShot(sonidoAvanzar);
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", 0.06f,"speed",1500));
			cambiarCamara("ladron");
			GameObject.Find ("Arriba").animation.Stop();
			
			PlayerScript movimientoO	=	(PlayerScript)personaje.GetComponent ("PlayerScript");
			PlayerScript.desactivar();
			
			startTime = Time.time;
			LerpIda = true;
			
			PersonajeA0 mostrarTiempo		=	(PersonajeA0)GetComponent ("PersonajeA0");
			PersonajeA0.mostrarTiempo			=	false;
			
			
			StartCoroutine(dialogo());
			
		}	
		// Yes/No are a fixed 200x200 pixels at any resolution, and unlike the keyboard path they
		// respond as soon as they are visible, without waiting for botonesSioNo.
		if (GUI.Button(new Rect(referenciaSi.transform.position.x,referenciaSi.transform.position.y,200,200), texturaSI)) {
				espero			=	true;
				botonesSioNo	=	false;
				Debug.Log ("PULSO SI");
				PlayerPrefs.SetString ("Escena", nivel);
					Application.LoadLevel("tienda8");
				
		}
		if (GUI.Button(new Rect(referenciaNo.transform.position.x,referenciaNo.transform.position.y,200,200), texturaNo)) {
				espero			=	true;
				botonesSioNo	=	false;
				Debug.Log ("PULSO NO");
				iTween.MoveTo(referenciaSi, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					iTween.MoveTo(referenciaNo, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					camaraJuego.active = true;
					audio.PlayOneShot(sonidoAvanzar);
					iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", 0.06f,"speed",1500));
					personaje			= GameObject.FindWithTag ("Player");
					
					//Aqui activo el otro personaje porque estoy harto de indicaciones
					PlayerScript movimientoO	=	(PlayerScript)personaje.GetComponent ("PlayerScript");
					PlayerScript.activar();
					
					
					PersonajeA3.controlDialogo			=	true;
					
					objetoPausaA0 objetoPausa		=	(objetoPausaA0)GetComponent ("objetoPausaA0");
					objetoPausaA0.mostrar				=	true;
					
					Porcentaje.mostrarPor		=	true;
					
					info	=	null;
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed",1500));
					
					cambiarCamara("juego");
		}
		
		// The panel is itself a label-styled button, so a click on it can close or advance the
		// text.
		if(GUI.Button (new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo, "Label")) {
			if(info	==	"Je je je, Esto... tengo algo de mercancía. ¿Te interesaría echar un vistazo?" 
				|| 
				info	==	"Ha Ha Ha, I have some goods, “want to take a look?”"){
					// StopAllCoroutines cancels a pending esperarTiempo so answers do not unlock
					// after the panel is gone, and because that wait never finishes, espero must
					// be reset here for the next dialogue to start its timer.
					StopAllCoroutines();
					botonesSioNo	=	false;
					espero			=	true;
					iTween.MoveTo(referenciaSi, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					iTween.MoveTo(referenciaNo, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					camaraJuego.active = true;
					audio.PlayOneShot(sonidoAvanzar);
					iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", 0.06f,"speed",1500));
					personaje			= GameObject.FindWithTag ("Player");
					
					//Aqui activo el otro personaje porque estoy harto de indicaciones
					PlayerScript movimientoO	=	(PlayerScript)personaje.GetComponent ("PlayerScript");
					PlayerScript.activar();
					
					Porcentaje.mostrarPor		=	true;
					
					info	=	null;
					
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed",1500));

					cambiarCamara("juego");
				}
				else if(info	==	"Todavía te queda mucho, mi Uchi-Deshi...") {
						info	=	"No huyas Sensei. ¡¡SENSEIII!!";
				}
				else if(info	==	"No huyas Sensei. ¡¡SENSEIII!!") {
					iTween.MoveTo(referenciaSi, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					iTween.MoveTo(referenciaNo, iTween.Hash("y", -(alto * 16/16), "easeType", "easeOutBack", "delay", 0.03f,"speed",2000));
					camaraJuego.active = true;
					audio.PlayOneShot(sonidoAvanzar);
					iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", 0.06f,"speed",1500));
					personaje			= GameObject.FindWithTag ("Player");
					
					//Aqui activo el otro personaje porque estoy harto de indicaciones
					PlayerScript movimientoO	=	(PlayerScript)personaje.GetComponent ("PlayerScript");
					PlayerScript.activar();
					
					Porcentaje.mostrarPor		=	true;
					
					info	=	null;
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed",1500));
					cambiarCamara("juego");
				}
			
			
			
		}
		// Texture and text are drawn after the button on the same rect, so they appear on top of
		// it.
		GUI.DrawTexture (new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo);
		GUI.Label (new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), info);

        // Restores aspecto so GUI drawn after this script is not styled with aspecto2.
        GUI.skin = aspecto;
	}
		
	/// <summary>
	/// "galrero" turns both cameras off and no other camera is switched on here, so the view then
	/// depends on camaraGalrero or another camera being active; any other string changes nothing.
	/// </summary>
	public virtual  void cambiarCamara ( string camara  ){
			switch (camara){
				case "juego":	
					camaraJuego.active = true;
					camaraLadron.active = false;
				break;
				case "galrero":	
					camaraJuego.active = false;
					camaraLadron.active = false;
				break;
				case "ladron":	
					camaraLadron.active = true;
					camaraJuego.active = false;
				break;
				}
	}
}
