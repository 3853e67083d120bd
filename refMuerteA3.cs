/*
 * Runs the player's death sequence and the loss panel for a level. Awake caches screen size,
 * cameras and scene objects and picks a GUI scale, then Start places the banner and button anchor
 * objects at a y of minus the screen height and works out where each should stop. Other scripts
 * report a death through the static methods, which set shared static flags and, in some cases,
 * detach the camera and disable player movement. esperarTiempo then slides the anchors into place
 * with iTween and shows either the revive anchor or the get-revive anchor, depending on the stored
 * "Resucitar" count. The static fields are filled in Awake and Start, so the static kill methods
 * depend on those having run.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class refMuerteA3 : MonoBehaviour
{
	/// <summary>
	/// Awake reads this texture's width and height, so it must be assigned in the inspector.
	/// </summary>
	public Texture texturaMuerte;
	public string esteNivel;
	public string esteArea;
	public Texture retry;
	public Texture mainMenu;
	public GUISkin aspecto;
	private GameObject prota;
	/// <summary>
	/// This flag is shared by every instance. matar, mataTrampa and matar2 set it true, and Start
	/// and nomatar set it false.
	/// </summary>
	public static bool mata;
	public AudioClip hasPerdido;
	public static bool suena;
	public GameObject bolaDem;
	private GameObject referenciaNivel;
	private GameObject referenciaNivel2;
	private GameObject referenciaPausa;
	/// <summary>
	/// Scale applied to the retry and main-menu textures, chosen in Awake from the screen height.
	/// </summary>
	private float prop;
	
	private float ancho;
	private float alto;
	private Rect rectFailed;
	private Rect rectRetry;
	private Rect rectMainMenu;
	/// <summary>
	/// These are 14/16 of the screen width and height. For example, a 1280x720 screen gives
	/// 1120x630.
	/// </summary>
	private float tamx;
	private float tamy;
	private float anchoMuerte;
	private float altoMuerte;
	// posiciones referencia
    public GameObject referenciaMuerte;
	private float finalRefMuerte;
	public GameObject referenciaMainMenu;
	private float finalRefMainMenu;
	public GameObject referenciaRetry;
	// arriba
	public GameObject arriba;
	
	public AudioClip fuego;
	public GameObject tormenta;
	private float finalRefRetry;
	private int fontSizeCrono;
	private GameObject camara;
	private GameObject camaraBatalla;
	/// <summary>
	/// Static copies let the static kill methods reach the cameras and scene objects without an
	/// instance.
	/// </summary>
	public static GameObject camaraJuego;
	public static GameObject camBatalla;
	public AudioClip explosionRayo;
	public Texture texturaResucitar;
	public AudioClip audioRayo;
	public static GameObject objetoAnimado;
	public static GameObject tormentaArena;
	public static MataMonstruoSaltoA3 posProta;
	private bool esperar=true;
	private GameObject batallaIwayama;
	
	private float finalRefResucitar;
	public GameObject referenciaResucitar;
	public GameObject protaResucitar;
	
	private bool habilitarBotonesSamsung;
	private bool habilitarBotonResucitar;
	/// <summary>
	/// Static. esperarTiempo sets it true only when no revives are stored.
	/// </summary>
	public static bool habilitarBotonGetResucitar;
	
	private float finalRefComprar;
	public GameObject referenciaComprar;
	public Texture getRevive;
		
	public static Rigidbody disparoVigilante;
	private bool suenaPerder=true;
	public static GameObject pj;
    public static bool suenaRayo;
	public static bool matame;
	public static bool mataSalto;
	public static bool mataBad;
	
	private float tiempo=1.5f;
	public static AudioClip rayoVigilante;
	public static rayoShinobito rayo;
	public static VigilanteA3 shinobito;
	public static bool explota=false;
	public Rigidbody disparo;
	
	private bool usado;
	/// <summary>
	/// Guards esperarBotones so its delayed re-enable of powers runs at most once per instance.
	/// </summary>
	private bool tiempoBotones=true;
	
	 public void Awake()
	{
		// Static fields keep their values across scene loads, so this one is reset here.
		habilitarBotonGetResucitar=false;
		habilitarBotonesSamsung=false;
		habilitarBotonResucitar=false;
		
		fontSizeCrono=42;
  		camara = GameObject.FindWithTag("MainCamera");
  		camaraBatalla = GameObject.FindWithTag("BattleCamera");
  		batallaIwayama=GameObject.Find("batalla");
		camBatalla=camaraBatalla;
		camaraJuego=camara;
		objetoAnimado=arriba;
		tormentaArena=tormenta;
		// Screen size is read once, so the layout does not follow a later resize.
		ancho=Screen.width;
		alto=Screen.height;
		tamx=ancho*14/16;
		tamy=alto*14/16;
		anchoMuerte=texturaMuerte.width;
		altoMuerte=texturaMuerte.height;
		// A height under 584 gives 0.4, and a height over 800 gives 1. For example, 480 gives 0.4,
		// 720 gives 0.8 and 1080 gives 1.
		prop=0.8f;
		if (alto<584)
			prop=0.4f;
		if (alto>800)
			prop=1;
	}
	
	public void Start()
	{
		rayoVigilante=audioRayo;
		// These are looked up on this same GameObject and come back null if that component is
		// absent.
		rayo=(rayoShinobito)GetComponent("rayoShinobito");
		shinobito=(VigilanteA3)GetComponent("VigilanteA3");
		disparoVigilante=disparo;
		posProta=(MataMonstruoSaltoA3)GetComponent("MataMonstruoSaltoA3");
		// Cleared so that a static value left over from an earlier scene is not read as a death.
		mata = false;
		prota= GameObject.FindWithTag("Player");
		pj=prota;
		
		// For a 1280x720 screen, the banner anchor gets x = 80, starts at y = -720 and later
		// tweens to y = 45.
		float inicX = ancho/16;
		finalRefMuerte=alto/16;
		referenciaMuerte.transform.position=new Vector3(inicX, referenciaMuerte.transform.position.y, referenciaMuerte.transform.position.z);
        float inicY = -alto*16/16;
        referenciaMuerte.transform.position=new Vector3(referenciaMuerte.transform.position.x, inicY, referenciaMuerte.transform.position.z);
		
		finalRefMainMenu=alto*10/16;
		// The anchor sits right of centre by 10/16 of the scaled width. A 256-wide texture at prop
		// 0.8 is 204.8 wide, which puts it at x = 768 on a 1280 screen.
		float inicXFinUneale= (ancho/2+mainMenu.width*prop*10/16);
		referenciaMainMenu.transform.position=new Vector3(inicXFinUneale, referenciaMainMenu.transform.position.y, referenciaMainMenu.transform.position.z);
		float inicYFinUneale= -alto*16/16;
		referenciaMainMenu.transform.position=new Vector3(referenciaMainMenu.transform.position.x, inicYFinUneale, referenciaMainMenu.transform.position.z);
		
		finalRefResucitar=alto*6/16;
		float inicXFinTra=(ancho/2-ancho/96);
	    referenciaResucitar.transform.position=new Vector3(inicXFinTra, referenciaResucitar.transform.position.y, referenciaResucitar.transform.position.z);
		float inicYFinTra= -alto*16/16;
        referenciaResucitar.transform.position=new Vector3(referenciaResucitar.transform.position.x, inicYFinTra, referenciaResucitar.transform.position.z);
		
		//posicion final retry
		finalRefRetry=alto*10/16;
		// This mirrors the main-menu anchor, offset left of centre by the same rule.
		float inicXFinRe= (ancho/2-retry.width*prop*10/16);
		referenciaRetry.transform.position=new Vector3(inicXFinRe, referenciaRetry.transform.position.y, referenciaRetry.transform.position.z);
		float inicYFinRe= -alto*16/16;
		referenciaRetry.transform.position=new Vector3(referenciaRetry.transform.position.x, inicYFinRe, referenciaRetry.transform.position.z);
		
		//posicion final comprar
		finalRefComprar=alto*6/16;
		float inicXFinReComprar=(ancho/2-ancho/96);
		referenciaComprar.transform.position=new Vector3(inicXFinReComprar, referenciaComprar.transform.position.y, referenciaComprar.transform.position.z);
		float inicYFinReComprar= -alto*16/16;
		referenciaComprar.transform.position=new Vector3(referenciaComprar.transform.position.x, inicYFinReComprar, referenciaComprar.transform.position.z);
		
		rectFailed = new Rect(ancho*14/16, alto/16, tamx, tamy);
		rectRetry = new Rect(ancho/2-retry.width*prop*10/16,alto*10/16,retry.width*prop,retry.height*prop);
		rectMainMenu = new Rect(ancho/2+mainMenu.width*prop*10/16,alto*10/16,mainMenu.width*prop,mainMenu.height*prop);

	}  
	
	 public IEnumerator esperarBotones() 
	{
		// The flag flips before the wait, so a second call during that second does nothing.
		if (tiempoBotones)
		{
			tiempoBotones=false;
			yield return new WaitForSeconds(1);
			PersonajeA3.usarPoderes=true;
			PersonajeA3L2.usarPoderes=true;
			PersonajeA3L3.usarPoderes=true;
			PersonajeA3L4.usarPoderes=true;
			PersonajeBad.usarPoderes=true;
		}
	}
	public IEnumerator sonarPerder()
	{
		// Swaps the AudioSource clip for the loss clip after the delay, replacing whatever clip
		// was assigned.
		yield return new WaitForSeconds(1.5f);
		GetComponent<AudioSource>().clip=hasPerdido;
		GetComponent<AudioSource>().Play();
	}
		
	public IEnumerator esperarTiempo()
	{
		yield return new WaitForSeconds(1.5f);
		
		// The tweens are speed-based, so each travel time depends on the distance from -alto to
		// its target.
		iTween.MoveTo(referenciaMuerte, iTween.Hash("y",finalRefMuerte,"easeType",  "easeOutBack", "delay",0.03f,"speed",2000));
		iTween.MoveTo(referenciaRetry, iTween.Hash("y", finalRefRetry,"easeType",  "easeOutBack", "delay",0.03f,"speed",2000));
		iTween.MoveTo(referenciaMainMenu, iTween.Hash("y",finalRefMainMenu,"easeType",  "easeOutBack", "delay",0.03f,"speed",2000));
		habilitarBotonesSamsung=true;
		usado=true;		
				
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the else
		// branch. While the revive anchor is shown, powers are turned off on every character class
		// listed.
		if (PlayerPrefs.GetInt("Resucitar")>=1)
		{
			habilitarBotonResucitar=true;
			Personaje.usarPoderes=false;
			PersonajeBad.usarPoderes=false;
			PersonajeA3.usarPoderes=false;
			PersonajeA3L2.usarPoderes=false;
			PersonajeA3L3.usarPoderes=false;
			PersonajeA3L4.usarPoderes=false;
			
			iTween.MoveTo(referenciaResucitar, iTween.Hash("y", finalRefResucitar,"easeType", "easeOutBack", "delay",0.03f, "speed",2000));
		}
		else
		{
			habilitarBotonGetResucitar=true;
			iTween.MoveTo(referenciaComprar, iTween.Hash("y", finalRefComprar,"easeType", "easeOutBack", "delay",0.03f, "speed",2000));
		}

	}
	
   /// <summary>
   /// Only raises the flag. There is no camera detach and no sound.
   /// </summary>
   public static void matar()
	{
 		mata = true;
	}
	
	public static void matarMonstruoSalto()
	{
		// Unparenting the camera stops it from moving with its parent once the player is frozen.
		camaraJuego.transform.parent = null;
  		PlayerScript mover= (PlayerScript)pj.GetComponent("PlayerScript");
  		PlayerScript.desactivar();	
		mataSalto = true;
		
		suena=true;
		objetoAnimado.GetComponent<UnityEngine.Animation>().Play("muerto");
		// Spawns the storm prefab at the position that MataMonstruoSaltoA3 stores.
		Object.Instantiate(tormentaArena,MataMonstruoSaltoA3.posPj, Quaternion.Euler(0,0,0));
		
	}
	
	/// <summary>
	/// Being static, this coroutine has to be started through some MonoBehaviour's StartCoroutine.
	/// explota stays true for one second.
	/// </summary>
	public static IEnumerator matarVigilante ()
	{ 
		explota=true;
		if (explota==true)
		{ 
			yield return new WaitForSeconds(1);
		
			explota=false;
			camaraJuego.transform.parent = null;
  			PlayerScript mover= (PlayerScript)pj.GetComponent("PlayerScript");
  			PlayerScript.desactivar();	
  	
  			suenaRayo=true;
			// The beam start point and the spawned shot both use the watcher's stored position.
			rayoShinobito.startPoint=VigilanteA3.posVigilante;
			Object.Instantiate(disparoVigilante, VigilanteA3.posVigilante, Quaternion.Euler (0,0,0));
			rayoShinobito.reproducir=true;
			Debug.Log ("MORIR "+mata+"PERSONAJE "+pj);
			
			matame=true;
			suena=true;
		}
		
	}
	
	public static void matarBad()
	{   		
		Debug.Log("mataBad");
		// The battle camera is found again by tag rather than taken from Awake's cache.
		camBatalla=GameObject.FindWithTag("BattleCamera");
		camBatalla.transform.parent = null;
		mataBad = true;
		suena=true;
	}
	
	public static void mataTrampa()
	{
		mata = true;
	    suena=true;
	}
	
	public static void nomatar()
	{ 
		mata = false;
	}
	
	/// <summary>
	/// The player is deactivated one second after the death animation starts, and only then is mata
	/// set.
	/// </summary>
	public IEnumerator matar2()
	{
		camara.transform.parent = null;
		GetComponent<AudioSource>().PlayOneShot(explosionRayo);
		BolaDemonios.reproducir=true;
  		PlayerScript mover= (PlayerScript)prota.GetComponent("PlayerScript");
  		PlayerScript.desactivar ();
			//automatically play the animation
  		arriba.GetComponent<UnityEngine.Animation>().Play("muerto");
  		yield return new WaitForSeconds(1);
		prota.SetActive(false);
		mata = true;
	}
	
}
