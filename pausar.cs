/*
 * Combines a pause button with a pause menu that slides in and out. The first click sets parar,
 * blanks the button, calls PersonajeA1L9.desactivarPergamino and freezes time after 0.6 s. A
 * second click, or Retry, clears parar, restores timeScale at once, and after 0.6 s re-enables the
 * scroll and the button texture. Update tweens three holder objects (panel, Retry, Main Menu) into
 * view with iTween while parar is true and a player exists, and above the screen otherwise. OnGUI
 * draws everything at the holders' current positions.
 */
using UnityEngine;
using System.Collections;

public class pausar : MonoBehaviour {
	
	
	private bool parar;
	
	public Texture pausa;
	public Texture texturaPausa;
	
	float anchoPause;
	float altoPause;
	GameObject rectangulo;
	float escala;
	float tamxPause;
	float tamyPause;
	float salirFondo;
	float salirRetry;
	float salirHome;
	float tamFondoy;
	float tamRetryY;
	float tamHomey;
	GameObject referencia;
	public Texture texturaMuerte;
	public string esteArea;
	public Texture retry;
	public Texture mainMenu;
	public GUISkin aspecto;
	GameObject prota;
	public static bool mata;
	public static bool suena;
	GameObject referenciaNivel;
	float prop;
	float ancho;
	float alto;
	Rect rectFailed;
	Rect rectRetry;
	Rect rectMainMenu;
	float tamx;
	float tamy;
	float anchoMuerte;
	float altoMuerte;
	public GameObject referenciaMuerte;
	float finalRefMuerte;
	public GameObject referenciaMainMenu;
	float finalRefMainMenu;
	public GameObject referenciaRetry;
	float finalRefRetry;
	
	/// <summary>
	/// Screen size is read at construction for Awake's layout choices.
	/// </summary>
	public pausar(){
		
		anchoPause = Screen.width;
		altoPause = Screen.height;
		
	}

