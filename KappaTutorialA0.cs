using UnityEngine;
using System.Collections;

//este codigo se ejecuta una vez por primera vez el kappa. son los dialogos y diversas acciones
[System.Serializable]
public class KappaTutorialA0 : MonoBehaviour {

	//aspecto y textura de los dialogos
	public GUISkin aspecto;
	public Texture texturaFondo;
	//posicion del dialogo
	public GameObject referenciaFondo;
	//objeto kappa
	public GameObject kappa;
	//objeto contenedor del kappa que permite darle un efecto de balanceo
	public GameObject contenedor;
	//sonido de llegada del kappa
	public AudioClip sonido_kappa;
	//boolean que indica si el personaje ha activado al kappa
	private bool entrado;
	//variable que guarda el texto del dialogo
	private string info;
	//guarda el personaje prota
	private GameObject personaje;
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
	//imagen de Galrero contento
	public Texture contento;
	//textura de la cara de galrero antes del cambio
	private Texture texturaOld;
	//camara juego
	public Camera camaraJuego;
	//camara juego 2, tiene un angulo distinto debido a que el kappa sale por una puerta del laberinto
	public Camera camaraJuego2;
	//camara del kappa
	public Camera camaraKappa;
	//camara del personaje
	public Camera camaraGalrero;
	//camara que indica las teclas de galrero, al acabar el tutorial esta camara y la camara del kappa se destruiran
	public Camera camKappa;
	//objeto que indica las teclas de galrero, cuando le quiten move se destruira automaticamente, asi como su parent
	public GameObject objetoAnimado;
	//barrera que el kappa tutorial levanta al final del tutorial
	public GameObject barrera;
	//recorrido de la barrera
	public int recorrido;
	//boolean para bajar o subir la puerta
	private bool bajar;
	//recorrido de la barrera a 0
	private int recorrido0;
	//boolean que indica si galrero esta dentro de la caja defensiva al desactivar move
	private bool playerStay;
	//boolean que indica si el personaje ha entrado a una caja defensiva al desactivar move
	private bool boxStay;
	//boolean que indica si hay que reproducir el sonido de la puerta
	private bool sonar;
	//boolean que indica si hay que cambiar la camara
	private bool cambiar;
	//boolean que indica si hay que cambiar la camara
	private bool cambiar2;
	//sonido de la barrera al subir o bajar
	public AudioClip abrir;
	//sonido al pasar de dialogo
	public AudioClip avanzar;
	//boolean que indica que el boton es permitido
	private bool botonDialogo;

	/// <summary>
	/// Starts the trigger armed so only the first player contact runs the encounter; recorrido
	/// defaults to 50 unless the inspector overrides it.
	/// </summary>
	public KappaTutorialA0()
	{
		entrado=true;
		recorrido=50;
		sonar=true;
		cambiar=true;
		cambiar2=true;
	}

	// Use this for initialization
	void Start () {
		personaje= GameObject.FindWithTag("Player");
		ancho = Screen.width;
		alto = Screen.height;
		// Scroll is 10/16 of the screen width and 3/16 of its height; at 1280x720 that gives
		// 800x135, starting at x=160 and hidden at y=-135.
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
		// Shown position is alto/16 (45 px at 720 tall); the hidden one is one scroll height above
		// the top edge.
		entrarFondo = alto/16;
		salirFondo = -tamFondoy;
		tamFontInfo = 42;
		//para adecuar la fuente a la resolucion actual
		if (ancho<900)
			tamFontInfo = 32;
		if (ancho>1500)
			tamFontInfo = 62;
				//para valores distintos que no entran en las restricciones
		if(ancho==960 || ancho==1024)
		{
			// At 1024 wide this is 256-128-16 = 112, nudging the scroll 16 px further left.
			float x2 = ancho/4 - ancho/8 - ancho/64;
			position=referenciaFondo.transform.position;
			position.x=x2;
			referenciaFondo.transform.position=position;
			tamFontInfo = 36;
		}
		//desactiva los poderes del personaje
		PersonajeA0.usarPoderes=false;
		//empieza el dialogo
		botonDialogo=true;
		// The first line shows after the scroll has slid in for one second; until then info is
		// null and neither Update nor OnGUI matches any dialogue step.
		StartCoroutine(dialogo());
	}
	
