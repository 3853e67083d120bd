using UnityEngine;
using System.Collections;

//este codigo lo tienen todos los macacos y se encarga de lanzar el dialogo del macaco al detectar al personaje
[System.Serializable]
public class Macaco : MonoBehaviour {

	//mensaje en español
	public string mensaje;
	//mensaje en ingles
	public string mensajeIngles;
	//aspecto del dialogo
	public GUISkin aspecto;
	//textura del fondo del dialogo
	public Texture texturaFondo;
	//posicion del dialogo
	public GameObject referenciaFondo;
	//objeto kappa
	public GameObject kappa;
	//sonido de llegada del kappa
	public AudioClip sonido_kappa;
	//boolean que indica si el personaje ha activado al kappa
	private bool entrado;
	//variable que guarda el texto del dialogo
	private string info;
	//tamaño del ancho del dialogo
	private float ancho;
	//tamaño del alto del dialogo
	private float alto;
	//tamaño del ancho del fondo del dialogo
	private float tamFondox;
	//tamaño del alto del fondo del dialogo
	private float tamFondoy;
	//tamaño de las fuentes del dialogo
	private int tamFontInfo;
	//posicion de entrada del fondo del pergamino donde ira el dialogo
	private float entrarFondo;
	//posicion de salida del fondo del pergamino donde ira el dialogo
	private float salirFondo;
	//aspecto del dialogo
	public GUISkin aspecto2;
	//boolean que indica si hay que contar los frames transcurridos desde el cierre del mensaje para ocultarlo al llegar el contador a 100
	private bool contamos;
	//contador de frames transcurridos
	private int contador;
	
	/// <summary>
	/// Armed so the kappa animation plays only on the first visit, while the message itself repeats
	/// on every entry.
	/// </summary>
	public Macaco()
	{
		entrado=true;
	}

	// Use this for initialization
	void Start () {
		ancho = Screen.width;
		alto = Screen.height;
		tamFondox = ancho*10/16;
		tamFondoy = alto*3/16;
		float x = ancho/4 - ancho/8;
		Vector3 position=referenciaFondo.transform.position;
		position.x=x;
		referenciaFondo.transform.position=position;
		float y = -tamFondoy;
		position=referenciaFondo.transform.position;
		position.y=y;
		referenciaFondo.transform.position=position;
		//posiciones de subida y bajada del dialogo
		entrarFondo = alto/16;
		salirFondo = -tamFondoy;
		// 42 is the base size; under 900 wide it drops to 32, over 1500 it rises to 62.
		tamFontInfo = 42;
		//tamaño de las fuentes del dialogo y restricciones a diversas resoluciones ya que con 42, cuando la pantalla es menor de 900 la fuente es muy pequeña y cuando es mayor de 1500 es muy grande
		if (ancho<900)
			tamFontInfo = 32;
		if (ancho>1500)
			tamFontInfo = 62;
		//menus con resolucion 960 y 1024 son extraños por lo que se adecuan manualmente sus tamaño y posicion
		if(ancho==960 || ancho==1024)
		{
			float x2 = ancho/4 - ancho/8 - ancho/64;
			position=referenciaFondo.transform.position;
			position.x=x2;
			referenciaFondo.transform.position=position;
			tamFontInfo = 36;
		}

	}
	
	// Update is called once per frame
	void Update () {
		// Counting is in frames, not seconds, so the 100-frame hide delay gets shorter as the
		// frame rate rises.
		if(contamos)
		{
			Debug.Log("CONTADOR "+contador);
			contador++;
		}
		// After 100 frames the scroll is sent away again and the counter resets, so a late text
		// set by OnTriggerEnter gets cleared.
		if (contador>=100)
		{
			contamos=false;
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed",1500));
			info=string.Empty;
			contador=0;
		}
	}

	//metodo que se activa al entrar en contacto con un objeto. En este caso se activara cuando galrero entre en contacto con el kappa
	IEnumerator OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.tag=="Player")
		{
			objetoPausaA3 objPausa = (objetoPausaA3) GetComponent("objetoPausaA3");
			objetoPausaA3.mostrar=false;
			PersonajeA3.mostrarTiempo=false;
			audio.PlayOneShot(sonido_kappa);
			contamos=false;
			contador=0;
			if(entrado)
			{
				entrado=false;
				kappa.animation.Play();
			}
			// Leaving within these 0.6 s still lets the coroutine slide the scroll in and set the
			// text afterwards; the frame counter started on exit hides it later.
			yield return new WaitForSeconds(0.3f);
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0, "speed",1500));
			yield return new WaitForSeconds(0.3f);
			if (ManagerIdioma.idioma!= "Spanish")
				info=mensajeIngles;
			else 
				info=mensaje;
		}
	}

	//metodo que se activa al abandonar el objeto que se esta rozando. En este caso al abandonar el kappa
	void OnTriggerExit(Collider hit)
	{
		if(hit.gameObject.tag=="Player")
		{
			// Starts the frame countdown in Update that hides the scroll a second time.
			contamos=true;
			objetoPausaA3 objPausa = (objetoPausaA3) GetComponent("objetoPausaA3");
			objetoPausaA3.mostrar=true;
			PersonajeA3 mostrarTiempo = (PersonajeA3) GetComponent("PersonajeA3");
			PersonajeA3.mostrarTiempo=true;
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed",1500));
			info=string.Empty;
			
		}
	}

	//metodo que dibuja el dialogo
	void OnGUI()        
	{   
		aspecto2.label.fontSize= tamFontInfo;
		GUI.skin=aspecto2;
		GUI.DrawTexture (new Rect (referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo);
		GUI.Label (new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), info);
		GUI.skin=aspecto;
		
	}

}
