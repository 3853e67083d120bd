/*
 * Runs a scripted two-character conversation when the player enters this object's trigger. On
 * entry it stops player movement through PlayerMovement, hides the pause button and timer,
 * switches among four cameras and slides a text panel down from above the screen. The current line
 * held in info is the whole dialogue state: each click on the panel in OnGUI, or each Fire2 press
 * in Update, compares it with a known line and swaps in the next line along with the matching
 * speaker camera. The panel is drawn wherever referenciaFondo sits, so iTween moves that object
 * and OnGUI reads its position every frame. After the last line the player can move again, the
 * panel leaves and the gameplay camera returns.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class GalreroDialogController : MonoBehaviour {
	public GUISkin aspecto;
	public Texture texturaFondo;
	public GameObject referenciaFondo;
	public GameObject kappa;
	public AudioClip sonido_kappa;
	/// <summary>
	/// True until the first qualifying trigger entry; once cleared, the conversation does not start
	/// again for this instance, even after the player leaves the trigger.
	/// </summary>
	private bool entrado=true;
	/// <summary>
	/// Current dialogue text; while it is null or empty it matches no branch, so clicks and Fire2
	/// presses do nothing.
	/// </summary>
	private string info;
	private GameObject personaje;
	//Variables para calibrar el tamaño del fondo en cualquier resolución.
	private float ancho;
	private float alto;
	/// <summary>
	/// Panel size in pixels, computed once in Start from the screen size.
	/// </summary>
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	/// <summary>
	/// Target y for sliding the panel on screen (alto/16) and off it (-tamFondoy, one panel height
	/// above the top edge).
	/// </summary>
	private float entrarFondo;
	private float salirFondo;
	public GUISkin aspecto2;
	//CÁMARAS
	public Camera camaraJuego;
	public Camera camaraTanuki;
	public Camera camaraGalrero;
	public Camera camaraJuego2;
	public GameObject Arriba;
	//Animaciones extras
	public GameObject objetoAnimado;
	/// <summary>
	/// Set on entry and cleared on the final line; it gates only the Fire2 handling in Update.
	/// </summary>
	private bool botonDialogo=false;
	//AUDIOS
	public AudioClip sonidoAvanzar;
	public AudioClip sonidoFinal;
	/// <summary>
	/// Example at 1280x720: the panel is 800x135 at x = 320-160 = 160, hidden at y = -135 and shown
	/// at y = 45, with font size 42. At width 1024 the x becomes 256-128-16 = 112 and the font 36;
	/// that check runs last and replaces the default of 42.
	/// </summary>
	public void Start () {
		//configuración de tamaño del fondo.
		ancho = Screen.width;
		alto = Screen.height;
		//División de pantalla.
		tamFondox = ancho*10/16;
		tamFondoy = alto*3/16;
		float distFondoX = ancho/4-ancho/8;	
		Vector3 posicionFondo = referenciaFondo.transform.position;
		posicionFondo.x = distFondoX;
		referenciaFondo.transform.position = posicionFondo;
		// Reads the position back so that the y change keeps the x just written.
		posicionFondo = referenciaFondo.transform.position;
		posicionFondo.y = -tamFondoy;
		referenciaFondo.transform.position = posicionFondo;
		entrarFondo = alto/16;
		salirFondo = -tamFondoy;
		//Calibramos el tamaño de fuente dependiendo de la resolución de la cámara.
		tamFontInfo = 42;
		if(ancho<900){ tamFontInfo = 32;}
		if(ancho>1500){ tamFontInfo = 62;}
		if(ancho==960 || ancho == 1024){
			float distFondoX2 = ancho/4-ancho/8-ancho/64;	
			posicionFondo = referenciaFondo.transform.position;
			posicionFondo.x = distFondoX2;
			referenciaFondo.transform.position = posicionFondo;
			tamFontInfo = 36;
		}
	}
	public void Update () {
		// Keyboard or controller path; its branches mirror the click branches in OnGUI, since both
		// advance the same chain by string comparison.
		if(Input.GetButtonDown("Fire2") && botonDialogo){
			// The speaker alternates, and the camera switch in each branch picks who is shown with
			// the new line.
			if(info=="¿No estarás pensando ir, verdad?"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info="Por supuesto.";
			}else if(info=="Por supuesto."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("tanuki");
				info="Su poder es inmenso.";
			}else if(info=="Su poder es inmenso."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info="Lo sé.";
			}else if(info=="Lo sé."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("tanuki");
				info="Que los Dioses te acompañen, amigo";
			}else if(info=="Que los Dioses te acompañen, amigo"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info="Los Dioses están muertos...";
			}else if(info=="Los Dioses están muertos..."){
				// Final line: stop Fire2 input, return dialogue control, restore movement, clear
				// the text, slide the panel out and return to the gameplay camera.
				botonDialogo = false;
				PersonajeA3L2.controlDialogo = true;
				audio.PlayOneShot(sonidoFinal);
				//Reanudamos el juego.
				personaje = GameObject.FindWithTag("Player");
				PlayerMovement mover = (PlayerMovement)personaje.GetComponent("PlayerMovement");						
				PlayerMovement.activar();
				info=null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
				cambiarCamara("juego");
			}else if(info=="Todavía te queda mucho, mi Uchi-Deshi..."){
				info="No huyas Sensei. ¡¡SENSEIII!!";
			}else if(info=="No huyas Sensei. ¡¡SENSEIII!!"){
				//Reanudamos el juego.
				personaje = GameObject.FindWithTag("Player");
					PlayerMovement mover = (PlayerMovement)personaje.GetComponent("PlayerMovement");						
				PlayerMovement.activar();
				//Mostramos la pausa
				objetoPausaA3 mostrarBotonPausa = (objetoPausaA3)GetComponent("objetoPausaA3");
				objetoPausaA3.mostrar = true;
				PersonajeA3L2 controlDialogo = (PersonajeA3L2)GetComponent("PersonajeA3L2");
				PersonajeA3L2.controlDialogo = true;
				info=null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
			}
		}
	}
	/// <summary>
	/// Runs as a coroutine, so the wait below delays the dialogue without blocking the frame.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider hit) {
		// entrado is cleared inside this block, so later entries by the player skip all of it.
		if(hit.gameObject.tag == "Player" && entrado){
			// Set before any text appears; until dialogo fills info, Fire2 matches no branch.
			botonDialogo = true;
			objetoAnimado.animation.Stop();
			//Ocultamos la Pausa.
			objetoPausaA3 cerrarBotonPausa = (objetoPausaA3)GetComponent("objetoPausaA3");
			objetoPausaA3.mostrar = false;
			PersonajeA3L2 ocultarTiempo = (PersonajeA3L2)GetComponent("PersonajeA3L2");
			PersonajeA3L2.mostrarTiempo = false;
			entrado = false;
			// Resets Arriba to the identity rotation before the cutscene camera takes over.
			Arriba.transform.rotation = Quaternion.Euler(0,0,0);
			cambiarCamara("juego2");
			camaraJuego2.animation.Play();
			kappa.animation.Play();
			audio.PlayOneShot(sonido_kappa);
			//evitamos que el personaje se mueva mientras habla.
			personaje = GameObject.FindWithTag("Player");
			PlayerMovement mover = (PlayerMovement)personaje.GetComponent("PlayerMovement");						
			PlayerMovement.desactivar();
			//Interacción con Kappa.
			yield return new WaitForSeconds(1.5f);//Tiempo de espera para iniciar un diálogo con Kappa.
			camaraJuego2.animation.Play();
			// dialogo slides the panel in and waits 1 s more before setting the first line, so the
			// text appears 2.5 s after entry.
			StartCoroutine(dialogo());
		}
	}
	/// <summary>
	/// Leaving hides the panel and restores the pause button and timer; the empty text halts the
	/// chain, and because entrado stays false the conversation cannot restart.
	/// </summary>
	public void OnTriggerExit(Collider hit){
		if(hit.gameObject.tag == "Player"){
			//Mostramos la Pausa.
			objetoPausaA3 cerrarBotonPausa = (objetoPausaA3)GetComponent("objetoPausaA3");
			objetoPausaA3.mostrar = true;
			PersonajeA3L2 ocultarTiempo = (PersonajeA3L2)GetComponent("PersonajeA3L2");
			PersonajeA3L2.mostrarTiempo = true;
			iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
			info=string.Empty;
		}
	}
	/// <summary>
	/// Takes dialogue control from PersonajeA3L2 and slides the panel from y = -tamFondoy to
	/// alto/16 before showing the opening line.
	/// </summary>
	public IEnumerator dialogo(){
		PersonajeA3L2.controlDialogo = false;
			
		iTween.MoveTo(referenciaFondo,iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0f,"speed",1500));
		yield return new WaitForSeconds(1);
		info="¿No estarás pensando ir, verdad?";
	}
	public void OnGUI () {
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		
		// The whole panel is a button drawn in the Label style; a click advances the dialogue the
		// same way Fire2 does in Update.
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo,"Label")) {
			if(info=="¿No estarás pensando ir, verdad?"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info="Por supuesto.";
			}else if(info=="Por supuesto."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("tanuki");
				info="Su poder es inmenso.";
			}else if(info=="Su poder es inmenso."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info="Lo sé.";
			}else if(info=="Lo sé."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("tanuki");
				info="Que los Dioses te acompañen, amigo";
			}else if(info=="Que los Dioses te acompañen, amigo"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info="Los Dioses están muertos...";
			}else if(info=="Los Dioses están muertos..."){
				botonDialogo = false;
				PersonajeA3L2.controlDialogo = true;
				audio.PlayOneShot(sonidoFinal);
				//Reanudamos el juego.
				personaje = GameObject.FindWithTag("Player");
				PlayerMovement mover = (PlayerMovement)personaje.GetComponent("PlayerMovement");						
				PlayerMovement.activar();
				info=null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
				cambiarCamara("juego");
			}else if(info=="Todavía te queda mucho, mi Uchi-Deshi..."){
				info="No huyas Sensei. ¡¡SENSEIII!!";
			}else if(info=="No huyas Sensei. ¡¡SENSEIII!!"){
				//Reanudamos el juego.
				personaje = GameObject.FindWithTag("Player");
					PlayerMovement mover = (PlayerMovement)personaje.GetComponent("PlayerMovement");						
				PlayerMovement.activar();
				//Mostramos la pausa
				objetoPausaA3 mostrarBotonPausa = (objetoPausaA3)GetComponent("objetoPausaA3");
				objetoPausaA3.mostrar = true;
				PersonajeA3L2 controlDialogo = (PersonajeA3L2)GetComponent("PersonajeA3L2");
				PersonajeA3L2.controlDialogo = true;
				info=null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
			}
		}
		// Drawn after the button on each OnGUI pass with the same rectangle, so the texture and
		// text follow the panel while iTween moves it.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),info);		
		// Restores the default skin for any GUI drawn after this.
		GUI.skin = aspecto;
	}
	/// <summary>
	/// Activates exactly one of the four cameras by name; an unrecognised name changes nothing.
	/// </summary>
	public virtual void cambiarCamara(string camara){
		switch (camara){
		case "juego":
			camaraJuego.active = true;
			camaraTanuki.active = false;
			camaraGalrero.active = false;
			camaraJuego2.active = false;
			break;
		case "tanuki":
			camaraJuego.active = false;
			camaraTanuki.active = true;
			camaraGalrero.active = false;
			camaraJuego2.active = false;
			Debug.Log("CAMBIO LA CAMARA A TANUKI EN CASO");
			break;
		case "galrero":
			camaraJuego.active = false;
			camaraTanuki.active = false;
			camaraGalrero.active = true;
			camaraJuego2.active = false;
			break;
		case "juego2":
			camaraJuego2.active = true;
			camaraTanuki.active = false;
			camaraGalrero.active = false;
			camaraJuego.active = false;
			break;
		}
	}
}
