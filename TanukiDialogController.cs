/*
 * Plays a three-line introduction the first time the player touches this trigger, in English
 * unless ManagerIdioma.idioma is Spanish. Entry removes powers, hides the pergamino icon, stops
 * player movement, switches to the Tanuki camera and slides a text panel in, and dialogo sets the
 * opening line after 1 s. The current line in info is the dialogue state. It advances when the
 * panel is clicked in OnGUI or when Fire2 is pressed in Update, and every step accepts either
 * language's text. The last line restores powers, the icon and movement, saves the tanuki
 * PlayerPrefs flag and returns to the gameplay camera.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class TanukiDialogController : MonoBehaviour {
	public GUISkin aspecto;
	public Texture texturaFondo;
	public GameObject referenciaFondo;
	public GameObject kappa;
	public AudioClip sonido_kappa;
	public AudioClip sonidoAvanzar;
	public AudioClip sonidoFinal;
	/// <summary>
	/// Blocks a second start within this instance; the saved flag blocks it across sessions.
	/// </summary>
	private bool entrado=true;
	private string info;
	private GameObject personaje;
	//Variables para calibrar el tamaño del fondo en cualquier resolución.
	private float ancho;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	private float entrarFondo;
	private float salirFondo;
	public GUISkin aspecto2;
	//CÁMARAS
	public Camera camaraJuego;
	public Camera camaraTanuki;
	/// <summary>
	/// True from entry until the final line; Fire2 is ignored at any other time.
	/// </summary>
	private bool botonDialogo=false;
	
	/// <summary>
	/// Layout as in the other dialogue panels: at 800x600 the font is 32 and the panel is 500x112.5
	/// at x = 200-100 = 100, shown at y = 37.5.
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
		// Each branch matches either language's version of the current line and picks the next
		// line in the active language; the branches mirror the button handling in OnGUI.
		if(Input.GetButtonDown("Fire2") && botonDialogo){
			if(info=="Tu debes ser Galrero." || info == "You must be Galrero."){
				audio.PlayOneShot(sonidoAvanzar);
				if(ManagerIdioma.idioma != "Spanish"){
					info="Kappa told me that you would be coming. My name is Tanuki.";
				}else{
					info="Kappa avisarme de que llegarías. Mi nombre es Tanuki.";
				}
			}else if(info=="Kappa avisarme de que llegarías. Mi nombre es Tanuki." 
					|| info == "Kappa told me that you would be coming. My name is Tanuki."){
				audio.PlayOneShot(sonidoAvanzar);
				if(ManagerIdioma.idioma != "Spanish"){
					info="I´ll be your guid through the Abyss.";
				}else{
					info="Seré yo quién te guíe a través de este abismo.";
				}
			}else if(info=="Seré yo quién te guíe a través de este abismo."
					 || info == "I´ll be your guid through the Abyss."){
				// Final step: setting the tanuki flag to 1 makes the entry check fail from now on,
				// including in later runs, since PlayerPrefs persists.
				botonDialogo = false;
				PersonajeA2.usarPoderes = true;
				PlayerPrefs.SetInt("tanuki",1);
				audio.PlayOneShot(sonidoFinal);
				//Reanudamos el juego.
				personaje = GameObject.FindWithTag("Player");
				PersonajeA2.activarPergamino();
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");						
				PlayerScript.activar();
				info=null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
				cambiarCamara("juego");
			}
		}
	}
	public void OnTriggerEnter(Collider hit) {
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save starts the dialogue.
		if(hit.gameObject.tag == "Player" && entrado && PlayerPrefs.GetInt("tanuki")==0){
			botonDialogo = true;
			PersonajeA2.usarPoderes = false;
			cambiarCamara("tanuki");
			kappa.animation.Play();
			// Looked up by name on each entry; stops Arriba's animation during the conversation.
			GameObject.Find("Arriba").animation.Stop();
			//Ocultamos la Pausa.
			objetoPausaA2 cerrarBotonPausa = (objetoPausaA2)GetComponent("objetoPausaA2");
			objetoPausaA2.mostrar = false;
			PersonajeA2 ocultarTiempo = (PersonajeA2)GetComponent("PersonajeA2");
			PersonajeA2.mostrarTiempo = false;
			//Desactivamos el icono del pergamino.
			PersonajeA2.desactivarPergamino();
			entrado = false;
			audio.PlayOneShot(sonido_kappa);
			//evitamos que el personaje se mueva mientras habla.
			personaje = GameObject.FindWithTag("Player");
			PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");						
			PlayerScript.desactivar();
			//Interacción con Kappa.
			StartCoroutine(dialogo());
		}
	}
	/// <summary>
	/// Leaving hides the panel and restores the pause button and timer; the empty text matches no
	/// branch, so the chain stops there.
	/// </summary>
	public void OnTriggerExit(Collider hit){
		if(hit.gameObject.tag == "Player"){
			//Mostramos la Pausa.
			objetoPausaA2 cerrarBotonPausa = (objetoPausaA2)GetComponent("objetoPausaA2");
			objetoPausaA2.mostrar = true;
			PersonajeA2 ocultarTiempo = (PersonajeA2)GetComponent("PersonajeA2");
			PersonajeA2.mostrarTiempo = true;
			iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
			info=string.Empty;
		}
	}
	/// <summary>
	/// Takes dialogue control from PersonajeA2 and brings the panel in before the first line; input
	/// is ignored during the 1 s wait because info holds no matching line.
	/// </summary>
	public IEnumerator dialogo(){
		PersonajeA2.controlDialogo = false;
			
		iTween.MoveTo(referenciaFondo,iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0f,"speed",1500));
		yield return new WaitForSeconds(1);
		if(ManagerIdioma.idioma != "Spanish"){
			info="You must be Galrero.";
		}else{
			info="Tu debes ser Galrero.";
		}
	}
	public void OnGUI () {
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		
		// The panel doubles as a Label-styled button; a click advances the same chain as Fire2.
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo,"Label")) {
			
			if(info=="Tu debes ser Galrero." || info == "You must be Galrero."){
				audio.PlayOneShot(sonidoAvanzar);
				if(ManagerIdioma.idioma!="Spanish"){
					info="Kappa told me that you would be coming. My name is Tanuki.";
				}else{
					info="Kappa avisarme de que llegarías. Mi nombre es Tanuki.";
				}
			}else if(info=="Kappa avisarme de que llegarías. Mi nombre es Tanuki." 
				     || info == "Kappa told me that you would be coming. My name is Tanuki."){
				audio.PlayOneShot(sonidoAvanzar);
				if(ManagerIdioma.idioma !="Spanish"){
					info="I´ll be your guid through the Abyss.";
				}else{
					info="Seré yo quién te guíe a través de este abismo.";
				}
			}else if(info=="Seré yo quién te guíe a través de este abismo." || info =="I´ll be your guid through the Abyss."){
				botonDialogo = false;
				PersonajeA2.usarPoderes = true;
				PlayerPrefs.SetInt("tanuki",1);
				audio.PlayOneShot(sonidoFinal);
				//Reanudamos el juego.
				personaje = GameObject.FindWithTag("Player");
				PersonajeA2.activarPergamino();		
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");						
				PlayerScript.activar();
				info=null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
				cambiarCamara("juego");
			}
		}
		// The texture and text are drawn over the button rectangle on each pass, following
		// referenciaFondo while iTween moves it.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),info);		
		GUI.skin = aspecto;
	}
	/// <summary>
	/// Switches between the two cameras; any other name leaves both as they are.
	/// </summary>
	public virtual void cambiarCamara(string camara){
		switch (camara){
		case "juego":
			camaraJuego.active = true;
			camaraTanuki.active = false;
			break;
		case "tanuki":
			camaraJuego.active = false;
			camaraTanuki.active = true;
			break;
		}
	}
}
