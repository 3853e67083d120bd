using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class refMuerteA2 : MonoBehaviour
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
	//Monstruo DeMonio Mata
	public static bool mata;
	//Monstruo DeMonio Suena
	public static bool suena;
	//Sonido con el que sale "has perdido"
	public AudioClip hasPerdido;
	//Sonido de muerte del demonio
	public AudioClip muerteDemonio;
	//Referencia al prota
	GameObject prota;
	//Referencia al nivel
	GameObject referenciaNivel;
	//Referencia al nivel
	GameObject referenciaNivel2;
	//refeerncia a la pausa y eliminarla
	GameObject referenciaPausa;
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
	//Sonido de explosion
	public AudioClip explosionRayo;
	//destino retry cuando se muera
	float finalRefRetry=0;
	//tamaño de letra del cornómetro
	int fontSizeCrono;
	//movimiento de thrall
	public GameObject arriba;
	private GameObject camara;
	//Audio morir
	public AudioClip audioRayo;
	//Refrerncia a la tormenta
	public GameObject tormenta;
	public Texture texturaResucitar;

	//control morir
	bool esperar=true;
	//control ganar
	bool suenaPerder=true;
	//MonstruoSalto
	bool PerderMonstruoSalto=true;
	//Disparo shinobito
	public Rigidbody disparo;
	//Disparo shinobito no viajero
	public static Rigidbody disparoVigilante;
	//Referencia al player in game
	public static GameObject PlayerObject;
	//permite que suene el rayo
	public static bool suenaRayo;
	//Monstruo Salto Mata
	public static bool mataSalto;
	//mata monstruoSatno
	public static bool matame;
	//Audio morir
	public static AudioClip rayoVigilante;
	//refeerncia shinonito
	public static rayoShinobito rayo;
	//refeerncia shinonito
	public static VigilanteA2 shinobito;
	//IF explota
	public static bool explota;
	//Referencia camara Juego Viajero
	public static GameObject camaraJuego;
	//movimiento de thrall
	public static GameObject objetoAnimado;
	//Referencia tormenta de arena
	public static GameObject tormentaArena;
	//Monstruo Salto Mata
	public static MataMonstruoSalto posProta;
	//Destino
	float finalRefResucitar=0;
	//posicion en la que aparece
	public GameObject referenciaResucitar;
	//de donde viene
	public GameObject protaResucitar;
	//Controlador para que aparezcan los botones
	bool habilitarBotonesSamsung;
	//Si puedes pulsar los botones
	bool habilitarBotonResucitar;
	//Posicion en la que aparece el botón comprar
	float finalRefComprar=0;
	public GameObject referenciaComprar;
	public static bool habilitarBotonGetResucitar;
	//cuando te has movido un pocos
	public Texture getRevive;
	
	bool usado;
	bool tiempoBotones=true;
	
	public virtual void Awake ()
	{
		// These statics keep their values across scene loads, so each load hides the revive and
		// buy buttons and turns powers back on.
		habilitarBotonGetResucitar=false;
		habilitarBotonesSamsung=false;
		habilitarBotonResucitar=false;
		PersonajeA2.usarPoderes=true; 
		PersonajeA2L3.usarPoderes=true; 
		PersonajeA2L5.usarPoderes=true; 
		fontSizeCrono = 42;
		camara= GameObject.FindWithTag("MainCamera");
		camaraJuego=camara;
		objetoAnimado= arriba;
		tormentaArena=tormenta;

	//Tamaño de las variables
		ancho = Screen.width;
		alto = Screen.height;
		tamx = ancho*14/16;
		tamy = alto*14/16;
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;
		
	//Resolución de la cámara
		prop = 0.8f;
		// Button scale: under 584 pixels high it is 0.4, over 800 it is 1, otherwise 0.8.
		if (alto>=584 == false)
			prop=0.4f;
		if (alto<=800 == false)
			prop=1;
		
	}	
	
	public virtual void Start ()
	{
		rayoVigilante=audioRayo;
		rayo=(rayoShinobito)GetComponent("rayoShinobito");
		shinobito=(VigilanteA2)GetComponent("VigilanteA2");
		disparoVigilante=disparo;
		posProta=(MataMonstruoSalto)GetComponent("MataMonstruoSalto");
	//MataRegreso al false
		mata=false;
		
	//Prota
		prota = GameObject.FindWithTag("Player"); // cojo referencia del personaje.
		PlayerObject=prota;

	//Mover los objetos cunado se muere
		referenciaMuerte.transform.position = new Vector3(ancho/16,-alto*16/16,referenciaMuerte.transform.position.z);
		finalRefMuerte=alto*1/16;
		referenciaMainMenu.transform.position=new Vector3(ancho/2+mainMenu.width*prop*10/16,-alto*16/16,referenciaMainMenu.transform.position.z);
		finalRefMainMenu=alto*10/16;
		referenciaRetry.transform.position=new Vector3(ancho/2-retry.width*prop*10/16,-alto*16/16,referenciaRetry.transform.position.z);
		finalRefRetry=alto*10/16;
		// Revive and buy buttons share the same start and end points, and only one of them is slid
		// in. With ancho 960 both sit at x 470.
		referenciaResucitar.transform.position=new Vector3(ancho/2-ancho/96,-alto*16/16,referenciaResucitar.transform.position.z);
		// The revive row stops at 6/16 of the height, above retry and main menu at 10/16. On an
		// 800-high screen that is 300 against 500.
		finalRefResucitar=alto*6/16;
		referenciaComprar.transform.position=new Vector3(ancho/2-ancho/96,-alto*16/16,referenciaComprar.transform.position.z);
		finalRefComprar=alto*6/16;
	//Tamaño de los Rectangulos
		rectFailed=new Rect(ancho*14/16, alto*1/16, tamx, tamy);
		rectRetry=new Rect(ancho/2-retry.width*prop*10/16, alto*10/16, retry.width*prop, retry.height*prop);
		rectMainMenu=new Rect(ancho/2+mainMenu.width*prop*10/16, alto*10/16, mainMenu.width*prop, mainMenu.height*prop);
		
	}
	
		
	/// <summary>
	/// tiempoBotones makes this act once per instance. Powers come back one second after the first
	/// call, and later calls do nothing.
	/// </summary>
	public virtual IEnumerator esperarBotones()
	{
		if (tiempoBotones==true)
		{
			tiempoBotones=false;
			yield return new WaitForSeconds(1f);
			PersonajeA2.usarPoderes=true; 
			PersonajeA2L3.usarPoderes=true; 
			PersonajeA2L5.usarPoderes=true; 
		}
	
	}
	// SONAR REALSE
	public virtual IEnumerator sonarPerder()
	{
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(referenciaMuerte,iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay", .03,"speed", 2000));
		iTween.MoveTo(referenciaRetry,iTween.Hash("y",finalRefRetry,"easeType","easeOutBack","delay", .03,"speed", 2000));
		iTween.MoveTo(referenciaMainMenu,iTween.Hash("y",finalRefMainMenu,"easeType","easeOutBack","delay", .03,"speed", 2000));
		habilitarBotonesSamsung=true;
		
		usado=true;
		// A missing Resucitar key reads as 0, so a player with no saved revives is shown the buy
		// button.
		if (PlayerPrefs.GetInt("Resucitar")>=1)
		{
			habilitarBotonResucitar=true; 
			// Powers of every hero class are switched off while a revive is on offer.
			Personaje.usarPoderes=false;
			PersonajeA2.usarPoderes=false;
			PersonajeA2L3.usarPoderes=false;
			PersonajeA2L5.usarPoderes=false;
			iTween.MoveTo(referenciaResucitar,iTween.Hash("y",finalRefResucitar,"easeType","easeOutBack","delay", .03,"speed", 2000));
		}
		else
		{
			habilitarBotonGetResucitar=true;
			iTween.MoveTo(referenciaComprar,iTween.Hash("y",finalRefComprar,"easeType","easeOutBack","delay", .03,"speed", 2000));
		}
	}
	
	// Esperar y mostrar el menu de muerte
	public virtual IEnumerator esperarTiempo()
	{
		yield return new WaitForSeconds(1.5f);
	//Subir los objetos a su destino
		iTween.MoveTo(referenciaMuerte,iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay", 0.03f,"speed", 2000));
		iTween.MoveTo(referenciaRetry,iTween.Hash("y",finalRefRetry,"easeType","easeOutBack","delay", 0.03f,"speed", 2000));
		iTween.MoveTo(referenciaMainMenu,iTween.Hash("y",finalRefMainMenu,"easeType","easeOutBack","delay", 0.03f,"speed", 2000));
		habilitarBotonesSamsung=true;
		usado=true;
	//Resucitar si quedan, si no comprar
		if (PlayerPrefs.GetInt("Resucitar")>=1)
		{
			habilitarBotonResucitar=true;
			Personaje.usarPoderes=false;
			PersonajeA2.usarPoderes=false;
			PersonajeA2L3.usarPoderes=false;
			PersonajeA2L5.usarPoderes=false;
			iTween.MoveTo(referenciaResucitar,iTween.Hash("y",finalRefResucitar,"easeType","easeOutBack","delay", 0.03f,"speed", 2000));
		}
		else
		{
			habilitarBotonGetResucitar=true;
			iTween.MoveTo(referenciaComprar,iTween.Hash("y",finalRefComprar,"easeType","easeOutBack","delay", 0.03f,"speed", 2000));
		}
	}
	
		public static void matar()
	{
		Debug.Log("muereteeee");
		mata=true;	
	}

	/// <summary>
	/// This static coroutine must be started from a live MonoBehaviour. It depends on camaraJuego,
	/// PlayerObject and disparoVigilante already being set.
	/// </summary>
	public static IEnumerator matarVigilante()
	{
		explota=true;
		if (explota==true)
		{
			yield return new WaitForSeconds(1f);
			explota=false;
			// Unparenting the camera stops it following the hero once the beam hits.
			camaraJuego.transform.parent = null;
			PlayerScript mover = (PlayerScript)PlayerObject.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			suenaRayo=true;
			rayoShinobito.startPoint=VigilanteA2.posVigilante;
			Instantiate(disparoVigilante, VigilanteA2.posVigilante, Quaternion.Euler(0, 0, 0));
			rayoShinobito.reproducir=true;
			matame=true;
			suena=true;
		}
		
	}
	
	/// <summary>
	/// This needs Awake (camera, animated object, storm prefab) and Start (PlayerObject) to have
	/// run first. The storm is spawned at MataMonstruoSalto.posPj.
	/// </summary>
	public static void matarMonstruoSalto()
	{
		camaraJuego.transform.parent = null;
		PlayerScript mover = (PlayerScript)PlayerObject.GetComponent("PlayerScript");
			PlayerScript.desactivar();
		mataSalto=true;
		suena=true;
		objetoAnimado.animation.Play("muerto");
		Instantiate(tormentaArena, MataMonstruoSalto.posPj,Quaternion.Euler(0, 0, 0));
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
	/// <summary>
	/// Order matters here. The hero is frozen and the death animation starts first. Only after one
	/// second is the hero object deactivated and mata raised.
	/// </summary>
	public virtual IEnumerator matar2()
	{
		camara.transform.parent = null;
		// PlayOneShot needs an AudioSource on this object.
		audio.PlayOneShot (explosionRayo);
		BolaDemonios.reproducir=true;
	PlayerScript mover = (PlayerScript)prota.GetComponent("PlayerScript");
		PlayerScript.desactivar();
		arriba.animation.Play("muerto");
		
		yield return new WaitForSeconds(1f);
		// Deactivating the hero object also stops all of its scripts and rendering.
		prota.active=false;
		mata=true;

	}
		public virtual void matarDemonio()
	{		
		mata=true;
	}
	
	public virtual void Main ()
	{
		
	}
}
