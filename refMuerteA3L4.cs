/*
 * Runs the death sequence and draws the loss panel for a level. Awake and Start cache screen size
 * and scene objects, choose a GUI scale and place the banner and button anchors at a y of minus
 * the screen height with their target heights. Static methods let other scripts report a death
 * through shared static flags, detaching cameras and freezing the player where needed.
 * esperarTiempo tweens the anchors into view after a delay, and OnGUI draws the banner and the
 * retry and main-menu buttons at the anchors' current positions every frame, which is how they
 * slide in. Clicking a button removes tagged objects and loads a scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class refMuerteA3L4 : MonoBehaviour
{
	public Texture texturaMuerte;
	public string esteNivel;
	public string esteArea;
	public Texture retry;
	public Texture mainMenu;
	public GUISkin aspecto;
	private GameObject prota;
	/// <summary>
	/// Static and shared. matar, mataTrampa and matar2 set it, and Start and nomatar clear it.
	/// </summary>
	public static bool mata;
	public AudioClip hasPerdido;
	public static bool suena;
	public GameObject bolaDem;
	private GameObject referenciaNivel;
	private GameObject referenciaNivel2;
	private GameObject referenciaPausa;
	/// <summary>
	/// Scale for the button textures in both Start's layout and OnGUI.
	/// </summary>
	private float prop;
	
	private float ancho;
	private float alto;
	private Rect rectFailed;
	private Rect rectRetry;
	private Rect rectMainMenu;
	/// <summary>
	/// Draw size of the death banner, 14/16 of the screen in each direction.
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
	public static GameObject camaraJuego;
	public static GameObject camBatalla;
	public AudioClip explosionRayo;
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
	public static Rigidbody disparoVigilante;
	private bool suenaPerder=true;
	public static GameObject pj;
    public static bool suenaRayo;
	public static bool matame;
	public static bool mataSalto;
	public static bool mataBad;
	
	/// <summary>
	/// The delay esperarTiempo waits before moving the anchors.
	/// </summary>
	private float tiempo=1.5f;
	public static AudioClip rayoVigilante;
	public static rayoShinobito rayo;
	public static VigilanteA3 shinobito;
	public static bool explota=false;
	public Rigidbody disparo;
	
	 public void Awake()
	{
		fontSizeCrono=42;
  		camara = GameObject.FindWithTag("MainCamera");
  		camaraBatalla = GameObject.FindWithTag("BattleCamera");
  		batallaIwayama=GameObject.Find("batalla");
		camBatalla=camaraBatalla;
		camaraJuego=camara;
		objetoAnimado=arriba;
		tormentaArena=tormenta;
		ancho=Screen.width;
		alto=Screen.height;
		tamx=ancho*14/16;
		tamy=alto*14/16;
		anchoMuerte=texturaMuerte.width;
		altoMuerte=texturaMuerte.height;
		// Heights under 584 use 0.4 and heights over 800 use 1. For example, 600 stays at 0.8.
		prop=0.8f;
		if (alto<584)
			prop=0.4f;
		if (alto>800)
			prop=1;
	}
	
	public void Start()
	{
		rayoVigilante=audioRayo;
		// Returns null when the component is not on this GameObject.
		rayo=(rayoShinobito)GetComponent("rayoShinobito");
		shinobito=(VigilanteA3)GetComponent("VigilanteA3");
		disparoVigilante=disparo;
		posProta=(MataMonstruoSaltoA3)GetComponent("MataMonstruoSaltoA3");
		// Reset because static values survive scene loads.
		mata = false;
		prota= GameObject.FindWithTag("Player");
		pj=prota;
		
		// On a 1280x720 screen the banner starts at (80, -720), above the visible area in GUI
		// coordinates, and stops at y = 45.
		float inicX = ancho/16;
		finalRefMuerte=alto/16;
		referenciaMuerte.transform.position=new Vector3(inicX, referenciaMuerte.transform.position.y, referenciaMuerte.transform.position.z);
        float inicY = -alto*16/16;
        referenciaMuerte.transform.position=new Vector3(referenciaMuerte.transform.position.x, inicY, referenciaMuerte.transform.position.z);
		
		finalRefMainMenu=alto*10/16;
		// Right of centre by 10/16 of the scaled main-menu width.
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
		// Left of centre by 10/16 of the scaled retry width, mirroring the main-menu button.
		float inicXFinRe= (ancho/2-retry.width*prop*10/16);
		referenciaRetry.transform.position=new Vector3(inicXFinRe, referenciaRetry.transform.position.y, referenciaRetry.transform.position.z);
		float inicYFinRe= -alto*16/16;
		referenciaRetry.transform.position=new Vector3(referenciaRetry.transform.position.x, inicYFinRe, referenciaRetry.transform.position.z);
		
		rectFailed = new Rect(ancho*14/16, alto/16, tamx, tamy);
		rectRetry = new Rect(ancho/2-retry.width*prop*10/16,alto*10/16,retry.width*prop,retry.height*prop);
		rectMainMenu = new Rect(ancho/2+mainMenu.width*prop*10/16,alto*10/16,mainMenu.width*prop,mainMenu.height*prop);

	}  
	
	public IEnumerator sonarPerder()
	{
		yield return new WaitForSeconds(1.5f);
		GetComponent<AudioSource>().clip=hasPerdido;
		GetComponent<AudioSource>().Play();
	}
		
	public IEnumerator esperarTiempo()
	{
		yield return new WaitForSeconds(tiempo);
		
		iTween.MoveTo(referenciaMuerte, iTween.Hash("y",finalRefMuerte,"easeType",  "easeOutBack", "delay",0.03f,"speed",2000));
		iTween.MoveTo(referenciaRetry, iTween.Hash("y", finalRefRetry,"easeType",  "easeOutBack", "delay",0.03f,"speed",2000));
		iTween.MoveTo(referenciaMainMenu, iTween.Hash("y",finalRefMainMenu,"easeType",  "easeOutBack", "delay",0.03f,"speed",2000));
				
		// A missing "Resucitar" key reads as 0, so the revive anchor then stays off screen.
		if (PlayerPrefs.GetInt("Resucitar")>=1)
		{
			iTween.MoveTo(referenciaResucitar, iTween.Hash("y", finalRefResucitar,"easeType", "easeOutBack", "delay",0.03f, "speed",2000));
		}

	}
	
	void OnGUI()
	{
		// The skin is set on every OnGUI call so the controls below use it.
		GUI.skin=aspecto;
		// Drawn at the anchor's live position, so the banner follows the tween from off screen
		// down to its target.
		GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x, 
				referenciaMuerte.transform.position.y, 
				 tamx, tamy), texturaMuerte, ScaleMode.ScaleToFit);
		
		// The button is clickable only where it is drawn, which is off screen until the tween
		// brings it in.
		if (GUI.Button(new Rect(referenciaRetry.transform.position.x, 
				referenciaRetry.transform.position.y, 
				 retry.width*prop, retry.height*prop), retry))
		{
 			// FindWithTag returns null when no object carries the tag.
 			referenciaNivel=GameObject.FindWithTag("A2");
			Debug.Log("ELIMINAR "+referenciaNivel);
			Destroy(referenciaNivel);
			referenciaNivel2=GameObject.FindWithTag("home3");
			Debug.Log("ELIMINAR "+referenciaNivel2);
			Destroy(referenciaNivel2);
	    	Application.LoadLevel(esteNivel); 
		}
				
		
		// Unlike retry, this only removes the "A2" object before loading esteArea.
		if (GUI.Button(new Rect(referenciaMainMenu.transform.position.x, 
				referenciaMainMenu.transform.position.y, 
				 mainMenu.width*prop, mainMenu.height*prop), mainMenu))
		{
 			referenciaNivel=GameObject.FindWithTag("A2");
			Debug.Log("ELIMINAR "+referenciaNivel);
			Destroy(referenciaNivel);
			// Sets the label font size on the active skin, here 42, before leaving the scene.
			GUI.skin.label.fontSize = fontSizeCrono;
 			Application.LoadLevel(esteArea); 
		}
		
	}
	
   /// <summary>
   /// Raises the flag with no camera change or sound.
   /// </summary>
   public static void matar()
	{
 		mata = true;
	}
	
	public static void matarMonstruoSalto()
	{
		// The camera is detached so it stops moving with its parent after the player is frozen.
		camaraJuego.transform.parent = null;
  		PlayerScript mover= (PlayerScript)pj.GetComponent("PlayerScript");
  		PlayerScript.desactivar();	
		mataSalto = true;
		
		suena=true;
		objetoAnimado.GetComponent<UnityEngine.Animation>().Play("muerto");
		Object.Instantiate(tormentaArena,MataMonstruoSaltoA3.posPj, Quaternion.Euler(0,0,0));
		
	}
	
	/// <summary>
	/// Static coroutine, started through another MonoBehaviour. explota is true only during the
	/// one-second wait.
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
			// The beam start and the spawned shot share the watcher's stored position.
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
		// The battle camera is fetched again by tag instead of using the cached one.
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
	/// mata is raised only after the one-second wait and after the player is deactivated.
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
