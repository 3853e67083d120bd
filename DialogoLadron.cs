using UnityEngine;
using System.Collections;

/// <summary>
/// Drives a merchant dialogue in two languages. A trigger shows a start button, the dialogue then
/// advances on Fire2 or a click on the box, and it ends with Yes/No buttons that either load the
/// shop scene or hand control back to the player.
/// </summary>
public class DialogoLadron : MonoBehaviour {

	//Aspecto subtitulos dialogos
	public GUISkin aspecto;
	
	//Texturas y referencias de la caja de dialogo
	public Texture texturaFondo;
	public GameObject referenciaFondo;
	
	//Boleano para comprobar si tiene o no activo el dialogo
	private bool entrado = true;
	
	// Variable donde guardaremos la información del dialogo
	private string info;
	
	// Variable donde guardaremos las referencias del personaje para desactivar su codigo
	private GameObject personaje;
	
	// Tamaño de la pantalla en los ejes x e y
	private float ancho;
	private float alto;
	
	// Tamaño de la caja from dialogo
	private float tamFondox;
	private float tamFondoy;
	
	// Variable para cambiar el tamaño de letra de la caja de dialogo
	private int tamFontInfo;

	//Variables de entrada y salida de la caja de dialogo
	private float entrarFondo;
	private float salirFondo;
	
	//Aspecto de la etiqueta boton Comenzar
	public GUISkin aspecto2;
	
	//Camaras del juego y la ladrona
	public Camera camaraJuego;
	public Camera camaraLadron;
	public Camera camaraGalrero;
	
	//Referencia del objeto sombra
	public GameObject Arriba;
	
	//Objeto al que cambiaremos el color y le añadiremos el efecto shiny
	public GameObject objetoAnimado;
	
	//Textura y referencia del Boton
	public GameObject referenciaBotonComenzar;
	public Texture texturaBotonComenzar;
	
	//Variables de la textura y textura
	private float xComenzar;
	private float pxComenzar; 
	private float yComenzar;
	private float pyComenzar;
	
	//Animacion del boton
	private Vector3 endPoint;
	private Vector3 startPoint;
	private float startTime;
	public float duracionIda = 1.0f;
	public float duracionVuelta = 1.0f;
	private bool LerpIda = false;
	private bool LerpVuelta = false;


	//Variables y scripts necesarios para ocultar la barra del porcentaje mientras corre el dialogo
	private float toIn;
	private Porcentaje ocultarPor;


	
	//Variables y referencias de los botones SI y NO
	private float finalRefSi;
	private float finalRefNo;
	public GameObject referenciaSi;
	public GameObject referenciaNo;
	
	//Sonido a reproducir
	public AudioClip sonidoAvanzar;
	
	//Texturas Si y No
	public Texture texturaSI;
	public Texture texturaNo;
	
	//Nivel de la tienda
	public string nivel = "A1";
	
	//Variables para saber si tiene el boton del dialogo y la posibilidad de cambiar de control
	private bool botonDialogo;
	private bool botonDialogo2;
	private bool botonesSioNo = false;
	
