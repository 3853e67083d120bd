/*
 * Shows a level-intro logo over a frozen game and then hands control back. Awake turns off player
 * movement, the scroll, dialogue control and the pause display through their static flags. Start
 * sizes the logo to about half the screen and moves referenciaLogo to a spot chosen by screen
 * width. Update fades the logo's alpha according to flags set by logo, AplicarAlphaIda and
 * RestarAlpha. aparecerInterfaz restores the flags, enables the game camera and destroys this
 * object.
 */
using UnityEngine;

[System.Serializable]
public class PresentacionNiveles : MonoBehaviour {
	
	public GameObject referenciaLogo;
	public GameObject camaraJuego;
	public GUISkin skin;
	public Texture2D texturaLogo;
	
	[System.NonSerialized]
	public static int guiDepth2 = 1;
	
	float xLogo;
	float pxLogo;
	float yLogo;
	float pyLogo;
	
	float ancho;
	float alto;
	
	GameObject personaje;
	Personaje desactivo;
	objetoPausa ocultarPausa;
	
	Color guiColor;
	bool alphaIda;
	bool alphaVuelta;
	
		/// <summary>
		/// Awake runs before any Start, so the player is already frozen on the scene's first frame.
		/// </summary>
		public virtual void  Awake (){
			
		
		personaje = GameObject.FindWithTag("Player"); 	
		desactivo = GetComponent("Personaje") as Personaje;
		ocultarPausa = GetComponent("objetoPausa") as objetoPausa;
		
		// The logo starts fully transparent and stays invisible until a fade-in is requested.
		guiColor = Color.white;
		guiColor.a = 0;
		
		
		PlayerScript.desactivar();
		Personaje.desactivarPergamino();
		Personaje.controlDialogo = false;
		objetoPausa.mostrar = false;
		
		
	}
	
	public virtual void  Start (){
		
		ancho = Screen.width;
		alto = Screen.height;
		
		// texturaLogo.width / 2 is integer division, so the drawn width comes out near half the
		// screen width. For example, a 400-pixel texture on an 800-wide screen gives pxLogo 2 and
		// xLogo 200 * 2 = 400. The height is worked out the same way.
		pxLogo = ancho / texturaLogo.width;
		xLogo = (texturaLogo.width / 2)*pxLogo;
		
		pyLogo = alto / texturaLogo.height;
		yLogo = (texturaLogo.height / 2)*pyLogo;
		
		Vector3 posicion;
		
		// These are independent ifs tested in order. Widths of exactly 900, or from 1300 to 1500,
		// match none and keep the reference's existing position. The 960/1024 test comes last, so
		// it replaces the result of the 900 to 1300 branch.
		if(ancho < 850){
			posicion = referenciaLogo.transform.position;
			posicion.x = (ancho / 2) - (texturaLogo.width / 2) + (texturaLogo.width / 8) + (texturaLogo.width / 12) + (texturaLogo.width / 64);
			posicion.y = (alto / 2) - (texturaLogo.height / 2);
			referenciaLogo.transform.position = posicion;
		}
		
		
		if(ancho >= 850 && ancho < 900){

			posicion = referenciaLogo.transform.position;
			posicion.x = (ancho / 2) - (texturaLogo.width / 2) + (texturaLogo.width / 8) + (texturaLogo.width / 12);
			posicion.y = (alto / 2) - (texturaLogo.height / 2);
			referenciaLogo.transform.position = posicion;
		}
		
		if(ancho > 900 && ancho < 1300){			
			
			posicion = referenciaLogo.transform.position;
			posicion.x = (ancho / 2) - (texturaLogo.width / 2) + (texturaLogo.width / 16);
			posicion.y = (alto / 2) - (texturaLogo.height / 2);
			referenciaLogo.transform.position = posicion;
		}
		
		if(ancho > 1500){			
			
			posicion = referenciaLogo.transform.position;
			posicion.x = ((ancho / 2) - (texturaLogo.width / 2) + (texturaLogo.width / 16) - (texturaLogo.width / 24) - (texturaLogo.width / 32) - (texturaLogo.width / 16) - (texturaLogo.width / 10));
			posicion.y = ((alto / 2) - (texturaLogo.height / 2) - (texturaLogo.height / 8));
			referenciaLogo.transform.position = posicion;
			
			Debug.Log("FULL HD");
		}
		
		// Example: width 1024 with a 512-pixel logo gives 512 - 256 + 64 + 42 - 16 = 346, with
		// each division truncating as integers.
		if(ancho == 960 || ancho == 1024){			
			
			posicion = referenciaLogo.transform.position;
			posicion.x = (ancho / 2) - (texturaLogo.width / 2) + (texturaLogo.width / 8) + (texturaLogo.width / 12) - (texturaLogo.width / 32);
			posicion.y = (alto / 2) - (texturaLogo.height / 2);
			referenciaLogo.transform.position = posicion;
		}

	}
		
	/// <summary>
	/// Repeats the freeze that Awake applies.
	/// </summary>
	public virtual void  desaparecerInterfaz (){
		
		PlayerScript.desactivar();
		Personaje.desactivarPergamino();
		Personaje.controlDialogo = false;
		objetoPausa.mostrar = false;
		
	}
	
	/// <summary>
	/// Undoes the freeze and also turns on the timer and the game camera. Deactivating stops this
	/// object's Update and OnGUI at once, before Destroy removes it.
	/// </summary>
	public virtual void  aparecerInterfaz (){
		Debug.Log("ENTRA EN APARECER");
		Personaje.mostrarTiempo = true;
		camaraJuego.active = true;
		PlayerScript.activar();
		Personaje.activarPergamino();
		Personaje.controlDialogo = true;
		objetoPausa.mostrar = true;
		gameObject.active = false;

		Destroy(gameObject);
		
	}
	
	
	public virtual void AplicarAlphaIda (){
		alphaIda = true;	
	}
	
	/// <summary>
	/// Alpha changes by 0.6 per second, so going from 0 to 1 takes about 1.7 seconds. RestarAlpha
	/// clears alphaIda, so the two fades do not run together.
	/// </summary>
	public virtual void Update (){
		
		
		if(alphaIda)
			guiColor.a = guiColor.a + 0.6f * Time.deltaTime;
		
		if(alphaVuelta)
			guiColor.a = guiColor.a - 0.6f * Time.deltaTime;
		
		
	}
	
	public virtual void logo (){
		alphaIda = true;	
	}
	

	public virtual void RestarAlpha (){
		alphaIda = false;
		alphaVuelta = true;
	}
	
	/// <summary>
	/// The reference transform's x and y are used directly as GUI pixel coordinates from the
	/// top-left corner. GUI.color applies the current fade alpha to the texture.
	/// </summary>
	public virtual void OnGUI (){
		
		GUI.depth = 200;
		GUI.color = guiColor;
		GUI.skin = skin;
		
		
		GUI.DrawTexture(new Rect(referenciaLogo.transform.position.x, referenciaLogo.transform.position.y, xLogo , yLogo), texturaLogo,ScaleMode.ScaleToFit);
		
		
	}
}
