/*
 * Runs a scripted conversation in Spanish or English when the player enters this trigger while the
 * saved "secuencia" key is 20. OnTriggerEnter freezes the player and switches to the "macaco"
 * camera. After one second it starts dialogo, which slides the text box onto the screen and shows
 * the first line. The text in info is itself the dialogue state: a Fire2 press in Update or a
 * click on the box in OnGUI matches the current line in either language, plays a sound, switches
 * camera and sets the next line. The last step saves "secuencia" as 21, gives control back, slides
 * the box away and returns to the game camera.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MonoDialogoA3 : MonoBehaviour{
	
public GUISkin aspecto, aspecto2;
	
	public Texture texturaFondo;
	public GameObject referenciaFondo;
	public GameObject kappa;
	
	public AudioClip sonido_kappa;
	
	bool entrado = true;
	/// <summary>
	/// Current line shown in the box and the dialogue state; null matches no step in Update or
	/// OnGUI.
	/// </summary>
	string info;
	
	private GameObject personaje;
	
	private float ancho;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	
	/// <summary>
	/// Screen y targets for iTween: entrarFondo slides the box in, salirFondo parks it above the
	/// top edge of the GUI area.
	/// </summary>
	private float entrarFondo;
	private float salirFondo;
	
	public Camera camaraJuego, camaraMacaco, camaraGalrero;
	public GameObject Arriba;

	public AudioClip sonidoAvanzar;
	public AudioClip sonidoFinal;
			
	/// <summary>
	/// Lays out the box once from the screen size read here; at 1280x720 the box is 800x135, x is
	/// 320-160=160, it starts at y -135 and slides in to y 45.
	/// </summary>
	public virtual void Start (){
		
		ancho = Screen.width;
		alto = Screen.height;
		
		tamFondox = ((ancho*10)/16);
		tamFondoy = ((alto*3)/16);
		
		var posicionX = ((ancho/4) - (ancho/8));
		
		var nuevaPosicion1 = referenciaFondo.transform.position;
		
		nuevaPosicion1.x = posicionX;
		
		referenciaFondo.transform.position = nuevaPosicion1;
	
		var posicionE = -tamFondoy;
		
		var nuevaPosicion2 = referenciaFondo.transform.position;
		
		nuevaPosicion2.y = posicionE;
		
		referenciaFondo.transform.position = nuevaPosicion2;
		
		entrarFondo = alto/16;
		salirFondo = -tamFondoy;
		
		// Font size is 42 by default, 32 below 900 px wide and 62 above 1500; widths of exactly
		// 960 or 1024 are checked last and get 36.
		tamFontInfo = 42;
		 
		if (ancho < 900){
			tamFontInfo = 32;
		}
		
		if (ancho > 1500){
			tamFontInfo = 62;
		}
		
		//calculos para resoluciones 960x540(640x480) y 1024x576(640x480)
		if (ancho == 960 || ancho == 1024){
			
			//Correcion en posicionX
			var posicionXM = ((ancho/4) - (ancho/8) - (ancho/64));
			
			// Shifts x further left by ancho/64; at 960 wide that gives 240-120-15=105.
			var nuevaPosicion1M = referenciaFondo.transform.position;
			
			nuevaPosicion1M.x = posicionXM;
			
			referenciaFondo.transform.position = nuevaPosicion1M;
			
			tamFontInfo = 36;
			
			}
		
		
	}

	
	/// <summary>
	/// Fire2 advances the dialogue the same way a click on the box does in OnGUI; each branch
	/// accepts both language forms of a line.
	/// </summary>
	public virtual void Update (){
		if (Input.GetButtonDown("Fire2")){
		if(info == "Un Shinobi... hace mucho tiempo desde que pasó el último por aquí." || info == "A Shinobi...It´s been a long time since the last one has crosses through here."){
				audio.PlayOneShot(sonidoAvanzar);
				
				// The next line is chosen by ManagerIdioma.idioma at the moment of advancing; any
				// value other than "Spanish" gives English.
				if (ManagerIdioma.idioma != "Spanish"){
				 info = "Usually onl y the SHINOBITO ARMY pass through this place.";
				}else{
				info = "Tan sólo el SHINOBITO ARMY suele cruzar este lugar.";
				}
				
				
			}
			else if(info == "Tan sólo el SHINOBITO ARMY suele cruzar este lugar." || info == "Usually onl y the SHINOBITO ARMY pass through this place."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				
				if (ManagerIdioma.idioma != "Spanish"){
					info = "Will you help me?";
				} else {
					info = "¿Me ayudarás?";
				}
				
			}
			else if(info == "¿Me ayudarás?" || info == "Will you help me?"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("macaco");
				
				if (ManagerIdioma.idioma != "Spanish"){
					info = "Maybe.";
				} else {
					info = "Quizás.";
				}
				
			}
			else if(info == "Quizás." || info == "Maybe."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info = "...";
				
			}
			else if(info == "..."){
				// Final step: restores powers, player and scroll, and stores 21 so OnTriggerEnter,
				// which needs 20, does not start the conversation again.
				PersonajeA3.usarPoderes = true;
				PlayerPrefs.SetInt("secuencia", 21);
				audio.PlayOneShot(sonidoFinal);
				
				PlayerScript.activar();
				PersonajeA3.activarPergamino();
				
				objetoPausaA3.mostrar  = true;
				
				PersonajeA3.controlDialogo = true;
				
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f, "speed",1500));
				cambiarCamara("juego");
				
				
			}
		}
			
	}
	
	/// <summary>
	/// Coroutine, so it can wait one second before starting dialogo.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider hit){
		if(hit.gameObject.tag == "Player" && PlayerPrefs.GetInt("secuencia") == 20){
			PersonajeA3.usarPoderes = false;
			cambiarCamara("macaco");

			kappa.animation.Play("monkey");
			PersonajeA3.desactivarPergamino();
			PlayerScript.desactivar();
			
			// Stops the animation of the scene object named "Arriba", found by name and not
			// through the Arriba field.
			GameObject.Find("Arriba").animation.Stop();//parar la animacion de pronto
			
			objetoPausaA3 codPausa = (objetoPausaA3)GetComponent("objetoPausaA3");
			objetoPausaA3.mostrar  = false;
			
			PersonajeA3 muestraTiempo = (PersonajeA3)GetComponent("PersonajeA3");
			PersonajeA3.mostrarTiempo = false;
			
			audio.PlayOneShot(sonido_kappa);

			yield return new WaitForSeconds(1);
			StartCoroutine(dialogo());
		}
		
	}
	
	/// <summary>
	/// Restores the pause and time displays and slides the box out; the empty text it leaves is not
	/// null, so a later click on the box in OnGUI reaches the final branch.
	/// </summary>
	public virtual void OnTriggerExit (Collider hit){
		if(hit.gameObject.tag == "Player"){
			objetoPausaA3 codPausa = (objetoPausaA3)GetComponent("objetoPausaA3");
			objetoPausaA3.mostrar  = true;
			
			PersonajeA3 muestraTiempo = (PersonajeA3)GetComponent("PersonajeA3");
			PersonajeA3.mostrarTiempo = true;
			
			iTween.MoveTo(referenciaFondo, iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f, "speed",1500));
			
			info = string.Empty;
			
		}
	}
	
	/// <summary>
	/// Takes dialogue control away from PersonajeA3, slides the box down to entrarFondo, and sets
	/// the first line only after one second.
	/// </summary>
	public virtual IEnumerator dialogo (){
		
		PersonajeA3.controlDialogo = false;
			
		iTween.MoveTo(referenciaFondo, iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0f,"speed",1500));
		yield return new WaitForSeconds(1);
		if (ManagerIdioma.idioma != "Spanish"){
			info = "A Shinobi...It´s been a long time since the last one has crosses through here.";
		} else {
			info = "Un Shinobi... hace mucho tiempo desde que pasó el último por aquí.";
		}
	}	
	/// <summary>
	/// Uses skin aspecto2 with the computed font size for the box and restores aspecto at the end
	/// of every GUI pass.
	/// </summary>
	public virtual void OnGUI (){
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
			// An invisible Label-style button covers the box, so a click anywhere on it advances;
			// the null check runs after GUI.Button.
			if (GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo,"Label") && info != null){
      	if(info == "Un Shinobi... hace mucho tiempo desde que pasó el último por aquí." || info == "A Shinobi...It´s been a long time since the last one has crosses through here."){
				audio.PlayOneShot(sonidoAvanzar);
				
				if (ManagerIdioma.idioma != "Spanish"){
					info = "Usually onl y the SHINOBITO ARMY pass through this place.";
				} else {
					info = "Tan sólo el SHINOBITO ARMY suele cruzar este lugar.";
				}
				
				
			}
			else if(info == "Tan sólo el SHINOBITO ARMY suele cruzar este lugar." || info == "Usually onl y the SHINOBITO ARMY pass through this place."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				
				if (ManagerIdioma.idioma != "Spanish"){
					info = "Will you help me?";
				} else {
					info = "¿Me ayudarás?";
				}
				
				
			}
			else if(info == "¿Me ayudarás?" || info == "Will you help me?"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("macaco");
				
				if (ManagerIdioma.idioma != "Spanish"){
					info = "Maybe.";
				} else {
					info = "Quizás.";
				}
				
				
			}
			else if(info == "Quizás." || info == "Maybe."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info = "...";
				
			}
			else{
				PersonajeA3.usarPoderes = true;
				PlayerPrefs.SetInt("secuencia", 21);
				audio.PlayOneShot(sonidoFinal);
				
				PlayerScript.activar();
				PersonajeA3.activarPergamino();
				
				objetoPausaA3 codPausa = (objetoPausaA3)GetComponent("objetoPausaA3");
				objetoPausaA3.mostrar  = true;
				
				PersonajeA3 muestraTiempo = (PersonajeA3)GetComponent("PersonajeA3");
				PersonajeA3.controlDialogo = true;
				
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f, "speed",1500));
				cambiarCamara("juego");
				
			}
		}
		
		// Background first, then the text on top, both in the rectangle that iTween moves.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo);
		
		GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),info);
		
		GUI.skin = aspecto;
		
	}
	
	/// <summary>
	/// Activates exactly one of the three cameras; a name not listed leaves all three unchanged.
	/// </summary>
	public virtual void cambiarCamara (string camara) {
		switch (camara) {
		case "juego":
			camaraJuego.active = true;
			camaraMacaco.active = false;
			camaraGalrero.active = false;
			break;
		case "macaco":
			camaraJuego.active = false;
			camaraMacaco.active = true;
			camaraGalrero.active = false;
			break;
		case "galrero":
			camaraJuego.active = false;
			camaraMacaco.active = false;
			camaraGalrero.active = true;
			break;
		}
		
	}
	
	public virtual void Main (){
	 
	}
}
