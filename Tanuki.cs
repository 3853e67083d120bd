/*
 * Shows a one-line message panel while the player stands in this trigger, in English or Spanish
 * depending on ManagerIdioma.idioma, and hides the pause button and timer meanwhile. Entering
 * slides the panel down and fills in the text after short delays. Leaving slides the panel out.
 * Update then counts 100 frames and slides it out and clears it once more.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tanuki : MonoBehaviour {
	public string mensaje;
	public string mensajeIngles;
		
	public GUISkin aspecto;
	public Texture texturaFondo;
	public GameObject referenciaFondo;
	public GameObject kappa;
	public AudioClip sonido_kappa;
	private string info;
	//Variables para calibrar el tamaño del fondo en cualquier resolución.
	private float ancho;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	private float entrarFondo;
	private float salirFondo;
	public GUISkin aspecto2;
	/// <summary>
	/// Gates only the kappa animation, which plays on the first entry alone.
	/// </summary>
	private bool entrado=true;
	
	/// <summary>
	/// Frame counting is started by OnTriggerExit; re-entering resets both fields, which cancels
	/// the pending hide.
	/// </summary>
	private bool contamos=false;
	private int contador=0;
	/// <summary>
	/// Same layout as the dialogue controllers: at 1280x720 this gives an 800x135 panel, hidden at
	/// y = -135 and shown at y = 45.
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
	/// <summary>
	/// Counts frames, not seconds: at 60 fps the 100-frame limit is about 1.7 s. The check runs
	/// every frame, but contador returns to 0, so it fires once per exit.
	/// </summary>
	public void Update () {
		if(contamos){
			Debug.Log("CONTADOR "+contador);
			contador++;
		}
		if(contador>=100){
			contamos = false;
			iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
			info=string.Empty;
			contador=0;
		}
	}
	/// <summary>
	/// Coroutine trigger: the panel starts moving 0.3 s after entry and the text is set 0.3 s after
	/// that.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider hit) {
		if(hit.gameObject.tag == "Player"){
			//Ocultamos la Pausa.
			objetoPausaA2 cerrarBotonPausa = (objetoPausaA2)GetComponent("objetoPausaA2");
			objetoPausaA2.mostrar = false;
			PersonajeA2 ocultarTiempo = (PersonajeA2)GetComponent("PersonajeA2");
			PersonajeA2.mostrarTiempo = false;
			audio.PlayOneShot(sonido_kappa);
			contamos = false;
			contador = 0;
			if(entrado){
				entrado = false;
				kappa.animation.Play();
			}
			//Interacción con Kappa.
			yield return new WaitForSeconds(0.3f);//Tiempo de espera para iniciar un diálogo con Kappa.
			iTween.MoveTo(referenciaFondo,iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0f,"speed",1500));
			yield return new WaitForSeconds(0.3f);//Tiempo de espera para iniciar un diálogo con Kappa.
			// Any language value other than Spanish shows mensajeIngles.
			if(ManagerIdioma.idioma !="Spanish"){
				info=mensajeIngles;			
			}else{
				info=mensaje;
			}
		}
	}
	public void OnTriggerExit(Collider hit){
		if(hit.gameObject.tag == "Player"){
			
			contamos = true;
			//Mostramos la Pausa.
			objetoPausaA2 cerrarBotonPausa = (objetoPausaA2)GetComponent("objetoPausaA2");
			objetoPausaA2.mostrar = true;
			PersonajeA2 ocultarTiempo = (PersonajeA2)GetComponent("PersonajeA2");
			PersonajeA2.mostrarTiempo = true;
			iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
			info=string.Empty;
			entrado = false;
		}
	}
	
	/// <summary>
	/// The rectangle follows referenciaFondo, which iTween moves; the label is empty whenever info
	/// is null or empty.
	/// </summary>
	public void OnGUI () {
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),info);		
		GUI.skin = aspecto;
	}
}
