using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class refMuerteA0 : MonoBehaviour
{
	//Esto es lo que se verá en pantalla
	public Texture texturaMuerte;
	//Nombre del nivel, area y Skin
	public string esteNivel;
	public string esteArea;
	//Texturas de los botones
	public Texture retry;
	public Texture mainMenu;
	public GUISkin aspecto;
	//Sonido con el que sale "has perdido"
	public AudioClip hasPerdido;
	//Referencia al prota
	GameObject prota;
	//Referencia al nivel
	GameObject referenciaNivel;
	//tamaño de letra del cornómetro
	int fontSizeCrono;
	//Permision para matar
	public static bool mata;
	//Permision for saber si un personaje te ha visto (vigilante no viaja en el tiempo)
	public static bool PlayerSeen;
	//Permision for saber si un personaje te ha visto (vigilante viaja en el tiempo)
	public static bool PlayerHit;
	//Permision para saber si te has ahogado
	public static bool teAhogas;
	//Permision for que suene la muerte
	public static bool suena;
	//Permision for que pare eñr rayo de la muerte del vigilante
	public static bool suenaRayo;
	//Referencia al player in game
	public static GameObject PlayerObject;
	//Variables para redimensionar
	float prop;
	//saver el ancho de la pantalla
	float ancho;
	//Alto de la pantalla
	float alto;
	//Rectangulo donde se muestra la imagen de has perdido
	Rect rectFailed;
	//Rectangulo where se van a mostrar los botones
	Rect rectRetry;
	Rect rectMainMenu;
	float tamx;
	float tamy;
	//Guardar el tamaño de la imagen cuando se ha perdido
	float anchoMuerte;
	float altoMuerte;
	//Referencia objeto cuando se muera
	public GameObject referenciaMuerte;
	//destino del objteto cuando se muera
	float finalRefMuerte=0;
	//Referencia objeto mainmenu
	public GameObject referenciaMainMenu;
	//destino mainmenu cuando se muera
	float finalRefMainMenu=0;
	//Referencia objeto retry
	public GameObject referenciaRetry;
	//destino retry cuando se muera
	float finalRefRetry=0;
	//refeerncia a la pausa y eliminarla
	GameObject referenciaPausa;
	//movimiento de thrall
	public static GameObject objetoAnimado;
	//refeerncia shinonito
	public static rayoShinobito rayo;
	//refeerncia shinonito
	public static Vigilante shinobito;
	//IF explota
	public static bool explota;
	//Audio morir
	public AudioClip audioRayo;
	//Audio morir
	public static AudioClip rayoVigilante;
	//control morir
	bool esperar=true;
	//control ganar
	bool suenaPerder=true;
	//mata monstruoSatno
	public static bool matame;
	//Disparo shinobito
	public Rigidbody disparo;
	//Disparo shinobito no viajero
	public static Rigidbody disparoVigilante;
	//Referencia camara
	private GameObject camara;
	//Referencia camara Juego Viajero
	public static GameObject camaraJuego;
	private triggerReferencias referenciaAgua;
	//Refrencia tutorial
	public GameObject tutorialTeVen; 	
	//Referencia al sonido
	GameObject rectangulo;
//Tamaño de los botones
	float escala;
//control botones
	float salirFondo;
	float salirRetry;
	float salirHome;
	float tamFondoy;
	float tamRetryY;
	float tamHomey;
	GameObject referencia;
	public GUISkin aspecto3;
//Ventana tutorial
	tutorialTeVen aparecerVentana; 
	tutorialTeDan aparecerVentana2; 
	tutorialTeAhogas aparecerVentana3;
//Sonido de los botones
	public AudioClip sonidoAvanzar;
//Sonido Final
	public AudioClip sonidoFinal;
//control tutoriales
	public static bool control = true;
	public static bool control2 = true;
	public static bool control3 = true;
	
	public virtual void Awake ()
	{
	//Motrar la imagen
		objetoAnimado= GameObject.FindWithTag("arriba");
		camara= GameObject.FindWithTag("MainCamera");
		aparecerVentana=(tutorialTeVen)GetComponent("tutorialTeVen");
		aparecerVentana2=(tutorialTeDan)GetComponent("tutorialTeDan");
		aparecerVentana3=(tutorialTeAhogas)GetComponent("tutorialTeAhogas");
		referenciaAgua = (triggerReferencias)GetComponent("triggerReferencias");
		// The tutorial flags are static and keep their value across scene loads, so every load
		// clears them here.
		tutorialTeDan.ventanaTutorial=false;
		global::tutorialTeVen.ventanaTutorial=false;
		tutorialTeAhogas.ventanaTutorial=false;
		camaraJuego=camara;
		fontSizeCrono = 42;
		

	//Tamaño de las variables
		ancho = Screen.width;
		alto = Screen.height;
		// The death image box is 14/16 of the screen each way. 1280x800 gives 1120x700.
		tamx = ancho*14/16;
		tamy = alto*14/16;
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;

	//Resolución de la cámara
		prop = 0.8f;
		// Button scale: below 584 pixels high it is 0.4, above 800 it is 1, otherwise 0.8. A
		// 720-high screen gets 0.8.
		if (alto>=584 == false)
			prop=0.4f;
		if (alto<=800 == false)
			prop=1;
		
	}	
	
	public virtual void Start ()
	{
		global::tutorialTeVen.ventanaTutorial=false;
		rayoVigilante=audioRayo;
		rayo=(rayoShinobito)GetComponent("rayoShinobito");
		shinobito=(Vigilante)GetComponent("Vigilante");
		disparoVigilante=disparo;
	//MataRegreso al false
		mata=false;
		
	//Prota
		prota = GameObject.FindWithTag("Player"); // cojo referencia del personaje.
		PlayerObject=prota;

	//Mover los objetos cunado se muere
		referenciaMuerte.transform.position = new Vector3(ancho/16,-alto*16/16,referenciaMuerte.transform.position.z);
		finalRefMuerte=alto*1/16;
		// Main menu sits right of centre and retry left of it, each offset by 10/16 of the scaled
		// button width. A 200-wide texture at prop 0.8 is offset 100.
		referenciaMainMenu.transform.position=new Vector3(ancho/2+mainMenu.width*prop*10/16,-alto*16/16,referenciaMainMenu.transform.position.z);
		finalRefMainMenu=alto*10/16;
		referenciaRetry.transform.position=new Vector3(ancho/2-retry.width*prop*10/16,-alto*16/16,referenciaRetry.transform.position.z);
		finalRefRetry=alto*10/16;

	//Tamaño de los Rectangulos
		rectFailed=new Rect(ancho*14/16, alto*1/16, tamx, tamy);
		rectRetry=new Rect(ancho/2-retry.width*prop*10/16, alto*10/16, retry.width*prop, retry.height*prop);
		rectMainMenu=new Rect(ancho/2+mainMenu.width*prop*10/16, alto*10/16, mainMenu.width*prop, mainMenu.height*prop);
		
	}
		
	// SONAR REALSE
	public virtual IEnumerator sonarPerder()
	{
		yield return new WaitForSeconds(1.5f);
		// Only y is tweened, and x stays where Start placed it. Speed, not time, sets how long the
		// slide takes.
		iTween.MoveTo(referenciaMuerte,iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay", .03,"speed", 2000));
		iTween.MoveTo(referenciaRetry,iTween.Hash("y",finalRefRetry,"easeType","easeOutBack","delay", .03,"speed", 2000));
		iTween.MoveTo(referenciaMainMenu,iTween.Hash("y",finalRefMainMenu,"easeType","easeOutBack","delay", .03,"speed", 2000));
		referenciaPausa=GameObject.FindWithTag("objetoPausa");
		Destroy (referenciaPausa);
	}
	
	public virtual IEnumerator esperarTiempo()
	{
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(referenciaMuerte,iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay", 0.03f,"speed", 2000));
		iTween.MoveTo(referenciaRetry,iTween.Hash("y",finalRefRetry,"easeType","easeOutBack","delay", 0.03f,"speed", 2000));
		iTween.MoveTo(referenciaMainMenu,iTween.Hash("y",finalRefMainMenu,"easeType","easeOutBack","delay", 0.03f,"speed", 2000));
		referenciaPausa=GameObject.FindWithTag("objetoPausa");
		Destroy (referenciaPausa);
	}
	
		public static void matar()
	{		
		mata=true;	
	}

	/// <summary>
	/// This static coroutine must be run through StartCoroutine on a live MonoBehaviour. It relies
	/// on Awake and Start having set camaraJuego, PlayerObject and disparoVigilante.
	/// </summary>
	public static IEnumerator matarVigilante()
	{
		explota=true;
		if (explota==true)
		{
			yield return new WaitForSeconds(1f);
			explota=false;
			// Unparenting the camera stops it moving with the hero after death.
			camaraJuego.transform.parent = null;
			PlayerScript mover = (PlayerScript)PlayerObject.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			suenaRayo=true;
			rayoShinobito.startPoint=Vigilante.posVigilante;
			Instantiate(disparoVigilante, Vigilante.posVigilante, Quaternion.Euler(0, 0, 0));
			rayoShinobito.reproducir=true;
			Debug.Log("MORIR "+mata+"PERSONAJE "+PlayerObject);
			matame=true;
			suena=true;
		}
	}
	
	public static void mataTrampa()
	{		
		mata=true;
		suena=true;
	}
	
	public static void nomatar()
	{
		mata=false;
	}
	public virtual void matar2()
	{
		Debug.Log("muereteeee");
		mata=true;
	}
	public static void teHanVisto()
	{
		// control is a latch: PlayerSeen is raised at most once until control is set true again.
		// Being static, it stays false across reloads.
		if (control==true)
		{
			control=false;
			PlayerSeen=true;
			global::tutorialTeVen.ventanaTutorial=true;
		}
	}
	public static void teHanDado()
	{
		// Same one-shot latch as teHanVisto, for PlayerHit.
		if (control2==true)
		{
			control2=false;
			PlayerHit=true;
			tutorialTeDan.ventanaTutorial=true;
			
		}
	}
	public static void teHasAhogado()
	{
		// Same one-shot latch, for teAhogas.
		if (control3==true)
		{
			control3=false;
			teAhogas=true;
			tutorialTeAhogas.ventanaTutorial=true;
			
		}
	}


	//OnGUI PUBLICO
	public virtual void OnGUI ()
	{	
		//Llamada al skin
		GUI.skin = aspecto;

		//Texturas
		//MUERTE
		GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx , tamy), texturaMuerte, ScaleMode.ScaleToFit);

		//RETRY
		if(GUI.Button(new Rect(referenciaRetry.transform.position.x, referenciaRetry.transform.position.y, retry.width*prop , retry.height*prop),retry))
		{
			referenciaNivel=GameObject.FindWithTag("home0");
			Debug.Log("ELIMINAR "+referenciaNivel);
			Destroy (referenciaNivel);
			Application.LoadLevel(esteNivel);

		}
		//MAINMENU
		if(GUI.Button(new Rect(referenciaMainMenu.transform.position.x, referenciaMainMenu.transform.position.y, mainMenu.width*prop , mainMenu.height*prop),mainMenu))
		{
			// GUI.skin is the aspecto asset here, so this label size change carries into later
			// scenes in the session.
			GUI.skin.label.fontSize=fontSizeCrono;
			
			Application.LoadLevel(esteArea);
		}
	}
		public virtual void Main ()
	{

	}
}