	public void Awake(){
	
	
	
	
	rectangulo = new GameObject();

			rectangulo.transform.position = new Vector3(anchoPause*93/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
			rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
			escala = 0.5f;
	
	tamxPause = pausa.width;
	tamyPause = pausa.height;
			
				if(anchoPause < 900){
					escala = 0.4f;
					
					rectangulo.transform.position = new Vector3(anchoPause*97/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
					rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
				}
				
				// Unlike the pause-button scripts, widths above 1500 keep escala 0.5 and the
				// default 93/128 position.
				if(anchoPause > 1500){
					
					rectangulo.transform.position = new Vector3(anchoPause*93/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
					rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
				
				}
				
				if(anchoPause > 900 && anchoPause < 1100){
					escala = 0.4f;
					
					rectangulo.transform.position = new Vector3(anchoPause*87/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
					rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
				}
				
				// Overrides the previous range. For example, width 960 ends at x = 637.5 with
				// scale 0.4.
				if(anchoPause > 900 && anchoPause < 990){
				Debug.Log("ENTRO EN IPHONE 4");
					escala = 0.4f;
					
					rectangulo.transform.position = new Vector3(anchoPause*85/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
					rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
				
				}
		
		ancho = Screen.width;
		alto = Screen.height;
     // The panel covers 14/16 of the screen in each axis, for example 896×672 on a 1024×768
     // screen.
     tamx = (ancho*14)/16;
     tamy = (alto*14)/16;
    
    anchoMuerte = texturaMuerte.width;
	altoMuerte = texturaMuerte.height;
	
		// prop scales the Retry and Main Menu buttons by screen height: 0.4 below 584, 1.0 above
		// 800, and 0.8 from 584 to 800.
		prop = 0.8f;
		if(alto<584) prop = 0.4f;
		if(alto>800) prop = 1.0f;
}
	
	
	
	public void Start(){
		
		prota = GameObject.FindWithTag("Player");
		
		// Exit targets are the negative of each height (the panel's plus 100), so tweening to them
		// moves each piece fully above the top edge.
		tamFondoy = texturaMuerte.height + 100;
		tamRetryY = retry.height;
		tamHomey = mainMenu.height;
		
		salirFondo = -tamFondoy;
		salirRetry = -tamRetryY;
		salirHome = -tamHomey;
		
		
		// Each holder starts one screen height above the top. The panel's on-screen target is 1/16
		// of the height down.
		referenciaMuerte.transform.position = new Vector3(ancho*1/16, referenciaMuerte.transform.position.y, referenciaMuerte.transform.position.z);
		referenciaMuerte.transform.position = new Vector3(referenciaMuerte.transform.position.x, -(alto*16/16), referenciaMuerte.transform.position.z);
		finalRefMuerte = alto*1/16;
		
		
		// Main Menu sits right of centre and Retry left of it, each offset by 10/16 of its scaled
		// width. With a 1024-wide screen, a 200-pixel texture and prop 0.8, that gives 512+100 =
		// 612 and 512−100 = 412.
		referenciaMainMenu.transform.position = new Vector3((ancho/2) + (mainMenu.width*prop*10/16), referenciaMainMenu.transform.position.y, referenciaMainMenu.transform.position.z);
		referenciaMainMenu.transform.position = new Vector3(referenciaMainMenu.transform.position.x, -(alto*16/16), referenciaMainMenu.transform.position.z);
		finalRefMainMenu = alto*10/16;
		
		referenciaRetry.transform.position = new Vector3((ancho/2) - (retry.width*prop*10/16), referenciaRetry.transform.position.y, referenciaRetry.transform.position.z);
		referenciaRetry.transform.position = new Vector3(referenciaRetry.transform.position.x, -(alto*16/16), referenciaRetry.transform.position.z);
		finalRefRetry = alto*10/16;
		
		rectFailed = new Rect(ancho*14/16,alto*1/16,tamx,tamy);
		rectRetry = new Rect( (ancho/2) - (retry.width*prop*10/16),alto*10/16,retry.width*prop,retry.height*prop);
		rectMainMenu = new Rect ((ancho/2) + (mainMenu.width*prop*10/16),alto*10/16,mainMenu.width*prop,mainMenu.height*prop);
		
		Debug.Log("prop = "+prop+" rectMuerte = "+rectFailed+" - rectRetry = "+rectRetry+" - rectMainMenu = "+rectMainMenu);
		
	}
	
	public void Update(){
		

			// The player is looked up every frame, so if it is gone the menu slides out even while
			// parar is true.
			prota = GameObject.FindWithTag("Player");
			Debug.Log("PARAR "+parar);
					if(prota != null && parar == true){

						Debug.Log("ENTRAMOS PARA ITWEEN");
					   // iTween runs on scaled time by default, so these slides advance during the
					   // 0.6 s before pausarJuego sets timeScale to 0.
					   iTween.MoveTo(referenciaMuerte, iTween.Hash("y", finalRefMuerte, "easeType", "easeOutBack", "delay", .03f, "speed", 2000));			
					   iTween.MoveTo(referenciaRetry, iTween.Hash("y", finalRefRetry, "easeType", "easeOutBack", "delay", .03f, "speed", 2000));				
					   iTween.MoveTo(referenciaMainMenu, iTween.Hash("y", finalRefMainMenu, "easeType", "easeOutBack", "delay", .03f, "speed", 2000));
					}else{
						iTween.MoveTo(referenciaMuerte, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 2000));				
					    iTween.MoveTo(referenciaRetry, iTween.Hash("y", salirRetry, "easeType", "easeOutBack", "delay", .03f, "speed", 2000));				
					    iTween.MoveTo(referenciaMainMenu, iTween.Hash("y", salirHome, "easeType", "easeOutBack", "delay", .03f, "speed", 2000));				
					}
		
	}
	
	
	public void OnGUI(){
			
			GUI.skin = aspecto;
			
			GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x,referenciaMuerte.transform.position.y,tamx,tamy), texturaMuerte, ScaleMode.ScaleToFit, true, 0);
				
			// Retry resumes time immediately, but the scroll and the pause texture come back 0.6 s
			// later through continuar.
			if(GUI.Button(new Rect(referenciaRetry.transform.position.x,referenciaRetry.transform.position.y,retry.width*prop,retry.height*prop),retry)){
				parar = false;	
				Time.timeScale = 1;
				

				StartCoroutine(continuar());
			
			}
			
			if(GUI.Button(new Rect(referenciaMainMenu.transform.position.x,referenciaMainMenu.transform.position.y,mainMenu.width*prop,mainMenu.height*prop),mainMenu)){
				// timeScale is reset here so the loaded scene does not start frozen.
				Application.LoadLevel(esteArea);		
				Time.timeScale = 1;
			}
			
			// The same rect toggles between pausing and resuming.
			if(GUI.Button(new Rect(rectangulo.transform.position.x,rectangulo.transform.position.y,tamxPause*escala,tamyPause*escala),pausa,"Label")){
				if(parar == false){
					parar = true;
					// Clearing the texture hides the image, but the rect keeps its Awake size, so
					// a second click still registers.
					pausa = null;
				
				referencia = GameObject.FindWithTag("Player");
				PersonajeA1L9 activo2 = (PersonajeA1L9) referencia.GetComponent("PersonajeA1L9");

				PersonajeA1L9.desactivarPergamino();
				
				StartCoroutine(pausarJuego());
				
			   }else{
				parar = false;
				Time.timeScale = 1;
				StartCoroutine(continuar());
				}
			}				
			
	} //FIN ON GUI
			
	
	
	
	/// <summary>
	/// parar is checked again after the wait, so resuming within 0.6 s cancels the freeze.
	/// </summary>
	public IEnumerator pausarJuego(){
		yield return new WaitForSeconds(.6f);	
		if(parar) Time.timeScale = 0;
	}
	
	
	/// <summary>
	/// Waits 0.6 s, then re-enables the scroll and puts back texturaPausa, which must be assigned
	/// or the button stays blank.
	/// </summary>
	public IEnumerator continuar(){
		yield return new WaitForSeconds(.6f);	
		
			referencia = GameObject.FindWithTag("Player");
				PersonajeA1L9 activo2 = (PersonajeA1L9) referencia.GetComponent("PersonajeA1L9");

				PersonajeA1L9.activarPergamino();
				
				pausa = texturaPausa;
	}
	
}
