using UnityEngine;

/// <summary>
/// Opening dialog started by calling tutorial(). It shows three lines, then switches to the player
/// camera, starts the sound manager, reactivates the player and sets "secuencia" to 1.
/// </summary>
public class IntroDialogController : MonoBehaviour 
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
	
	//Deshabilitar Main Camera y comenzar a utilizar la cam_inicio2
	public GameObject cam_inicio2;
	public GameObject camaraPlayer;
	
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
	private int i; //Indice del array de textos
	
	
	private int tamFontInfo;	//Tamaño de la fuente del dialogo
	private Porcentaje ocultarPor;		//Script
	private ManagerSonidoA0 managerSonido;		//Script
	private GameObject personaje;	//Personaje
	
	//Sonidos
	public AudioClip sonidoAvanzar;  //Al pasar de dialogo
	public AudioClip sonidoFinal;   //Cuando termine el dialogo y desaparezca
	
	//Pulsar botón para pasar dialogo
	private bool botonDialogo;	//Para comprobar si ya se ha entrado en el Collider del Tutorial, antes de poder pasar dialogos
	
	//Aspecto
	public GUISkin aspecto2; 
	
	// Use this for initialization
	public void Awake ()
	{
		ancho = Screen.width;
        alto = Screen.height;
		
		//Movimiento emergente
		float entrarEmergente = ancho / 16;	// posicion en la que se situa el emergente, justo para empezar

        Vector3 posEmergente = referenciaMensajeEmergente.transform.position;
        posEmergente.x = entrarEmergente;  // posicion inicial del emergente en el eje x
        posEmergente.y = -alto;            // posicion inicial del emergente en el eje y
        referenciaMensajeEmergente.transform.position = posEmergente;
        finalEmergente = alto / 16;   // posicion final del emergente en el eje y
		
		
		//Tamaño de la ventana emergente
        tamEmergenteX = ancho * 14 / 16; 	//tamaño de la ventana emergente en el eje x
        tamEmergenteY = alto * 14 / 16;		//tamaño de la ventana emergente en el eje y
        // tamFondoy is 0 here; Start recomputes salirFondo.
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
        if (alto < 584)
            prop = 0.4f;
        if (alto > 800)
            prop = 1;
		
        if (alto < 584)
            tamSiguiente = texturaSiguiente.width * 0.75f;
        if (alto > 800)
            tamSiguiente = texturaSiguiente.width * 1.5f;
		
		// Needs at least three entries in textosIngles.
		if (ManagerIdioma.idioma != "Spanish")
		{
			textos[0] = textosIngles[0];
			textos[1] = textosIngles[1];
			textos[2] = textosIngles[2];
		}
	}
	
	// Use this for initialization
	public void Start () 
	{
		ocultarPor = (Porcentaje)GetComponent("Porcentaje");
		managerSonido = (ManagerSonidoA0)GetComponent("ManagerSonidoA0");
		personaje = GameObject.FindWithTag("Player");		//Busco el player
		
		//Tamaños de objetos
		tamFondoy = (texturaMuerte.height) * 2;
		
		//calculo de la posiciones necesarias
		salirFondo = -tamFondoy;
        salirRetry = -tamRetryY;
        salirHome = -tamHomey;
        
		tamFontInfo = 64;
		if (ancho < 900)
			tamFontInfo = 42;
		if (ancho > 1500)
			tamFontInfo = 80;
		
		if (ancho == 960 || ancho == 1024)
			tamFontInfo = 42;
		
		//posicion inicial en X de cada referencia
		float entrarFondo = ancho / 16;
        
		Vector3 posMuerte = referenciaMuerte.transform.position;
		posMuerte.x = entrarFondo;
		posMuerte.y = -alto*16/16;
		referenciaMuerte.transform.position = posMuerte;
		
		//posiciones finales en el eje y
		finalRefMuerte = alto / 16;
		
		//calculamos el rectangulo de la muerte, el retry y el main menu
        rectFailed = new Rect( ancho * 14 / 16, alto / 16, tamx, tamy);
        Debug.Log("prop = " + prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu);
       
	}
	
	/// <summary>
	/// Only sets a flag; the next Update opens the dialog, so it can be called from outside the
	/// frame loop.
	/// </summary>
	public void tutorial()
	{
		comenzarTutorial = true;
	}
	
	public void OnGUI()
	{
		
		//Dibujar botón Siguiente
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		
        //EMERGENTE MUERTE

        GUI.DrawTexture(new Rect( referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx, tamy), texturaMuerte, ScaleMode.ScaleToFit);
		GUI.Label( new Rect(referenciaMuerte.transform.position.x + ancho/4 + ancho/32, referenciaMuerte.transform.position.y, tamx, tamy), textos[i]);
        
		
		if( GUI.Button(new Rect( referenciaMensajeEmergente.transform.position.x + (tamEmergenteX*14/16), referenciaMensajeEmergente.transform.position.y + (tamEmergenteY*12/16), tamSiguiente, tamSiguiente), texturaSiguiente, "label"))
		//Cuando se pulsa el botón SIGUIENTE //sonido pausa con el pique del menu seleccionar
			
			//Comprobar si se ha acabado el dialogo, para cambiar la camara, PERSONAJE y a parte eliminar el array por completo 
			if (i <= 1)
			{
				audio.PlayOneShot(sonidoAvanzar);
				i += 1;
			}
			else  //El indice i ha llegado al ultimo
			{
				botonDialogo = false;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				textos[i] = "";		//Que ya no haya texto (no se si será necesario)
				Porcentaje.mostrarPor = true;	//Volver a mostrar los porcentajes
				iTween.MoveTo(referenciaMuerte,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",2000));
				iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",-alto,"delay",.1f,"speed",3000));
        		
				//Cambio de camara
				cam_inicio2.active = false;
				camaraPlayer.active = true;
				ManagerSonidoA0.reproducir();
				//Activar Player
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");	//Activar Script del Personaje
				PlayerScript.activar();
				// Sequence 1 is the value the first trigger in the level loads.
				PlayerPrefs.SetInt("secuencia",1);
		
			}
		
		
		GUI.skin = aspecto;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		
		
    }
	
	// Update is called once per frame
	public void Update () 
	{
		//Pasar de Dialogo
		if (Input.GetButtonDown("Fire2") && botonDialogo == true)	//Botón x del Mando
			if (i <= 1)
			{
				audio.PlayOneShot(sonidoAvanzar);
				i += 1;
			}
			else
			{
				botonDialogo = false;
				textos[i] = "";		//Que ya no haya texto (no se si será necesario)
				Porcentaje.mostrarPor = true;	//Volver a mostrar los porcentajes
				iTween.MoveTo(referenciaMuerte,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",2000));
				iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",-alto,"delay",.1f,"speed",3000));
				//Cambio de camara
				cam_inicio2.active = false;
				camaraPlayer.active = true;
				ManagerSonidoA0.reproducir();
				//Activar Player
				PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");	//Activar Script del Personaje
				PlayerScript.activar();
				PlayerPrefs.SetInt("secuencia",1);
			}
			
		//Tutorial button pulse
		if(comenzarTutorial == true)
        {
            botonDialogo = true;
			// Cleared at once so the slide-in tweens start only once per call to tutorial().
			comenzarTutorial = false;
			
			Porcentaje.mostrarPor = false;	//Ocultar Porcentaje
        	iTween.MoveTo(referenciaMuerte,iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay",.03f,"speed",2000));
        	iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",finalEmergente,"delay",.1f,"speed",3000));
			
			
			
        }
	
	}
}