	//Indica si se puede lanzar la espera para activar los botones Si, No
    [System.NonSerialized]
    public static bool espero = true;
	
	
	/* Metodo que se inicia en primer lugar */
	public void Start () {
		// Encontramos el personaje y lo guardamos en una variable
		personaje = GameObject.FindWithTag("Player");
		
		// Referencia para guardar el valor que muestra el procentaje respecto del finalizado
		ocultarPor = (Porcentaje)GetComponent("Porcentaje");
		
		// Guardamos el tamaño de la pantalla en las variables alto y ancho
		ancho = Screen.width;
		alto = Screen.height;
		
		// Calculamos el tamaño de la caja de dialogo en los ejes x e y
		tamFondox = ancho*10/16;
		// Box size in screen pixels. At 1280x720 it is 800 wide and 135 high.
		tamFondoy = alto*3/16;
		
		// De modo por defecto posicionamos la caja de dialogo en el centro del ejes x
		var posX = ancho/4 - ancho/8;
		// x = ancho/8, so at 1280 the box starts 160 px from the left edge.
		Vector3 posFondo = referenciaFondo.transform.position;
		posFondo.x = posX;
		referenciaFondo.transform.position = posFondo;
		
		/* Menos el tamaño del eje y de la caja de dialogo para que no se vea
		de modo que solo aparezca a mitad de la animacion de introducción del personaje */
		var posY = -tamFondoy;
		posFondo = referenciaFondo.transform.position;
		posFondo.y = posY;
		referenciaFondo.transform.position = posFondo;
		
		// Guardamos las x e y de salida y entrada de la caja de dialogo en variables
		entrarFondo =alto/16;
		// Hiding always returns the box to the same off-screen y it started from.
		salirFondo = -tamFondoy;
		
		/* Formula para calcular las escalas de la textura del boton comenzar
		Formula de regla de 3 para calcular el aumento porcentual (%)
		Calculamos el tamaño de la textura mientras que aplicamos alto y ancho de pantalla,
		multiplicando la mitad de la textura por el escalado que hemos calculado. */

		//Calculamos el pixel x e y de la textura el porcentaje referente al alto y ancho
		pxComenzar = ancho/texturaBotonComenzar.width; 
		xComenzar = (texturaBotonComenzar.width/2) * pxComenzar;
		pyComenzar = alto/texturaBotonComenzar.height;
		yComenzar = (texturaBotonComenzar.height/2 )* pyComenzar;
		
		/* * Animacion del boton * */
		
		//Referenciamos la variable de salida x a el ancho de la ventana
		//Guardamos el valor en la posicion x
		var posBCx = ancho;
		Vector3 posBoton = referenciaBotonComenzar.transform.position;
		posBoton.x = posBCx;
		referenciaBotonComenzar.transform.position = posBoton;
		
		//Referenciamos la variable de y al alto de la ventana
		//Guardamos el valor en la posicion y		
		var posBCy = alto/2;
		posBoton = referenciaBotonComenzar.transform.position;
		posBoton.y = posBCy;
		referenciaBotonComenzar.transform.position = posBoton;
		
		//Mostramos los valores de x, y tamaño del boton comenzar
		print("refComenzar (x,y) = (" +referenciaBotonComenzar.transform.position.x+","+referenciaBotonComenzar.transform.position.y+ ") -- tamX-tamY = " +  xComenzar + "-" + yComenzar);
		
		// Funcion para cambiar el tamaño de las letras en base al tamaño de la ventana
		tamFontInfo = 42;
		if(ancho < 900) { tamFontInfo = 32;	}
		if(ancho > 1500) {tamFontInfo = 62;} 
		
		
		// These two exact widths also shift the box left by ancho/64 (15 px at 960) and use size
		// 36. Any other width keeps the values above.
		if (ancho == 960 || ancho == 1024 ){
			posX = ancho/4 - ancho/8 - ancho/64;
			posFondo = referenciaFondo.transform.position;
			posFondo.x = posX;
			referenciaFondo.transform.position = posFondo;
			tamFontInfo = 36; 
		}
		
		//** posicion boton x e y de los botones Si, No
		posX = ancho/2 - ancho/4;
		Vector3 posSi = referenciaSi.transform.position;
		posSi.x = posX;
		referenciaSi.transform.position = posSi;
		
		// y = -alto parks both buttons a full screen above the view until they are shown.
		posBCy = -alto*16/16;
		posSi = referenciaSi.transform.position;
		posSi.y = posBCy;
		referenciaSi.transform.position = posSi;
		
		// Target y when shown. At 720 high that is about 154.
		finalRefSi = alto*3/14;


		posX = ancho/2+ancho/64;
		Vector3 posNo = referenciaNo.transform.position;
		posNo.x = posX;
		referenciaNo.transform.position = posNo;

		posBCy = -alto*16/16;
		posNo = referenciaNo.transform.position;
		posNo.y = posBCy;
		referenciaNo.transform.position = posNo;
		
		finalRefNo = alto*3/14;
  }
	
