using UnityEngine;
using System.Collections;

/// <summary>
/// Video tutorial dialog with two fixed lines. It only fires when the saved "secuencia" equals
/// secuenciaACargar, and advances it to secuenciaAGuardar when finished.
/// </summary>
public class triggerVideo : MonoBehaviour 
{
	private bool comenzarTutorial = false;
	
	//Aspecto	
	public GUISkin aspecto; 
	
	//Fondo
	public Texture texturaFondo;
	public GameObject referenciaFondo;
	
	//Dialogo del video
	private bool entrado = true;
	/// <summary>
	/// Dialog state is the text itself: null means hidden, and the exact Spanish or English strings
	/// select the step.
	/// </summary>
	private string info;
	private GameObject personaje;	//Personaje
	private float ancho;	// ancho de pantalla
	private float alto;		// alto de pantalla
	private float tamFondox;   //Tamaño laterales del fondo
	private float tamFondoy; 
	private int tamFontInfo;	//Tamaño de la fuente del dialogo
	private float entrarFondo; 	// movimiento del FONDO
	private float salirFondo; 	// movimiento del FONDO
	
	//Aspecto
	public GUISkin aspecto2; 
	
	//variables para el movimiento de la camara
	private bool LerpIda;		//bool para que empiece el movimiento de la camara
	private bool LerpVuelta;	//bool para que empiece el movimiento de la camara		
	private Vector3 endPoint;	//Posicion final hacia la que se mueve la camara
	private Vector3 startPoint;	//Posicion inicial la camara
	public float duracionIda = 1.0f; //La velocidad para ir (acelerar)
	public float duracionVuelta = 1.0f; //La velocidad para volver (desacelerar)
	public int tiempoIda = 1; //Tiempo que esperarla la camara antes de ir
	public int tiempoVuelta = 3; //Tiempo que esperarla la camara antes de volver
	private float startTime;	//Mide el tiempo para ir
	private float toIn;		//Mide el tiempo para volver				
	private Vector3 posCam;	//Posicion de la camara
	
	//Porcentaje (no debe verse en el video tutorial)
	private Porcentaje ocultarPor;		//Script
	
	//Muros de la vista Throw M code
	public GameObject camaraJuego; //Camara normal de juego (se desactiva para que haya solo una camara activa)
	public GameObject camMuros; //Camara que se activa al entrar en el collider del tutorial de muros 
	
	
	public int secuenciaACargar;	// Secuencia a cargar para comprobar si se activa o no el trigger
	public int secuenciaAGuardar;	// Secuencia a guardar == secuenciaACargar + 1
	
	
	//Sonidos
	public AudioClip sonidoAvanzar;  //Al pasar de dialogo
	
	//Pulsar botón para pasar dialogo
	private bool botonDialogo;	//Para comprobar si ya se ha entrado en el Collider del Tutorial, antes de poder pasar dialogos
	
	public triggerVideo ()
	{
		entrado = true;
		

		float tiempoIda = 1.0f;
		float tiempoVuelta = 3.0f;
		
		this.duracionIda = 1.0f;
		this.duracionVuelta = 1.0f;
		this.tiempoIda = (int)tiempoIda;
		this.tiempoVuelta = (int)tiempoVuelta;
	}
	
	public void Start()
	{
		personaje = GameObject.FindWithTag("Player");
		ocultarPor = (Porcentaje)GetComponent("Porcentaje");
		
		ancho = Screen.width;
        alto = Screen.height;
		
		tamFondox = (ancho*10)/16;
        tamFondoy = (alto*3)/16;
		
		//Posicion de la imagen de fondo 
		entrarFondo = alto/16;
		// ancho/4 - ancho/8 = ancho/8; for example, 1280 wide puts the panel at x = 160.
		float entrarImagen = ((ancho/4) - (ancho/8));
		
        Vector3 posFondo = referenciaFondo.transform.position;
        posFondo.x = entrarImagen;  // posicion inicial del fondo en el eje x
        posFondo.y = -tamFondoy;            // posicion inicial del fondo en el eje y
        referenciaFondo.transform.position = posFondo;
		salirFondo = -tamFondoy;   //Sale del personaje
		
		//Tamaño del texto del dialogo
		tamFontInfo = 42;
		if (ancho < 900)
			tamFontInfo = 32;
		if (ancho > 1500)
			tamFontInfo = 62;

		
		// At 960 and 1024 widths the panel shifts a further ancho/64 left and uses a 36 pt font.
		if (ancho == 960 || ancho == 1024)
		{
			float entrarImagen2 = ((ancho/4) - (ancho/8) - (ancho/64)); 
			Vector3 posFondo2 = referenciaFondo.transform.position;
			posFondo2.x = entrarImagen2;
			referenciaFondo.transform.position = posFondo2;
			tamFontInfo = 36;
		}
		
	}
	
