using UnityEngine;
using System.Collections;

/// <summary>
/// Pauses the player on entering this trigger, glides the tutorial camera to a close view, slides
/// in a three-line dialog and, on the last line, restores control and glides the camera back before
/// destroying itself.
/// </summary>
public class triggerTori : MonoBehaviour 
{
	private bool comenzarTutorial = false;	//Mensaje activa DIALOGO tori muricion rapida
	private GameObject rectangulo;	// GameObject rectangulo
	private float escala;		// El tamaño de la ventana emergente
	private float salirFondo; 	// movimiento del FONDO
	private float salirRetry; 	// movimiento del BOTON REINTENTAR
	private float salirHome; 	// movimiento del BOTON HOME
	private float tamFondoy; 	// tamaño del FONDO
	private float tamRetryY;   	// tamaño del BOTON REINTENTAR
	private float tamHomey;   	// tamaño del BOTON HOME
	private GameObject referencia;  	// GameObject generico
	
	public Texture texturaMuerte;  // la textura de fondo del muerte
    public GUISkin aspecto; 		// apariencia del skin de fondo
	
	private float prop;
	private float ancho;	// ancho de pantalla
	private float alto;		// alto de pantalla
	private float tamEmergenteX;
	private float tamEmergenteY;
	private object finalEmergente;
	private Rect rectFailed;
	private Rect rectRetry;
	private Rect rectMainMenu;
	private float tamx;
	private float tamy;
	private float anchoMuerte;
	private float altoMuerte;
	
	//EMERGENTE
	public GameObject referenciaMuerte;	  //BOTON CERRAR
	public GameObject referenciaMensajeEmergente;  //FONDO
	
	
	//EMERGENTE MUERTE
	private float finalRefMuerte; 		// posicion en la que parar de entrar el emergente fondo
	private float finalRefMainMenu; 	// posicion en la que parar de entrar el emergente main menu
	private float finalRefRetry; 		// posicion en la que parar de entrar el emergente retry

	//Textos
	public string[] textos;		//Textos de los dialogos
	public string[] textosIngles;
	
	//Botón de Siguiente Dialogo
	public Texture texturaSiguiente;  // la textura del boton siguiente 
	private float tamSiguiente;   //Tamaño de la textura del boton siguiente
	/// <summary>
	/// Index into textos; the dialog advances while it is below 2, so textos needs at least three
	/// entries.
	/// </summary>
	private int i; //Indice del array de textos
	
	
	private int tamFontInfo;	//Tamaño de la fuente del dialogo
	private Porcentaje ocultarPor;		//Script
	
	//CAMARA A VISTA TORI
	
	//variables para el movimiento de la camara
	private	GameObject personaje; 	//Personaje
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
	
	//Para que el personaje no ejecute nada mas
	private PersonajeA0 desactivo;				//Script del personaje
	private objetoPausaA0 ocultarPausa;			//Script del boton de pausa 

	//Para colisiones
	private bool entrado = true;
	
	//Muros de la vista Tori	
	public GameObject camaraJuego; //Camara normal de juego (se desactiva para que haya solo una camara activa)
	public GameObject camTutorial; //Camara que se activa al entrar en el collider del tutorial de muricion rapida 
		
	public GameObject camaraTori; //Camara Tori al final del todo
	
	public int secuenciaACargar;	// Secuencia a cargar para comprobar si se activa o no el trigger
	public int secuenciaAGuardar;	// Secuencia a guardar == secuenciaACargar + 1
	
	//Sonidos
	public AudioClip sonidoAvanzar;  //Al pasar de dialogo
	public AudioClip sonidoFinal;   //Cuando termine el dialogo y desaparezca
	
	//Pulsar botón para pasar dialogo
	private bool botonDialogo;	//Para comprobar si ya se ha entrado en el Collider del Tutorial, antes de poder pasar dialogos
	
	//Aspecto
	public GUISkin aspecto2; 
	
	/// <summary>
	/// Overwrites the inspector defaults with the same values; the locals are floats that are cast
	/// back to int.
	/// </summary>
	public triggerTori ()
	{
		float tiempoIda = 1.0f;
		float tiempoVuelta = 3.0f;
		
		this.duracionIda = 1.0f;
		this.duracionVuelta = 1.0f;
		this.tiempoIda = (int)tiempoIda;
		this.tiempoVuelta = (int)tiempoVuelta;
	}
	