	// Update is called once per frame
	void Update () {

		// The dialogue is a state machine keyed on the exact text in info, in either language, so
		// any edit to a line must be made in every comparison and assignment here and in OnGUI at
		// once.
		if(Input.GetButtonDown("Fire2") && botonDialogo)
			if(info=="¡Oh no, tu pillarme!" || info== "You Catch Me") 
			{
				audio.PlayOneShot(avanzar);
				cambiarCamara("galrero");
				if (ManagerIdioma.idioma!= "Spanish")
					info= "Are you a Kappa?";
				else
					info= "Eres...¿Un Kappa?";

			}
			else if( info== "Eres...¿Un Kappa?" || info== "Are you a Kappa?")
			{
				audio.PlayOneShot(avanzar);
				GameObject.Find("ContenedorPersonaje").animation.Stop();
				cambiarCamara("kappa");
				if (ManagerIdioma.idioma!= "Spanish")
					info= "Humans do you call me this usually";
				else
					info= "Humanos soler llamarme así";
			}
										
			else if(info=="Humanos soler llamarme así" || info== "Humans do you call me this usually")
			{
				audio.PlayOneShot(avanzar);
				cambiarCamara("galrero");
				if (ManagerIdioma.idioma!= "Spanish")
					info= "Do you need help?";
				else
					info= "¿Necesitas ayuda?";
			}
								   				
			else if(info=="¿Necesitas ayuda?" || info== "Do you need help?")
			{
				audio.PlayOneShot(avanzar);
				cambiarCamara("kappa");
				if (ManagerIdioma.idioma!= "Spanish")
					info= "No, but offer thanks, Maybe I help in future.";
				else
					info= "No... pero gracias por ofrecer. En un futuro, quizás yo también poder ayudarte.";
			}
			else if(info=="No... pero gracias por ofrecer. En un futuro, quizás yo también poder ayudarte." || info== "No, but offer thanks, Maybe I help in future.")
			{
				audio.PlayOneShot(avanzar);
				cambiarCamara("galrero");
				// Keeps the face texture on "Arriba" so the next step can restore it after the
				// happy face is shown.
				texturaOld=GameObject.Find("Arriba").renderer.material.GetTexture("_MainTex");
				GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex",contento);
				GameObject.Find("ContenedorPersonaje").animation.Play();
				if (ManagerIdioma.idioma!= "Spanish")
					info= "Thanks Kappa, When I can´t find the 2nd star I´ll look for you in the ponds.";
				else
					info= "Gracias Kappa. Cuando no sepa encontrar la segunda estrella, te buscaré en las charcas.";
			}
			else if(info=="Gracias Kappa. Cuando no sepa encontrar la segunda estrella, te buscaré en las charcas." || info== "Thanks Kappa, When I can´t find the 2nd star I´ll look for you in the ponds.")
			{
				audio.PlayOneShot(avanzar);
				GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex",texturaOld);
				cambiarCamara("kappa");
				if (ManagerIdioma.idioma!= "Spanish")
					info= "Me Happy to help those help me.";
				else
					info= "Encantado siempre de ayudar a aquellos benevolentes con yo.";
			}
			else if(info=="Encantado siempre de ayudar a aquellos benevolentes con yo." || info== "Me Happy to help those help me.")
			{
				// Last step: powers, movement, scroll and pause object come back, the gate object
				// is told to lower, and this component removes itself so the exchange never
				// replays.
				PersonajeA0.usarPoderes=true;
				botonDialogo=false;
				audio.PlayOneShot(avanzar);
				GameObject.Find("ContenedorPersonaje").animation.Stop();
				// The key-hint camera is turned off here, so cambiarCamara never needs to touch
				// it.
				camKappa.active=false;
				cambiarCamara("juego2");
				camaraJuego.animation.Stop();
				camaraJuego.animation.Play("cam1Vuelta");
				abrirPuerta bajar = (abrirPuerta)GetComponent("abrirPuerta");
				abrirPuerta.bajar=true;
				personaje= (GameObject) GameObject.FindWithTag("Player");
				PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				PersonajeA0 pergamino = (PersonajeA0) GetComponent("PersonajeA0");
				PersonajeA0.controlDialogo=true;
				PersonajeA0.activarPergamino();
				PersonajeA0.mostrarTiempo=false;
				objetoPausaA0 objPausa = (objetoPausaA0) GetComponent("objetoPausaA0");
				objetoPausaA0.mostrar=true;
				info=null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed",1500));
				// Destroy only takes effect at the end of the frame, so the rest of this Update
				// still runs.
				Destroy(this);
			}
			else if(info=="Todavía te queda mucho, mi Uchi-Deshi...")
				info= "No huyas Sensei. ¡¡SENSEIII!!";
			else if(info=="No huyas Sensei. ¡¡SENSEIII!!")
			{
				personaje= (GameObject) GameObject.FindWithTag("Player");
				PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				info=null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed",1500));
			}
	}

