/*
 * Fades a full-screen logo in and out with the immediate-mode GUI. Start sizes the logo to about
 * half the screen on each axis and moves referenciaLogo, whose transform position then becomes the
 * top-left pixel corner of the draw rectangle. ShowLogo, AplicarAlphaIda and RestarAlpha set flags
 * that Update uses to change guiColor's alpha, and OnGUI applies that alpha on each GUI pass.
 */
using UnityEngine;

public class LogoCamera : MonoBehaviour {
	
	public GameObject referenciaLogo;
	
	public GUISkin skin;
	public Texture2D texturaLogo;
	
	public GameObject camJuego;
	
	public GameObject triggerGalrero;
	
	private float xLogo;
	private float pxLogo;
	private float yLogo;
	private float pyLogo;
	
	private float ancho;
	private float alto;
	
	private GameObject personaje; 
    private PersonajeA0 desactivo;
    private objetoPausaA0 ocultarPausa;
    
    public static int guiDepth2 = 1;
    private Color guiColor;
    
    private bool alphaIda;
    private bool alphaVuelta;
	
	/// <summary>
	/// Both components are looked up by type name on this GameObject. Alpha starts at 0, so the
	/// logo stays invisible until a fade-in flag is set.
	/// </summary>
	public void Awake(){
			personaje = GameObject.FindWithTag("Player");
        desactivo = (PersonajeA0)GetComponent("PersonajeA0");
        ocultarPausa = (objetoPausaA0)GetComponent("objetoPausaA0");
        guiColor = Color.white;
				guiColor.a = 0;
	}

	/// <summary>
	/// Depends on personaje from Awake, so a Player-tagged object must exist when Awake runs or the
	/// GetComponent call is made on null.
	/// </summary>
	public void desaparecerInterfaz(){
			PlayerScript jugador = (PlayerScript)personaje.GetComponent("PlayerScript");
        	PlayerScript.desactivar();
        	PersonajeA0.desactivarPergamino();
        	PersonajeA0.controlDialogo = false;	
        	objetoPausaA0.mostrar = false;
	}
	public void desactivarCamara(){
		camJuego.active=true;
		this.gameObject.active=false;
		this.triggerGalrero.active=true;
	}
	public void AplicarAlphaIda(){
		alphaIda=true;
	}
	
	// Use this for initialization
	public void  Start (){
		ancho= Screen.width;
		alto= Screen.height;
		
		Debug.Log("Resolucion: "+ancho+","+alto);
		// The scale is screen size divided by texture size, so xLogo and yLogo come out near half
		// the screen: a 512-wide texture on a 1280-wide screen gives pxLogo 2.5 and xLogo 256 ×
		// 2.5 = 640.
		pxLogo=ancho/texturaLogo.width;
		xLogo = (texturaLogo.width/2)  * pxLogo;
		
		pyLogo=alto/texturaLogo.height;
		yLogo = (texturaLogo.height/2) * pyLogo;
		Vector3 posicionLogo;
		// Each width band builds its offset from integer divisions of the texture size. A width of
		// 900, or one between 1300 and 1500, matches no band and keeps the existing position. With
		// a 1280 screen and a 512 texture, the 900–1300 band gives x = 640 − 256 + 32 = 416.
		if(ancho<850){
			posicionLogo = referenciaLogo.transform.position;
			posicionLogo.x=ancho/2-texturaLogo.width/2+texturaLogo.width/8+texturaLogo.width/12+texturaLogo.width/64;
			posicionLogo.y=alto/2-texturaLogo.height/2;
			referenciaLogo.transform.position = posicionLogo;
		}			
		if(ancho>=850 && ancho<900){
			posicionLogo = referenciaLogo.transform.position;
			posicionLogo.x=ancho/2-texturaLogo.width/2+texturaLogo.width/8+texturaLogo.width/12;
			posicionLogo.y=alto/2-texturaLogo.height/2;
			referenciaLogo.transform.position = posicionLogo;
		}		
		if(ancho>900 && ancho<1300){
			posicionLogo = referenciaLogo.transform.position;
			posicionLogo.x=ancho/2-texturaLogo.width/2+texturaLogo.width/16;
			posicionLogo.y=alto/2-texturaLogo.height/2;
			referenciaLogo.transform.position = posicionLogo;
		}		
		
		if(ancho>1500){
			posicionLogo = referenciaLogo.transform.position;
			posicionLogo.x=ancho/2-texturaLogo.width/2+texturaLogo.width/16-texturaLogo.width/24-texturaLogo.width/32-texturaLogo.width/16-texturaLogo.width/10;
			posicionLogo.y=alto/2-texturaLogo.height/2-texturaLogo.height/8;
			referenciaLogo.transform.position = posicionLogo;
			Debug.Log("FULL HD");
		}		
		// This check runs last, so for widths of 960 and 1024 it replaces the position already set
		// by the 900–1300 band.
		if(ancho==960 || ancho==1024){
		
			posicionLogo = referenciaLogo.transform.position;
			posicionLogo.x=ancho/2-texturaLogo.width/2+texturaLogo.width/8+texturaLogo.width/12-texturaLogo.width/32;
			posicionLogo.y=alto/2-texturaLogo.height/2;
			referenciaLogo.transform.position = posicionLogo;
		}
		Debug.Log("refLogo (x,y) = ("+referenciaLogo.transform.position.x+","+referenciaLogo.transform.position.y+") -- tamX-tamY = "+xLogo+"-"+yLogo);
	}
	
	// Update is called once per frame
	public void  Update (){
		// Alpha rises at 0.3 per second, which takes about 3.3 seconds to go from 0 to 1. The
		// fade-out below runs at twice that rate.
		if ( alphaIda ){
		guiColor.a += 0.3f * Time.deltaTime;
		Debug.Log("guiColor = " +guiColor.a);
		}
		if ( alphaVuelta ){
		guiColor.a -= 0.6f * Time.deltaTime;
		Debug.Log("guiColor = " +guiColor.a);
		}
		
	}
	public void ShowLogo(){
		alphaIda=true;
	}
	/// <summary>
	/// Stops any fade-in and starts the fade-out from whatever alpha has been reached.
	/// </summary>
	public void RestarAlpha(){
		alphaIda=false;
		alphaVuelta=true;
	}
	
	public void OnGUI() {
				Debug.Log("PROFUNDIDAD LOGO "+guiDepth2);
        GUI.depth = guiDepth2;
        GUI.color = guiColor;
        GUI.skin = skin;
        GUI.DrawTexture(new Rect( referenciaLogo.transform.position.x, referenciaLogo.transform.position.y,xLogo,yLogo), texturaLogo,ScaleMode.ScaleToFit);
	}
}