	 public void  Awake ()
    {
		// Only the first three entries are swapped, so textosIngles must hold at least three lines
		// or Awake throws.
		if (ManagerIdioma.idioma != "Spanish")
		{
			textos[0] = textosIngles[0];
			textos[1] = textosIngles[1];
			textos[2] = textosIngles[2];
		}
		
		// Both look on this same GameObject; the result stays null if the component is not
		// attached here.
		desactivo = (PersonajeA0)GetComponent("PersonajeA0");
		ocultarPausa = (objetoPausaA0)GetComponent("objetoPausaA0");
		
		ancho = Screen.width;
        alto = Screen.height;
		
		//Movimiento emergente
		float entrarEmergente = ancho / 16;	// posicion en la que se situa el emergente, justo para empezar

        Vector3 posEmergente = referenciaMensajeEmergente.transform.position;
        posEmergente.x = entrarEmergente;  // posicion inicial del emergente en el eje x
        posEmergente.y = -alto;            // posicion inicial del emergente en el eje y
        referenciaMensajeEmergente.transform.position = posEmergente;
        // Stored in an object field, so the float is boxed; iTween receives it through the Hash as
        // an object.
        finalEmergente = alto / 16;   // posicion final del emergente en el eje y
		
		
		//Tamaño de la ventana emergente
        tamEmergenteX = ancho * 14 / 16; 	//tamaño de la ventana emergente en el eje x
        tamEmergenteY = alto * 14 / 16;		//tamaño de la ventana emergente en el eje y
        // tamFondoy is still 0 here, so this gives 0; Start sets the real value once tamFondoy is
        // known.
        salirFondo = -tamFondoy;			// posicion en la que se situa el emergente, justo para empezar
        rectangulo = new GameObject();		// el GameObject rectangulo 
        Vector3 posRectangulo = rectangulo.transform.position;
        posRectangulo.y = 9;// posicion en la que se situa el rectangulo
        rectangulo.transform.position = posRectangulo;
        escala = 0.5f;						// el tamaño de la ventana emergente 
        tamEmergenteX = ancho * 14 / 16;	// tamaño en x de la ventana emergente
        tamEmergenteY = alto * 14 / 16;		// tamaño en y de la ventana emergente
		
		tamx = ancho * 14 / 16;
        tamy = alto * 14 / 16;
        anchoMuerte = texturaMuerte.width;
        altoMuerte = texturaMuerte.height;
        tamSiguiente = texturaSiguiente.width;
        
		prop = 0.8f;
        // Three screen-height bands: below 584 px, 584 to 800 px, above 800 px. For example, 720
        // px high keeps prop at 0.8 and the Siguiente button at its texture width.
        if (alto < 584)
            prop = 0.4f;
        if (alto > 800)
            prop = 1;
		
        if (alto < 584)
            tamSiguiente = texturaSiguiente.width * 0.75f;
        if (alto > 800)
            tamSiguiente = texturaSiguiente.width * 1.5f;

    }
	
	public void Start ()
	{

		ocultarPor = (Porcentaje)GetComponent("Porcentaje");
		personaje = GameObject.FindWithTag("Player");		//Busco el player
		
		tamFontInfo = 64;
		// Font size by screen width; 960 and 1024 are then forced to 42 even though they fall in
		// the middle band.
		if (ancho < 900)
			tamFontInfo = 42;
		if (ancho > 1500)
			tamFontInfo = 80;

		if (ancho == 960 || ancho == 1024)
			tamFontInfo = 42;
		
		//Tamaños de objetos
		tamFondoy = (texturaMuerte.height) * 2;
		
		//calculo de la posiciones necesarias
		salirFondo = -tamFondoy;
        // tamRetryY and tamHomey are never assigned, so both exits stay at 0.
        salirRetry = -tamRetryY;
        salirHome = -tamHomey;
        
		//posicion inicial en X de cada referencia
		float entrarFondo = ancho / 16;
        
		Vector3 posMuerte = referenciaMuerte.transform.position;
		posMuerte.x = entrarFondo;
		// alto*16/16 equals alto; the panel starts one full screen height off its visible
		// position.
		posMuerte.y = -alto*16/16;
		referenciaMuerte.transform.position = posMuerte;
		
		//posiciones finales en el eje y
		finalRefMuerte = alto / 16;
		
		//calculamos el rectangulo de la muerte, el retry y el main menu
        rectFailed = new Rect( ancho * 14 / 16, alto / 16, tamx, tamy);
        Debug.Log("prop = " + prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu);
       
	}
	
	public void Update ()
	{
		//Pasar de Dialogo
		if (Input.GetButtonDown("Fire2") && botonDialogo == true)	//Botón x del Mando
			if (i < 2)
			{
				// Uses the component's AudioSource; an AudioSource must be on this object.
				audio.PlayOneShot(sonidoAvanzar);
				i += 1;
			}
			else
			{
				PersonajeA0.usarPoderes = true;
				botonDialogo = false;
				audio.PlayOneShot(sonidoFinal);
				camTutorial.active = false;
				camaraJuego.active = true;
				// Clears the last line so the label draws empty while the panels slide out.
				textos[i] = "";
				PersonajeA0.activarPergamino();
				PersonajeA0.controlDialogo = true;
				objetoPausaA0.mostrar = true;
				iTween.MoveTo(referenciaMuerte,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",2000));
				iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",-alto,"delay",.1f,"speed",3000));
				LerpIda = false;
				toIn = Time.time;
				// toIn marks the start of the return glide; LerpIda is cleared first so the two
				// lerps never write the camera position in the same frame.
				LerpVuelta = true;
			}
		
		//Codigo de la Camara para que mire a la Vista Tori
		if(LerpIda == true)
			camTutorial.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0,1,((Time.time - startTime)/duracionIda))); //Cambio suave entre medias
		
