/*
 * Prepares a level's defeat screen and the ways the player can die in it. Awake re-enables powers
 * on the character classes, caches cameras and screen size and picks a scale factor. Start
 * publishes instance references into static fields, parks five panel holders at y = -alto and
 * stores the y each should reach. The static kill methods read those statics, so Awake and Start
 * must run first; they set flags such as mata, suena, mataSalto or matame and, depending on the
 * death, detach the camera, disable PlayerScript and spawn effects. sonarPerder and esperarTiempo
 * wait 1.5 seconds, tween the panels in, and offer either the revive panel or the buy panel
 * depending on the saved Resucitar count.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class refMuerteA3L6: MonoBehaviour {

	public Texture texturaMuerte;
	public string esteNivel;
	public string esteArea;
	public Texture retry;
	public Texture mainMenu;
	public GUISkin aspecto;
	private GameObject prota;
	/// <summary>
	/// Static so the static kill methods can set it without an instance; matar, mataTrampa and
	/// matar2 set it, while nomatar and Start clear it.
	/// </summary>
	public static bool mata;
	public AudioClip hasPerdido;
	public static bool suena;
	private bool esperar = true;
	private bool suenaPerder = true;
	private float tiempo = 1.5f;
	public GameObject bolaDem;
	private GameObject referenciaNivel;
	private GameObject referenciaNivel2;
	private GameObject referenciaPausa;
	
	private float prop;
	private float ancho;
	private float alto;
	
	private Rect rectFailed;
	private Rect rectRetry;
	private Rect rectMainMenu;

	private float tamx;
	private float tamy;
	
	private float anchoMuerte;
	private float altoMuerte;
	
	public GameObject referenciaMuerte;
	private float finalRefMuerte; //refencia a la posicion en Y del cartel de que te han matao
	public GameObject referenciaMainMenu;
	private float finalRefMainMenu; ////refencia a la posicion en Y del cartel de main menu
	public GameObject referenciaRetry;
	public Rigidbody disparo;
	public GameObject arriba;
	public AudioClip fuego;
	public GameObject tormenta;
	private float finalRefRetry; //refencia a la posicion en Y del cartel de retry
	private int fontSizeCrono;
	public Texture texturaResucitar;
	private GameObject camara;
	private GameObject camaraBatalla;
	public AudioClip explosionRayo;
	public static bool suenaRayo;
	public AudioClip audioRayo;
	
	/// <summary>
	/// Static copies of inspector values and found objects, filled in Awake and Start, which let
	/// the static methods below reach this scene's objects; they hold the values of whichever
	/// instance assigned them last.
	/// </summary>
	public static Rigidbody disparoVigilante;
	public static GameObject pj;
	public static bool matame;
	public static AudioClip rayoVigilante;
	public static rayoShinobito rayo;
	public static VigilanteA3 shinobito;
	public static bool explota;
	public static bool mataSalto;
	public static bool mataBad;
	public static GameObject camaraJuego, camBatalla, objetoAnimado, tormentaArena;
	public static MataMonstruoSaltoA3 posProta;
	
	private GameObject batallaIwayama;
	private float finalRefResucitar;
	public GameObject referenciaResucitar;
	public GameObject protaResucitar;
	/// <summary>
	/// Both start false in Awake; sonarPerder and esperarTiempo turn on the first once the panels
	/// arrive, and the second only when a revive is saved.
	/// </summary>
	private bool habilitarBotonesSamsung = false, habilitarBotonResucitar=false;
	private float finalRefComprar;
	public GameObject referenciaComprar;
	public Texture getRevive;
	/// <summary>
	/// Set when the player has no saved revives, so the buy panel is offered instead of the revive
	/// panel.
	/// </summary>
	public static bool habilitarBotonGetResucitar;
	private bool usado = false;
	
	/// <summary>
	/// Guards esperarBotones: it is cleared before the one-second wait, so a call made during that
	/// wait skips the body.
	/// </summary>
	private bool tiempoBotones=true;

	
	public virtual void Awake(){
		
		// Static fields outlive a scene reload, so this flag is reset here for the new level.
		habilitarBotonGetResucitar = false;
		
		// Powers start enabled; the death sequence turns them off while the revive panel is
		// offered.
		PersonajeA3.usarPoderes = true;
		PersonajeA3L2.usarPoderes = true;
		PersonajeA3L3.usarPoderes = true;
		PersonajeA3L4.usarPoderes = true;
		PersonajeBad.usarPoderes = true;
	
		habilitarBotonResucitar = false;
	
		habilitarBotonesSamsung = false;
		
		fontSizeCrono = 42;
		
		// Cached in Awake because matarMonstruoSalto reads camaraJuego and objetoAnimado; matarBad
		// looks the battle camera up again instead of using camBatalla.
		camara = GameObject.FindWithTag("MainCamera");
		camaraBatalla = GameObject.FindWithTag("BattleCamera");
		batallaIwayama = GameObject.Find("batalla");
		camBatalla = camaraBatalla;
		camaraJuego = camara;
		

		objetoAnimado = arriba;
		tormentaArena = tormenta;
		
		ancho = Screen.width;
    	alto = Screen.height;
		
		tamx = ancho*14/16;
		tamy = alto*14/16;
		
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;
		
		// Scale for the button textures, chosen by screen height: below 584 pixels 0.4, above 800
		// pixels 1, otherwise 0.8; for example, a 768-pixel-high screen keeps 0.8.
		prop = 0.8f;
		if(alto<584){
			prop = 0.4f;
		}
		if(alto>800){
			prop = 1;
		}

		
	
	}
	
	
	
	public virtual void Start(){
		
		rayoVigilante = audioRayo;
		
		// GetComponent by type name returns null when that component is absent from this object,
		// and the static field then holds null.
		rayo = (rayoShinobito)GetComponent("rayoShinobito");
		
		shinobito = (VigilanteA3)GetComponent("VigilanteA3");
		
		disparoVigilante = disparo;
		
		posProta = (MataMonstruoSaltoA3)GetComponent("MataMonstruoSaltoA3");
		
		mata = false;
		
		// pj is assigned only here, so matarMonstruoSalto and matarVigilante need this Start to
		// have run before they are called.
		prota = GameObject.FindWithTag("Player");
		
		pj=prota;
		
		// Each holder gets an x position and a starting y of (-alto*16)/16, which is just -alto;
		// on a 1024 by 768 screen the death panel starts at (64, -768), and sonarPerder later
		// tweens its y to finalRefMuerte = 48.
		float xMuerte = ancho/16;
		Vector3 posMuerte = referenciaMuerte.transform.position;
		posMuerte.x = xMuerte;
		referenciaMuerte.transform.position = posMuerte;
		float yMuerte = (-alto*16)/16;
		posMuerte = referenciaMuerte.transform.position;
		posMuerte.y = yMuerte;
		referenciaMuerte.transform.position = posMuerte;
		
		finalRefMuerte = alto/16;
		
		
		// Main menu sits right of centre and retry left of it, each offset by ten sixteenths of
		// its scaled texture width; with ancho 1024, prop 0.8 and a 200-pixel texture,
		// 0.8*200*10/16 = 100, so main menu x = 612 and retry x = 412, and both end at y =
		// alto*10/16 = 480.
		float xMainMenu = ancho/2+((mainMenu.width*prop)*10)/16;
		Vector3 posMainMenu = referenciaMainMenu.transform.position;
		posMainMenu.x = xMainMenu;
		referenciaMainMenu.transform.position = posMainMenu;
		float yMainMenu = (-alto*16)/16;
		posMainMenu = referenciaMainMenu.transform.position;
		posMainMenu.y = yMainMenu;
		referenciaMainMenu.transform.position = posMainMenu;
		
		finalRefMainMenu = (alto*10)/16;
		
		
		// Revive and buy panels share one spot, ancho/96 left of centre, and both end at y =
		// alto*6/16, which is 288 on a 768-pixel screen; the death sequence tweens in only one of
		// them.
		float xResucitar = ancho/2-ancho/96;
		Vector3 posResucitar = referenciaResucitar.transform.position;
		posResucitar.x = xResucitar;
		referenciaResucitar.transform.position = posResucitar;
		float yResucitar = (-alto*16)/16;
		posResucitar = referenciaResucitar.transform.position;
		posResucitar.y = yResucitar;
		referenciaResucitar.transform.position = posResucitar;
		
		finalRefResucitar = (alto*6)/16;
		
		
		float xRetry = ancho/2-((retry.width*prop)*10)/16;
		Vector3 posRetry = referenciaRetry.transform.position;
		posRetry.x = xRetry;
		referenciaRetry.transform.position = posRetry;
		float yRetry = (-alto*16)/16;
		posRetry = referenciaRetry.transform.position;
		posRetry.y = yRetry;
		referenciaRetry.transform.position = posRetry;
		
		finalRefRetry = (alto*10)/16;
		
		float xComprar = ancho/2-ancho/96;
		Vector3 posComprar = referenciaComprar.transform.position;
		posComprar.x = xComprar;
		referenciaComprar.transform.position = posComprar;
		float yComprar = (-alto*16)/16;
		posComprar = referenciaComprar.transform.position;
		posComprar.y = yComprar;
		referenciaComprar.transform.position = posComprar;
		
		finalRefComprar = (alto*6)/16;
		

		// rectRetry and rectMainMenu use the same x formulas as the retry and main menu holders,
		// their final y of alto*10/16, and the texture size times prop.
		rectFailed = new Rect(ancho*14/16,alto/16,tamx,tamy);
		rectRetry = new Rect(ancho/2-((retry.width*prop)*10)/16,alto*10/16,retry.width*prop,retry.height*prop);
		rectMainMenu = new Rect(ancho/2+((mainMenu.width*prop)*10)/16,alto*10/16,mainMenu.width*prop,mainMenu.height*prop);
		
	}

	/// <summary>
	/// Re-enables powers on the character classes one second after it is started with
	/// StartCoroutine.
	/// </summary>
	public virtual IEnumerator esperarBotones(){
	
		if(tiempoBotones==true){
			tiempoBotones=false;
			yield return new WaitForSeconds(1);
			PersonajeA3.usarPoderes = true;
			PersonajeA3L2.usarPoderes = true;
			PersonajeA3L3.usarPoderes = true;
			PersonajeA3L4.usarPoderes = true;
			PersonajeBad.usarPoderes = true;
		}
		
	}
	
	/// <summary>
	/// Death-screen sequence run through StartCoroutine: after 1.5 seconds the death, retry and
	/// main menu holders tween to their stored y values at speed 2000 with an easeOutBack
	/// overshoot, and the buttons are enabled.
	/// </summary>
	public virtual IEnumerator sonarPerder(){
		
		  yield return new WaitForSeconds(1.5f);
		  
		iTween.MoveTo(referenciaMuerte,iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay",.03,"speed",2000));
		iTween.MoveTo(referenciaRetry,iTween.Hash("y",finalRefRetry,"easeType","easeOutBack","delay",.03,"speed",2000));
		iTween.MoveTo(referenciaMainMenu,iTween.Hash("y",finalRefMainMenu,"easeType","easeOutBack","delay",.03,"speed",2000));
	
				habilitarBotonesSamsung = true;
					usado= true;
					// With at least one saved revive, powers are switched off on the character
					// classes and the revive panel comes in; with zero, or with no key saved,
					// since GetInt then returns 0, the buy panel comes in instead.
					if (PlayerPrefs.GetInt ("Resucitar") >=1){
						habilitarBotonResucitar = true;
						
						
							Personaje.usarPoderes = false;
							PersonajeBad.usarPoderes = false;
							PersonajeA3.usarPoderes = false;
							PersonajeA3L2.usarPoderes = false;
							PersonajeA3L3.usarPoderes = false;
							PersonajeA3L4.usarPoderes = false;
							
						iTween.MoveTo(referenciaResucitar,iTween.Hash("y",finalRefResucitar,"easeType","easeOutBack","delay",.03,"speed",2000));
					} else{
						habilitarBotonGetResucitar = true;
						
						iTween.MoveTo(referenciaComprar,iTween.Hash("y",finalRefComprar,"easeType","easeOutBack","delay",.03,"speed",2000));
					}
				
	}
	
	/// <summary>
	/// Runs the same sequence as sonarPerder, with the delay written as a float.
	/// </summary>
	public virtual IEnumerator esperarTiempo(){
		
		yield return new WaitForSeconds(1.5f);
		
		iTween.MoveTo(referenciaMuerte,iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay",0.03f,"speed",2000));
		iTween.MoveTo(referenciaRetry,iTween.Hash("y",finalRefRetry,"easeType","easeOutBack","delay",0.03f,"speed",2000));
		iTween.MoveTo(referenciaMainMenu,iTween.Hash("y",finalRefMainMenu,"easeType","easeOutBack","delay",0.03f,"speed",2000));
		
		habilitarBotonesSamsung = true;
		usado = true;
		if(PlayerPrefs.GetInt("Resucitar")>=1){
			habilitarBotonResucitar = true;
			
			Personaje.usarPoderes = false;
			PersonajeBad.usarPoderes = false;
			PersonajeA3.usarPoderes = false;
			PersonajeA3L2.usarPoderes = false;
			PersonajeA3L3.usarPoderes = false;
			PersonajeA3L4.usarPoderes = false;
			
			iTween.MoveTo(referenciaResucitar,iTween.Hash("y",finalRefResucitar,"easeType","easeOutBack","delay",0.03f,"speed",2000));
		} else{
			habilitarBotonGetResucitar = true;
			
			iTween.MoveTo(referenciaComprar,iTween.Hash("y",finalRefComprar,"easeType","easeOutBack","delay",0.03f,"speed",2000));
		}
		
	}
	
	/// <summary>
	/// Marks a death without sound; mataTrampa does the same and also sets suena.
	/// </summary>
	public static void matar(){
		mata = true;
	}
	
	/// <summary>
	/// Detaching camaraJuego from its parent means it no longer moves with it; the player is
	/// stopped through the static PlayerScript.desactivar, the animated object plays muerto, and
	/// tormentaArena is spawned at MataMonstruoSaltoA3.posPj.
	/// </summary>
	public static void matarMonstruoSalto(){
		camaraJuego.transform.parent = null;
		PlayerScript mover;
		mover = (PlayerScript) pj.GetComponent("PlayerScript");
		PlayerScript.desactivar();	
			mataSalto = true;
			suena = true;
			objetoAnimado.animation.Play("muerto");
			Instantiate(tormentaArena, MataMonstruoSaltoA3.posPj, Quaternion.Euler(0, 0 , 0));
	}
	
	
	/// <summary>
	/// As an iterator it does nothing until a MonoBehaviour passes it to StartCoroutine; after one
	/// second it clears explota, detaches the camera, stops the player, starts the beam at
	/// VigilanteA3.posVigilante, spawns disparoVigilante there and raises matame and suena.
	/// </summary>
	public static  IEnumerator matarVigilante(){
			explota = true;
			if(explota == true){
			yield return new WaitForSeconds(1);
			explota = false;
			camaraJuego.transform.parent = null;
			PlayerScript mover;
			mover = (PlayerScript) pj.GetComponent("PlayerScript");
			PlayerScript.desactivar();	
			suenaRayo = true;
			rayoShinobito.startPoint= VigilanteA3.posVigilante;
			Instantiate(disparoVigilante, VigilanteA3.posVigilante, Quaternion.Euler(0, 0 , 0));
			rayoShinobito.reproducir = true;
			Debug.Log("MORIR "+mata+"PERSONAJE "+pj);
			matame = true;
			suena = true;
			}
	}
	
	/// <summary>
	/// Looks the battle camera up by tag again, then detaches it from its parent before flagging
	/// mataBad and suena.
	/// </summary>
	public static void matarBad(){
		camBatalla = GameObject.FindWithTag("BattleCamera");
		camBatalla.transform.parent = null;
		mataBad = true;
		suena = true;
	}
	
	public static void mataTrampa(){
		mata = true;
		suena = true;
	}
	
	/// <summary>
	/// Clears only mata; suena and the other death flags keep their values.
	/// </summary>
	public static void nomatar(){
		mata = false;
	}
	
	
	/// <summary>
	/// Instance death sequence: it detaches the camera, plays explosionRayo, stops the player and
	/// plays muerto, and only after one more second deactivates the player object and sets mata.
	/// </summary>
	public virtual IEnumerator matar2(){
		camara.transform.parent = null;
		audio.PlayOneShot(explosionRayo);
		BolaDemonios.reproducir = true;
		PlayerScript mover;
		mover = (PlayerScript) prota.GetComponent("PlayerScript");
		PlayerScript.desactivar();	
		arriba.animation.Play("muerto");
		yield return new WaitForSeconds(1);
		prota.active = false;
		mata = true;
	}
}
