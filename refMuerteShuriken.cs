/*
 * Shows a level-failed screen with retry and main menu buttons. Awake reads the screen size and
 * picks a texture scale. Start parks the death, retry and main menu holders at y = -alto and
 * stores the y each is meant to reach. OnGUI draws the death texture and both buttons wherever the
 * holders currently are, so moving a holder's transform moves its GUI element. The static mata and
 * suena flags are set by matar and mataTrampa and cleared by nomatar and Start.
 */
using UnityEngine;


[System.Serializable]
public partial class refMuerteShuriken: MonoBehaviour {

	public Texture texturaMuerte;
	public string esteNivel;
	public string esteArea;
	public Texture retry;
	public Texture mainMenu;
	public GUISkin aspecto;
	private GameObject prota;
		
	static public bool mata;
	public AudioClip hasPerdido;
	static public bool suena;
	
	private GameObject referenciaNivel;
	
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
	private float finalRefRetry; //refencia a la posicion en Y del cartel de retry
	

	public virtual void Awake(){
		ancho = Screen.width;
    	alto = Screen.height;
		
		tamx = ancho*14/16;
		tamy = alto*14/16;
		
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;
		
		// Uses the same height thresholds as refMuerteA3L6: 0.4 below 584 pixels, 1 above 800,
		// otherwise 0.8.
		prop = 0.8f;
		if(alto<584){
			prop = 0.4f;
		}
		if(alto>800){
			prop = 1;
		}

	}
	
	
	public virtual void Start(){
		mata = false;

		prota = GameObject.FindWithTag("Player");
		
		// A y of -alto puts each holder a full screen height above the top in GUI coordinates,
		// where y grows downward; on a 768-pixel screen the death panel starts at y -768, with
		// finalRefMuerte = 48 as its target.
		float xMuerte = ancho/16;
		Vector3 posMuerte = referenciaMuerte.transform.position;
		posMuerte.x = xMuerte;
		referenciaMuerte.transform.position = posMuerte;
		float yMuerte = (-alto*16)/16;
		posMuerte = referenciaMuerte.transform.position;
		posMuerte.y = yMuerte;
		referenciaMuerte.transform.position = posMuerte;
		
		finalRefMuerte = alto/16;
		
		
		
		float xMainMenu = ancho/2+((mainMenu.width*prop)*10)/16;
		Vector3 posMainMenu = referenciaMainMenu.transform.position;
		posMainMenu.x = xMainMenu;
		referenciaMainMenu.transform.position = posMainMenu;
		float yMainMenu = (-alto*16)/16;
		posMainMenu = referenciaMainMenu.transform.position;
		posMainMenu.y = yMainMenu;
		referenciaMainMenu.transform.position = posMainMenu;
		
		finalRefMainMenu = (alto*10)/16;
		
		
		
		float xRetry = ancho/2-((retry.width*prop)*10)/16;
		Vector3 posRetry = referenciaRetry.transform.position;
		posRetry.x = xRetry;
		referenciaRetry.transform.position = posRetry;
		float yRetry = (-alto*16)/16;
		posRetry = referenciaRetry.transform.position;
		posRetry.y = yRetry;
		referenciaRetry.transform.position = posRetry;
		
		finalRefRetry = (alto*10)/16;
		
		

		rectFailed = new Rect(ancho*14/16,alto/16,tamx,tamy);
		rectRetry = new Rect(ancho/2-((retry.width*prop)*10)/16,alto*10/16,retry.width*prop,retry.height*prop);
		rectMainMenu = new Rect(ancho/2+((mainMenu.width*prop)*10)/16,alto*10/16,mainMenu.width*prop,mainMenu.height*prop);
		
	}
	

	
	public static void matar(){
		Debug.Log("muereteeee");
		mata = true;
	}
	
	public static void mataTrampa(){
		mata = true;
		suena = true;
	}
	
	public static void nomatar(){
		mata = false;
	}
	
	
	public virtual void matar2(){
		Debug.Log("muereteeee");
		mata = true;
	}
	
	public virtual void OnGUI () {
		
		GUI.skin = aspecto;
		// Drawn on every GUI pass at the holder's position, scaled to fit a box fourteen
		// sixteenths of the screen wide and high.
		GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x,referenciaMuerte.transform.position.y,tamx,tamy),texturaMuerte,ScaleMode.ScaleToFit);
		
		// Retry removes the object tagged home before reloading esteNivel; the button rectangle
		// follows the holder and is sized by the texture dimensions times prop.
		if (GUI.Button(new Rect(referenciaRetry.transform.position.x,referenciaRetry.transform.position.y,(retry.width*prop),retry.height*prop),retry)){
			referenciaNivel = GameObject.FindWithTag("home");
			Debug.Log("ELIMINAR "+referenciaNivel);
			Destroy(referenciaNivel);
			Application.LoadLevel(esteNivel);
		}
		if (GUI.Button(new Rect(referenciaMainMenu.transform.position.x,referenciaMainMenu.transform.position.y,(mainMenu.width*prop),(mainMenu.height*prop)),mainMenu)){
			Application.LoadLevel(esteArea);
		}
	}
}