		if(LerpVuelta == true)
		{
			camTutorial.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0,1,((Time.time - toIn)/duracionVuelta))); //Cambio suave entre medias
			
			// Once the return reaches t = 1, the camera is reparented to the player and this
			// component destroys itself, so the trigger can only ever fire once.
			if ((Time.time - toIn)/duracionVuelta >= 1)
			{
				camTutorial.transform.parent = personaje.transform;		//Le pongo de padre al player la camara (para que la camara se mueva con el player)
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");	//Activar Script del Personaje
				PlayerScript.activar();
				camaraTori.active = true;
				Destroy(this);
			}
		}
		
	}
	
	/// <summary>
	/// Unity runs OnTriggerEnter as a coroutine when it returns IEnumerator, which is what allows
	/// the wait before the panels appear.
	/// </summary>
	public System.Collections.IEnumerator OnTriggerEnter(Collider hit)
	{		
			// entrado is cleared below, so repeated contacts during the dialog don't restart it.
			if(hit.gameObject.tag == "Player" && entrado == true)	//Si el Personaje choca con el Collider
			{
				//Activo el dialogo
				
				PersonajeA0.usarPoderes = false;
				botonDialogo = true;

				//Variables que son necesarias para el Dialogo
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");	//Activar Script del Personaje
				PlayerScript.desactivar();													//Desactivar toda la funcionalidad del Personaje
				entrado = false; //Para que no vuelva a entrar
				camaraJuego.active = false;	//Desactivo la camara normal de juego
				camTutorial.active = true;	//Activo la camara Tutorial
				PersonajeA0.desactivarPergamino();		//Desactivar Pergamino
				PersonajeA0.controlDialogo = false;		//Desactivar Pause
				objetoPausaA0.mostrar = false;		//Desactivar Boton Pause
				GameObject.Find("Arriba").animation.Stop();
				
				//Camara
				camTutorial.transform.parent = null;	//No tiene padre
				posCam = camTutorial.transform.position;	//Posicion Camara
			
				//Mover camara a vista pez
				startPoint = camTutorial.transform.position;
				// Target is 2 units left of and 2 above the player, on the same z.
				endPoint = new Vector3 (personaje.transform.position.x-2, personaje.transform.position.y+2, personaje.transform.position.z);
				startTime = Time.time;	//Para poder hacer el cambio suave
				LerpIda = true; //Lerp es el cambio suave de un lado a otro
		

				
				// Gives the 1 s camera glide time to finish before the dialog panels slide in.
				yield return new WaitForSeconds (3.5f);
				//Emergente
				iTween.MoveTo(referenciaMuerte,iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay",.03f,"speed",2000));
        		iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",finalEmergente,"delay",.1f,"speed",3000));
				
			}
			
	}
	/// <summary>
	/// Runs every GUI event. The panels are drawn even while off-screen, and their positions come
	/// from iTween moving the referencia transforms.
	/// </summary>
	public void OnGUI()
	{
		
		//Dibujar botón Siguiente
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		
        //EMERGENTE MUERTE

        GUI.DrawTexture(new Rect( referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx, tamy), texturaMuerte, ScaleMode.ScaleToFit);
		// Text starts ancho/4 + ancho/32 to the right of the panel's left edge; for example, 1280
		// wide gives 360 px.
		GUI.Label( new Rect(referenciaMuerte.transform.position.x + ancho/4 + ancho/32, referenciaMuerte.transform.position.y, tamx, tamy), textos[i]);
        
		
		// Same advance and finish logic as the gamepad path in Update, but not gated by
		// botonDialogo.
		if( GUI.Button(new Rect( referenciaMensajeEmergente.transform.position.x + (tamEmergenteX*14/16), referenciaMensajeEmergente.transform.position.y + (tamEmergenteY*12/16), tamSiguiente, tamSiguiente), texturaSiguiente, "label"))
		//Cuando se pulsa el botón SIGUIENTE //sonido pausa con el pique del menu seleccionar
			//Comprobar si se ha acabado el dialogo, para cambiar la camara, PERSONAJE y a parte eliminar el array por completo 
			if (i < 2)
			{
				audio.PlayOneShot(sonidoAvanzar);
				i += 1;
			}
			else
			{
				PersonajeA0.usarPoderes = true;
				botonDialogo = false;
				audio.PlayOneShot(sonidoFinal);
				camTutorial.active = false;
				camaraJuego.active = true;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				textos[i] = "";
				
				PersonajeA0.activarPergamino();
				PersonajeA0.controlDialogo = true;
				objetoPausaA0.mostrar = true;
				iTween.MoveTo(referenciaMuerte,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",2000));
				iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",-alto,"delay",.1f,"speed",3000));
				LerpIda = false;
				toIn = Time.time;
				LerpVuelta = true;
			}
		
		
		
		
		
		// Restores the default skin so later OnGUI scripts don't inherit aspecto2.
		GUI.skin = aspecto;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		
		
    }
}
