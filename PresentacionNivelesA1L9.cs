/*
 * Shows the level-intro logo for this level and freezes play until aparecerInterfaz is called, the
 * same way PresentacionNiveles does, but it drives the PersonajeA1L9 and objetoPausaA1L9 flags.
 * Awake freezes input and hides the scroll, dialogue and pause display. Start computes the logo
 * size and a position chosen by screen width. Update and OnGUI fade and draw the logo.
 * aparecerInterfaz restores control and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class PresentacionNivelesA1L9 : MonoBehaviour {
	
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
	PersonajeA1L9 desactivo;
	objetoPausaA1L9 ocultarPausa;
	
	Color guiColor;
	bool alphaIda;
	bool alphaVuelta;
	
		/// <summary>
		/// Runs before Start, so player input is off from the first frame.
		/// </summary>
		public virtual void  Awake (){
			
		
		personaje = GameObject.FindWithTag("Player"); 	
		desactivo = GetComponent("PersonajeA1L9") as PersonajeA1L9;
		ocultarPausa = GetComponent("objetoPausaA1L9") as objetoPausaA1L9;
		
		// The logo starts at alpha 0 and shows only once AplicarAlphaIda or logo starts the
		// fade-in.
		guiColor = Color.white;
		guiColor.a = 0;
		
		
		PlayerScript.desactivar();
		PersonajeA1L9.desactivarPergamino();
		PersonajeA1L9.controlDialogo = false;
		objetoPausaA1L9.mostrar = false;
		
		
	}
	
	public virtual void  Start (){
		
		ancho = Screen.width;
		alto = Screen.height;
		
		// Integer division of the texture size makes xLogo and yLogo come out near half the screen
		// size. For example, a 512-pixel-wide logo on a 1024-wide screen gives pxLogo 2 and xLogo
		// 256 * 2 = 512.
		pxLogo = ancho / texturaLogo.width;
		xLogo = (texturaLogo.width / 2)*pxLogo;
		
		pyLogo = alto / texturaLogo.height;
		yLogo = (texturaLogo.height / 2)*pyLogo;
		
		Vector3 posicion;
		
		// The branches are separate ifs. A width of exactly 900, or from 1300 to 1500, matches
		// none, and the last one, for 960 and 1024, overrides the 900 to 1300 branch.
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
		
		// Example: width 1920 with a 480-pixel logo gives 960 - 240 + 30 - 20 - 15 - 30 - 48 =
		// 637.
		if(ancho > 1500){			
			
			posicion = referenciaLogo.transform.position;
			posicion.x = ((ancho / 2) - (texturaLogo.width / 2) + (texturaLogo.width / 16) - (texturaLogo.width / 24) - (texturaLogo.width / 32) - (texturaLogo.width / 16) - (texturaLogo.width / 10));
			posicion.y = ((alto / 2) - (texturaLogo.height / 2) - (texturaLogo.height / 8));
			referenciaLogo.transform.position = posicion;
			
			Debug.Log("FULL HD");
		}
		
		if(ancho == 960 || ancho == 1024){			
			
			posicion = referenciaLogo.transform.position;
			posicion.x = (ancho / 2) - (texturaLogo.width / 2) + (texturaLogo.width / 8) + (texturaLogo.width / 12) - (texturaLogo.width / 32);
			posicion.y = (alto / 2) - (texturaLogo.height / 2);
			referenciaLogo.transform.position = posicion;
		}

	}
		
	public virtual void  desaparecerInterfaz (){
		
		PlayerScript.desactivar();
		PersonajeA1L9.desactivarPergamino();
		PersonajeA1L9.controlDialogo = false;
		objetoPausaA1L9.mostrar = false;
		
	}
	
	/// <summary>
	/// The timer flag is set on Personaje, while the scroll, dialogue and pause flags go to the
	/// A1L9 classes. Deactivating before Destroy stops this object's GUI and updates right away.
	/// </summary>
	public virtual void  aparecerInterfaz (){
		Debug.Log("ENTRA EN APARECER");
		Personaje.mostrarTiempo = true;
		camaraJuego.active = true;
		PlayerScript.activar();
		PersonajeA1L9.activarPergamino();
		PersonajeA1L9.controlDialogo = true;
		objetoPausaA1L9.mostrar = true;
		gameObject.active = false;

		Destroy(gameObject);
		
	}
	
	
	public virtual void AplicarAlphaIda (){
		alphaIda = true;	
	}
	
	/// <summary>
	/// Alpha rises or falls by 0.6 per second, about 1.7 seconds for a full fade between 0 and 1.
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
	/// Depth 200 draws beneath GUI that uses a lower depth, and the transform position is used as
	/// top-left screen pixels.
	/// </summary>
	public virtual void OnGUI (){
		
		GUI.depth = 200;
		GUI.color = guiColor;
		GUI.skin = skin;
		
		
		GUI.DrawTexture(new Rect(referenciaLogo.transform.position.x, referenciaLogo.transform.position.y, xLogo , yLogo), texturaLogo,ScaleMode.ScaleToFit);
		
		
	}
}