	/// <summary>
	/// Keyboard path. Each Fire2 branch mirrors a click path in OnGUI, so any change to one has to
	/// be copied to the other.
	/// </summary>
	public void Update () {
		

		//Creamos una condicion para mostrar la caja de dialogo
		//1. Comprobar que ha pulsado la tecla "Fire2"
		//2. Comprobar si existe el boton dialogo2
		if (Input.GetButtonDown("Fire2") && botonDialogo2){
			//Para desactivar el boton 2 ponemos su estado a false
			botonDialogo2 = false;
			//Reproducimos el sonido
			audio.PlayOneShot(sonidoAvanzar);
			//Movemos el botonComenzar a la derecha fuera de la pantalla
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack" , "delay" , .06f ,"speed",1500));
			
			//Cambiamos de camara a ladrona
			cambiarCamara("ladron");
			//Paramos la animacion del objeto Arriba
			GameObject obj = GameObject.Find("Arriba");
			// Find looks the object up by name; if no object called "Arriba" exists it returns
			// null and this line throws.
			obj.animation.Stop();
			//Bloqueamos los controles para que no pueda mover el personaje
			var control = (PlayerScript)personaje.GetComponent("PlayerScript");
			// desactivar/activar are static, so they act regardless of which player object was
			// found.
			PlayerScript.desactivar();
			//Guardamos la hora de inicio de la animacion y luego activamos el LerpIda
			startTime = Time.time;
			LerpIda = true;

			//Referencia para poder desactivar el cronómetro
			var timer = (PersonajeA0)GetComponent("PersonajeA0");
			PersonajeA0.mostrarTiempo = false;
			//Lanzamos la coroutine dialogo
			StartCoroutine(dialogo());
		}
			
		//Creamos una condicion para mostrar la caja de dialogo
		//1. Comprobar que ha pulsado la tecla "Fire2"
		//2. Comprobar si existe el boton dialogo
		if(Input.GetButtonDown("Fire2") && botonDialogo){
			//Activamos el if para cambiar los diferentes textos de la caja de dialogo
			
			//Comprobamos cual es el texto que hay en la caja de dialogo
			if(info == "Hola Galrero, veo que tienes algunas monedas del Shinobito Army." || info == "Hi Galrero, I see you have some coins from the Shinobito Army."){
				//Reproducimos el sonido
				audio.PlayOneShot(sonidoAvanzar);
				
				//Cambiamos el texto de la variable info si este es igual al de la comprobacion
				if(ManagerIdioma.idioma != "Spanish") info = "Don´t take this wrong. I really don´t care where you got them.";
				else info = "No me malinterpretes, no me importa de donde las hayas sacado.";
				
			}else if(info == "No me malinterpretes, no me importa de donde las hayas sacado." || info == "Don´t take this wrong. I really don´t care where you got them."){
				//Ponemos el valor a false para que no la muestre
				botonDialogo = false;
				
				//Lanzamos la coroutine 1
				StartCoroutine(esperarTiempo());
				
				//Reproducimos el sonido
				audio.PlayOneShot(sonidoAvanzar);
				
				//Movemos los dos botones en el eje Y con la animacion spring
				iTween.MoveTo(referenciaSi, iTween.Hash("y", finalRefSi, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));
				iTween.MoveTo(referenciaNo, iTween.Hash("y", finalRefNo, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));

				//Cambiamos el texto de la variable info si este es igual al de la comprobacion
				if(ManagerIdioma.idioma != "Spanish") info = "Ha Ha Ha,  I have some goods, “want to take a look?”";
				else info = "Je je je, Esto... tengo algo de mercancía. ¿Te interesaría echar un vistazo?";
				
			}else if(info == "Je je je, Esto... tengo algo de mercancía. ¿Te interesaría echar un vistazo?" || info == "Ha Ha Ha,  I have some goods, “want to take a look?”"){
				//Movemos los botones hacia abajo para desaparecer
				iTween.MoveTo(referenciaSi, iTween.Hash("y", -alto*16/16, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));
				iTween.MoveTo(referenciaNo, iTween.Hash("y", -alto*16/16, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));
				
				//Cambiamos a la camara inicial
				camaraJuego.active = true;
				
				//Reproducimos el sonido
				audio.PlayOneShot(sonidoAvanzar);
				
				//Movemos el objeto boton comenzar a la derecha y lo hacemos desaparecer
				iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack" , "delay" , .06f ,"speed",1500));
				
				//Buscamos en escena y guardamos la referencia del personaje en la variable
				personaje = GameObject.FindWithTag("Player");
				
				//Activamos los controles del personaje
				PlayerScript.activar();
				
				//Reactivamos el valor del paso de meta
				Porcentaje.mostrarPor = true;
				
				//Borramos texto del dialogo
				info = null;
				
				//Ejecutamos la animacion "ane out" para la caja de dialogo
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack" , "delay" , .09f ,"speed",1500));
				
				// Switching cameras here also disables the merchant camera.
				cambiarCamara("juego");
				
			}else if(info == "Todavía te queda mucho, mi Uchi-Deshi..."){
				info = "No huyas Sensei. ¡¡SENSEIII!!";
				
			}else if(info == "No huyas Sensei. ¡¡SENSEIII!!"){
				//Buscamos en escena y guardamos la referencia del personaje en la variable
				personaje = GameObject.FindWithTag("Player");
				
				//Activamos los controles del personaje
				PlayerScript.activar();
				
				//Borramos texto del dialogo
				info = null;
				
				//Ejecutamos la animacion "ane out" para la caja de dialogo
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack" , "delay" , .09f ,"speed",1500));
			}
			
		}
			
		//Boton SI
		if(Input.GetButtonDown("Fire2") && botonesSioNo){
			//Le indicamos que el tiempo esta activo 
			espero = true;
			
			//Desactivamos los botones Si, No
			botonesSioNo = false;
			
			//Mostramos un texto en consola
			Debug.Log("PULSO SI");
		
			//Variable de tipo string que guarda el nivel en el que estamos jugando en este caso de pruebas es A1
			PlayerPrefs.SetString("Escena", nivel);
			
			Application.LoadLevel("tienda");

		}	
		
		//Boton NO
		if(Input.GetButtonDown("Jump") && botonesSioNo){
			//Le indicamos que el tiempo esta activo 
			espero = true;
			
			//Desactivamos los botones Si, No
			botonesSioNo = false;
			
			//Mostramos un texto en consola
			Debug.Log("PULSO NO");
			
			//Movemos los botones hacia abajo para desaparecer
			iTween.MoveTo(referenciaSi, iTween.Hash("y", -alto*16/16, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));
			iTween.MoveTo(referenciaNo, iTween.Hash("y", -alto*16/16, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));

			//Cambiamos a la camara inicial
			camaraJuego.active = true;

			//Reproducimos el sonido
			audio.PlayOneShot(sonidoAvanzar);

			//Movemos el objeto boton comenzar a la derecha y lo hacemos desaparecer
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack" , "delay" , .06f ,"speed",1500));
			
			//Buscamos en escena y guardamos la referencia del personaje en la variable
			personaje = GameObject.FindWithTag("Player");
			PlayerScript.activar();

			//Activamos la posibildad de pedir dialogo a kaminaKun
			PersonajeA3.controlDialogo = true;
			
			//Variable para mostrar el pausa del gnomo (boton dinamico)
			objetoPausaA0.mostrar = true;

			//Reactivamos el valor del paso de meta
			Porcentaje.mostrarPor = true;

			//Borramos texto del dialogo
			info = null;

			//Ejecutamos la animacion "ane out" para la caja de dialogo
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack" , "delay" , .09f ,"speed",1500));
			
			cambiarCamara("juego");
		}	
	}