	public void Update()
	{
		//Pasar de Dialogo
		if (Input.GetButtonDown("Fire2") && botonDialogo == true)	//Botón x del Mando
			if (info == "Debo entrenar duro. Debo ser más fuerte." || info == "I must train hard. I must be stronger.")
			{
				audio.PlayOneShot(sonidoAvanzar);
				if (ManagerIdioma.idioma != "Spanish")
					info = "You never know whtn Sensei will try it again...";
				else
					info = "Nunca se sabe cuando Sensei podría intentarlo de nuevo...";
			}
			else if (info == "Nunca se sabe cuando Sensei podría intentarlo de nuevo..." || info == "You never know whtn Sensei will try it again...")
			{
				botonDialogo = false;
				audio.PlayOneShot(sonidoAvanzar);
				personaje = GameObject.FindWithTag("Player");
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");	//Activar Script del Personaje
				PlayerScript.activar();
				PersonajeA3 controlador = (PersonajeA3)GetComponent("PersonajeA3");
				PersonajeA3.controlDialogo = true;
				objetoPausaA3 pausa = (objetoPausaA3)GetComponent("objetoPausaA3");
				objetoPausaA3.mostrar = true;
				Porcentaje.mostrarPor = true;	//Volver a mostrar los porcentajes
				info = null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
				LerpIda = false;
				toIn = Time.time;
				LerpVuelta = true;
				// Saving the next sequence is what stops this trigger firing again on a later
				// entry.
				PlayerPrefs.SetInt("secuencia",secuenciaAGuardar);
				Debug.Log("Secuencia " + PlayerPrefs.GetInt("secuencia"));
			}
		
		if(LerpIda == true)
			camMuros.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0,1,((Time.time - startTime)/duracionIda))); //Cambio suave entre medias
		
		if(LerpVuelta == true)
		{
			camMuros.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0,1,((Time.time - toIn)/duracionVuelta))); //Cambio suave entre medias
			
			// After the return glide, control goes back to the game camera, and LerpVuelta is
			// cleared so this block runs only once.
			if ((Time.time - toIn)/duracionVuelta >= 1)
			{
				camMuros.transform.parent = personaje.transform;	//La camara vuelve a seguir al player
				camMuros.active = false;
				camaraJuego.active = true;
				PlayerScript.activar();
				LerpVuelta = false;
			}
		}

	}
	
	public void OnTriggerEnter(Collider hit)
	{
		// Unlike triggerTori there is no entrado check, so the sequence value alone gates
		// re-entry.
		if(hit.gameObject.tag == "Player" && PlayerPrefs.GetInt("secuencia") == secuenciaACargar)	//Si el Personaje choca con el Collider
		{
			botonDialogo = true;
			GameObject.Find("Arriba").animation.Stop();
			camaraJuego.active = false;	//Desactivo la camara normal de juego
			camMuros.active = true;		//Activo la camara del tutorial
			camMuros.transform.parent = null;	//No tiene padre
			posCam = camMuros.transform.position;	//Posicion Camara
			startPoint = camMuros.transform.position;
			endPoint = new Vector3 (personaje.transform.position.x+2, personaje.transform.position.y+2, personaje.transform.position.z-2);
			startTime = Time.time;	//Para poder hacer el cambio suave
			LerpIda = true; //Lerp es el cambio suave de un lado a otro
			PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");	//Script del Personaje
			PlayerScript.desactivar();	//Desactivar toda la funcionalidad del Personaje
			Porcentaje.mostrarPor = false;	//Ocultar Porcentaje
			StartCoroutine(dialogo2());
		}
	}
	
	/// <summary>
	/// Waits 1 s before sliding the panel in and another 1 s before showing the first line, so
	/// clicks or Fire2 presses before then match no step.
	/// </summary>
	public IEnumerator dialogo2()
	{
		Personaje.controlDialogo = false;
		yield return new WaitForSeconds(1);
		iTween.MoveTo(referenciaFondo,iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0f,"speed",1500));
		yield return new WaitForSeconds(1);
		if (ManagerIdioma.idioma != "Spanish")
			info = "I must train hard. I must be stronger.";
		else
			info = "Debo entrenar duro. Debo ser más fuerte.";
	}
	
	
	public void OnGUI()
	{
		//Fondo

		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;

		// The whole panel acts as the advance button. This branch does not clear botonDialogo,
		// unlike the Update path.
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
			if (info == "Debo entrenar duro. Debo ser más fuerte." || info == "I must train hard. I must be stronger.")
			{
				audio.PlayOneShot(sonidoAvanzar);
				if (ManagerIdioma.idioma != "Spanish")
					info = "You never know whtn Sensei will try it again...";
				else
					info = "Nunca se sabe cuando Sensei podría intentarlo de nuevo...";
			}
			else if (info == "Nunca se sabe cuando Sensei podría intentarlo de nuevo..." || info == "You never know whtn Sensei will try it again...")
			{
				audio.PlayOneShot(sonidoAvanzar);
				personaje = GameObject.FindWithTag("Player");
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");	//Activar Script del Personaje
				PlayerScript.activar();
				PersonajeA3 controlador = (PersonajeA3)GetComponent("PersonajeA3");
				PersonajeA3.controlDialogo = true;
				objetoPausaA3 pausa = (objetoPausaA3)GetComponent("objetoPausaA3");
				objetoPausaA3.mostrar = true;
				Porcentaje.mostrarPor = true;	//Volver a mostrar los porcentajes
				info = null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
				LerpIda = false;
				toIn = Time.time;
				LerpVuelta = true;
				PlayerPrefs.SetInt("secuencia",secuenciaAGuardar);
				Debug.Log("Secuencia " + PlayerPrefs.GetInt("secuencia"));
			}
		
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		GUI.skin = aspecto;
	
	}
}