	//metodo que se activa al entrar en contacto con un objeto. En este caso se activara cuando galrero entre en contacto con el kappa
	IEnumerator OnTriggerEnter(Collider hit)
	{
		// entrado drops to false on first contact, so re-entering the trigger does not freeze the
		// player again.
		if(hit.gameObject.tag=="Player" && entrado)
		{
			objetoAnimado.animation.Stop();
			cambiarCamara("kappa");
			objetoPausaA0 objPausa = (objetoPausaA0) GetComponent("objetoPausaA0");
			objetoPausaA0.mostrar=false;
			PersonajeA0.mostrarTiempo=false;
			PersonajeA0.desactivarPergamino();
			personaje= (GameObject) GameObject.FindWithTag("Player");
			PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			entrado=false;
			audio.PlayOneShot(sonido_kappa);
			// The wait comes after every effect has run, so it delays nothing.
			yield return new WaitForSeconds(1.5f);
		}
	}

	//metodo que se activa al abandonar el objeto que se esta rozando. En este caso al abandonar el kappa
	void OnTriggerExit(Collider hit)
	{
		if(hit.gameObject.tag=="Player")
		{
			objetoPausaA0 objPausa = (objetoPausaA0) GetComponent("objetoPausaA0");
			objetoPausaA0.mostrar=true;
			PersonajeA0 mostrarTiempo = (PersonajeA0) GetComponent("PersonajeA0");
			PersonajeA0.mostrarTiempo=true;
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed",1500));
			// Clears the text so no dialogue step matches until a new line is assigned.
			info=string.Empty;

		}
	}
	