	//Coroutine 1
	public System.Collections.IEnumerator esperarTiempo () {
		//Si la variable espero es true hacemos lo siguiente individual al iteración
		if(espero){
			//Ponemos la variable espero en false e iniciamos las iteraciones
			espero = false;
			
			// Espera tiempo
			yield return new WaitForSeconds(2);

			//Al terminar se activan los dos botones Si, No
			botonesSioNo = true;
		}
	}
	
	//Comprobacion para activar la posibilidad de ver el dialogo
	public void OnTriggerEnter (Collider hit) {
		//Comprobamos si el collider que entra es de tipo Player
		if(hit.gameObject.tag == "Player" && entrado){
			//Si es de tipo player activamos el valor del boton Comenzar
			botonDialogo2 = true;
			//Y movemos el boton Comenzar a la posicion mostrarlo
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", xComenzar + ancho/8, "easeType", "easeOutBack" , "delay" , .06f ,"speed",1500));
		}
	
	}
	
	//Comprobacion de desactiva la posibilidad de ver el dialogo, y restauramos los valores para que se puedan mostrar al tocar el collider
	public void OnTriggerExit (Collider hit) {
		//Comprobamos si el collider que sale es de tipo Player
		if(hit.gameObject.tag == "Player"){
			//Desactivamos el boton Comenzar
			botonDialogo2 = false;

			//Referencia para volver a mostrar la pausa
			var ocultarPause = (objetoPausaA0)GetComponent("objetoPausaA0");
			objetoPausaA0.mostrar = true;
			
			
			var timer = (PersonajeA0)GetComponent("PersonajeA0");
			PersonajeA0.mostrarTiempo = true;
			//Movemos el boton Comenzar fuera de la pantalla
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack" , "delay" , .06f ,"speed",1500));
			
			
			//Ejecutamos la animacion "ease out" para la caja de dialogo
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack" , "delay" , .09f ,"speed",1500));	
			
			// Empty text matches no dialogue branch, so leaving the trigger also stops the
			// dialogue from advancing.
			info = string.Empty;
		}
	}
	
	// Corutina para activar el texto de la caja de dialogo
	public IEnumerator dialogo () {
		
		botonDialogo = true;
		
		//Hacemos una referencia para poder desactivar el control del dialogo del personaje
		var control = (PersonajeA3)GetComponent("PersonajeA3");
		PersonajeA3.controlDialogo = false;
		
		//Desctivamos el porcentaje
		Porcentaje.mostrarPor = false;
		
		//Deslizamos la caja de texto en el eje y
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack" , "delay" , 0f ,"speed",1500));
		
		//Esperamos un segundo antes de mostrar el texto
		yield return new WaitForSeconds(1);

		//Mostramos el texto en la caja dependiendo del idioma.
		if(ManagerIdioma.idioma != "Spanish") info = "Hi Galrero, I see you have some coins from the Shinobito Army.";
		else info = "Hola Galrero, veo que tienes algunas monedas del Shinobito Army.";
	}
	
	//Funcion general, para mostrar texto y texturas
	public void OnGUI () {
		//Aspecto del subtitulo o texto de la caja de dialogo
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		
		//		BOTON COMENZAR		//
		
		//Condicion para mostrar el boton comenzar, toda la informacion de la textura y el boton son dinamicos
		if(GUI.Button(new Rect(referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y, xComenzar, yComenzar), texturaBotonComenzar, "Label"))
		{
			//Desactivamos el boton Comenzar para que Fire2 no lo relance
			botonDialogo2 = false;
			//Reproducimos el sonido
			audio.PlayOneShot(sonidoAvanzar);
			
			//Movemos el boton Comenzar a la derecha para ocultarlo
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack" , "delay" , .06f ,"speed",1500));
			
			//Con esta funcion cambiamos siguiendo el os valores de la funcion a la camara ladrona
			cambiarCamara("ladron");
			
			
			//Funcion para parar la animacion del  brillo de la sombra del gnomo
			GameObject obj = GameObject.Find("Arriba");
			obj.animation.Stop();
			
			//Funcion para bloquear los controles del personaje mientras esta el dialogo
			var control = (PlayerScript)personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			
			//Guardamos la hora de inicio de la animacion y activamos el LerpIda
			startTime = Time.time;
			LerpIda = true;

			
			//Referencia para ocultar el cronometro
			var timer = (PersonajeA0)GetComponent("PersonajeA0");
			PersonajeA0.mostrarTiempo = false;
			
			//Funcion del personaje que se encarga de activar el dialogo con tiempo
			StartCoroutine(dialogo());
		}
		
		
		//Boton SI dinamico
		if(GUI.Button(new Rect(referenciaSi.transform.position.x, referenciaSi.transform.position.y, 200, 200),texturaSI)){
			//Le indicamos que el tiempo esta activo 
			espero = true;
			
			//Desactivamos los botones Si, No
			botonesSioNo = false;
			
			//Mostramos un texto en consola
			Debug.Log("PULSO SI");
			
			//Guardamos en la variable de preferencia del nivel donde está el jugador actualmente
			PlayerPrefs.SetString("Escena", nivel);
			
			//Cargamos el nivel tienda
			Application.LoadLevel("tienda");

		}	
		
		//Boton NO dinamico
		if(GUI.Button(new Rect(referenciaNo.transform.position.x, referenciaNo.transform.position.y, 200, 200), texturaNo)){
			//Le indicamos que el tiempo esta activo 
			espero = true;
			
			//Desactivamos los botones Si, No
			botonesSioNo = false;
			
			//Mostramos un texto en consola
			Debug.Log("PULSO NO");
			
			//Movemos los botones hacia abajo para desaparecer
			iTween.MoveTo(referenciaSi, iTween.Hash("y", -alto*16/16, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));
			iTween.MoveTo(referenciaNo, iTween.Hash("y", -alto*16/16, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));

			//Cambiamos a la camara inicial
			camaraJuego.active = true;

			//Reproducimos el sonido
			audio.PlayOneShot(sonidoAvanzar);

			//Movemos el objeto boton comenzar a la derecha y lo hacemos desaparecer
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack" , "delay" , .06f ,"speed",1500));
			
			//Buscamos en escena y guardamos la referencia del personaje en la variable
			personaje = GameObject.FindWithTag("Player");
			// As the Jump No path, this click path also restores controlDialogo and the pause
			// button.
			var controles = (PlayerScript)personaje.GetComponent("PlayerScript");
			PlayerScript.activar();

			//Activamos la posibildad de pedir dialogo a kaminaKun
			var control = (PersonajeA3)GetComponent("PersonajeA3");
			PersonajeA3.controlDialogo = true;
			
			//Variable para mostrar el pausa del gnomo (boton dinamico)
			var pause = (objetoPausaA0)GetComponent("objetoPausaA0");
			objetoPausaA0.mostrar = true;

			//Reactivamos el valor del paso de meta
			Porcentaje.mostrarPor = true;

			//Borramos texto del dialogo
			info = null;

			//Ejecutamos la animacion "ane out" para la caja de dialogo
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack" , "delay" , .09f ,"speed",1500));
			
			cambiarCamara("juego");
		}
		
		//Boton dinamico de  la CAJA DE DIALOGO ”este boton te permite interactuar con kaminaKun a través de la caja de dialogo”
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
			//Activamos el if para cambiar los diferentes textos de la caja de dialogo
			
			//Comprobamos cual es el texto que hay en la caja de dialogo
			if(info == "Hola Galrero, veo que tienes algunas monedas del Shinobito Army." || info == "Hi Galrero, I see you have some coins from the Shinobito Army."){
				//Reproducimos el sonido
				audio.PlayOneShot(sonidoAvanzar);
				
				//Cambiamos el texto de la variable info si este es igual al de la comprobacion
				if(ManagerIdioma.idioma != "Spanish") info = "Don´t take this wrong. I really don´t care where you got them.";
				else info = "No me malinterpretes, no me importa de donde las hayas sacado.";
				
			}else if(info == "No me malinterpretes, no me importa de donde las hayas sacado." || info == "Don´t take this wrong. I really don´t care where you got them."){
				//Ponemos el valor a false para que no la muestre
				botonDialogo = false;
				
				//Lanzamos la coroutine 1
				StartCoroutine(esperarTiempo());
				
				//Reproducimos el sonido
				audio.PlayOneShot(sonidoAvanzar);
				
				//Movemos los dos botones en el eje Y con la animacion spring
				iTween.MoveTo(referenciaSi, iTween.Hash("y", finalRefSi, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));
				iTween.MoveTo(referenciaNo, iTween.Hash("y", finalRefNo, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));

				
				//Cambiamos el texto de la variable info si este es igual al de la comprobacion
				if(ManagerIdioma.idioma != "Spanish") info = "Ha Ha Ha,  I have some goods, “want to take a look?”";
				else info = "Je je je, Esto... tengo algo de mercancía. ¿Te interesaría echar un vistazo?";
				
			}else if(info == "Je je je, Esto... tengo algo de mercancía. ¿Te interesaría echar un vistazo?" || info == "Ha Ha Ha,  I have some goods, “want to take a look?”"){
				//Movemos los botones hacia abajo para desaparecer
				iTween.MoveTo(referenciaSi, iTween.Hash("y", -alto*16/16, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));
				iTween.MoveTo(referenciaNo, iTween.Hash("y", -alto*16/16, "easeType", "easeOutBack", "delay" , .03f ,"speed",2000));
				
				//Cambiamos a la camara inicial
				camaraJuego.active = true;
				
				//Reproducimos el sonido
				audio.PlayOneShot(sonidoAvanzar);
				
				//Movemos el objeto boton comenzar a la derecha y lo hacemos desaparecer
				iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack" , "delay" , .06f ,"speed",1500));
				
				//Buscamos en escena y guardamos la referencia del personaje en la variable
				personaje = GameObject.FindWithTag("Player");
				
				//Activamos los controles del personaje
				PlayerScript.activar();
				
				//Reactivamos el valor del paso de meta
				Porcentaje.mostrarPor = true;
				
				//Borramos texto del dialogo
				info = null;
				
				//Ejecutamos la animacion "ane out" para la caja de dialogo
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack" , "delay" , .09f ,"speed",1500));
				
				//Desactivamos los botones Si, No y permitimos la espera de nuevo
				StopAllCoroutines();
				espero = true;
				botonesSioNo = false;
				
				cambiarCamara("juego");
				
			}else if(info == "Todavía te queda mucho, mi Uchi-Deshi..."){
				info = "No huyas Sensei. ¡¡SENSEIII!!";
				
			}else if(info == "No huyas Sensei. ¡¡SENSEIII!!"){
				//Buscamos en escena y guardamos la referencia del personaje en la variable
				personaje = GameObject.FindWithTag("Player");
				
				//Cambiamos el valor del script y lo activamos
				var controles = (PlayerScript)personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				
				//Borramos texto del dialogo
				info = null;
				
				//Ejecutamos la animacion "ane out" para la caja de dialogo
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack" , "delay" , .09f ,"speed",1500));
			}
		
		
		//		CAJA DE DIALOGO		//
		//Textura de fondo y texto de la caja de dialogo
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);		
	
		//Aspecto del subtitulo o texto
		GUI.skin = aspecto;
	}
	
	/// <summary>
	/// "galrero" turns both cameras off. An unknown name changes nothing.
	/// </summary>
	public void cambiarCamara(string camara)
    {
        switch (camara)
        {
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