	//metodo start personalizado que permite realizar el primer dialogo en el kappa tutorial
	IEnumerator dialogo()
	{
		PersonajeA0.controlDialogo=false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0, "speed",1500));
		yield return new WaitForSeconds(1);
		if(ManagerIdioma.idioma!= "Spanish")
		info= "You Catch Me";
		else
			info= "¡Oh no, tu pillarme!";
	}

	//metodo que se activa cuando se abandona el laberinto e indica que el personaje continua en la misma zona en la que estaba
	IEnumerator dialogo2()
	{
		Personaje.controlDialogo=false;
		yield return new WaitForSeconds(3);
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0, "speed",1500));
		yield return new WaitForSeconds(1);
		info="Todavía te queda mucho, mi Uchi-Deshi...";
	}

	//metodo que dibuja los dialogos y los botones de dialogos asociados a ellos
	void OnGUI()        
	{   
		// The font size is reapplied every GUI pass because the skin asset is shared; the previous
		// skin is restored at the end.
		aspecto2.label.fontSize= tamFontInfo;
		GUI.skin=aspecto2;
		// An invisible button drawn with the Label style makes the whole scroll clickable; the
		// texture and text are drawn over it below.
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
			if(info=="¡Oh no, tu pillarme!"|| info== "You Catch Me") 
			{
				audio.PlayOneShot(avanzar);
				cambiarCamara("galrero");
				if (ManagerIdioma.idioma!= "Spanish")
					info= "Are you a Kappa?";
				else
					info= "Eres...¿Un Kappa?";
			}
			else if( info== "Eres...¿Un Kappa?" || info== "Are you a Kappa?")
			{
				audio.PlayOneShot(avanzar);
				GameObject.Find("ContenedorPersonaje").animation.Stop();
				cambiarCamara("kappa");
				if (ManagerIdioma.idioma!= "Spanish")
					info= "Humans do you call me this usually";
				else
					info= "Humanos soler llamarme así";
			}
										
			else if(info=="Humanos soler llamarme así" || info== "Humans do you call me this usually")
			{
				audio.PlayOneShot(avanzar);
				cambiarCamara("galrero");
				if (ManagerIdioma.idioma!= "Spanish")
					info= "Do you need help?";
				else
					info= "¿Necesitas ayuda?";
			}
								   				
			else if(info=="¿Necesitas ayuda?"|| info== "Do you need help?")
			{
				audio.PlayOneShot(avanzar);
				cambiarCamara("kappa");
				if (ManagerIdioma.idioma!= "Spanish")
					info= "No, but offer thanks, Maybe I help in future.";
				else
					info= "No... pero gracias por ofrecer. En un futuro, quizás yo también poder ayudarte.";
			}
			else if(info=="No... pero gracias por ofrecer. En un futuro, quizás yo también poder ayudarte."|| info=="No, but offer thanks, Maybe I help in future.")
			{
				audio.PlayOneShot(avanzar);
				cambiarCamara("galrero");
				texturaOld=GameObject.Find("Arriba").renderer.material.GetTexture("_MainTex");
				GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex",contento);
				GameObject.Find("ContenedorPersonaje").animation.Play();
				if (ManagerIdioma.idioma!= "Spanish")
					info= "Thanks Kappa, When I can´t find the 2nd star I´ll look for you in the ponds.";
				else
					info= "Gracias Kappa. Cuando no sepa encontrar la segunda estrella, te buscaré en las charcas.";
			}
			else if(info=="Gracias Kappa. Cuando no sepa encontrar la segunda estrella, te buscaré en las charcas." || info=="Thanks Kappa, When I can´t find the 2nd star I´ll look for you in the ponds.")
			{
				audio.PlayOneShot(avanzar);
				GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex",texturaOld);
				cambiarCamara("kappa");
				if (ManagerIdioma.idioma!= "Spanish")
					info= "Me Happy to help those help me.";
				else
					info= "Encantado siempre de ayudar a aquellos benevolentes con yo.";
			}
			else if(info=="Encantado siempre de ayudar a aquellos benevolentes con yo." || info=="Me Happy to help those help me.")
			{
				PersonajeA0.usarPoderes=true;
				botonDialogo=false;
				audio.PlayOneShot(avanzar);
				GameObject.Find("ContenedorPersonaje").animation.Stop();
				camKappa.active=false;
				cambiarCamara("juego2");
				camaraJuego.animation.Stop();
				camaraJuego.animation.Play("cam1Vuelta");


				abrirPuerta abrirPuerta = (abrirPuerta)GetComponent("abrirPuerta");
				abrirPuerta.bajar=true;
				personaje= (GameObject) GameObject.FindWithTag("Player");
				PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				PersonajeA0 pergamino = (PersonajeA0) GetComponent("PersonajeA0");
				PersonajeA0.controlDialogo=true;
				PersonajeA0.activarPergamino();
				PersonajeA0.mostrarTiempo=false;
				objetoPausaA0 objPausa = (objetoPausaA0) GetComponent("objetoPausaA0");
				objetoPausaA0.mostrar=true;
				info=null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed",1500));
				Destroy(this);
			}
			else if(info=="Todavía te queda mucho, mi Uchi-Deshi...")
				info= "No huyas Sensei. ¡¡SENSEIII!!";
			else if(info=="No huyas Sensei. ¡¡SENSEIII!!")
			{
				personaje= (GameObject) GameObject.FindWithTag("Player");
				PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				info=null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed",1500));
			}
		// Drawn after the button so the scroll image and text stay on top.
		GUI.DrawTexture (new Rect (referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo);
		GUI.Label (new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), info);
		GUI.skin=aspecto;
		
	}

	//metodo para cambiar la camara
	public void cambiarCamara(string camara)
	{
		// Exactly one of the four cameras stays active; an unknown name changes nothing.
		switch(camara)
		{
		case "juego":
			camaraJuego.active=true;
			camaraKappa.active=false;
			camaraGalrero.active=false;
			camaraJuego2.active=false;
			break;
		case "juego2":
			camaraJuego2.active=true;
			camaraJuego.active=false;
			camaraKappa.active=false;
			camaraGalrero.active=false;
			break;
		case "kappa":
			camaraJuego.active=false;
			camaraKappa.active=true;
			camaraGalrero.active=false;
			camaraJuego2.active=false;
			break;
		case "galrero":
			camaraJuego.active=false;
			camaraKappa.active=false;
			camaraGalrero.active=true;
			camaraJuego2.active=false;
			break;
		}
	}
}
