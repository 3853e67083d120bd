/*
 * Sets up an overlay with a logo and a start button. Start sizes both from the screen and parks
 * them off screen. OnTriggerEnter and OnTriggerExit slide them in and out with iTween when a
 * collider tagged Player crosses the trigger, and OnGUI draws them at the positions of the
 * referenced objects. A click branches on the saved PlayerPrefs "secuencia": outside 7 and 13 it
 * raises the static mostrarTrans so a full-screen texture covers the view, and otherwise it slides
 * the overlay out and starts dimming a light in Update. Either way, cambiarNivel then picks a
 * scene or a dialogue from nivel after 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Overlay shown while the player is inside this trigger: the logo rises from below, the start
/// button slides in from the right, and pressing it either loads the scene for nivel or, in
/// sequences 7 and 13, dims luzGalrero and leaves cambiarNivel to open a dialogue.
/// </summary>
public class SequenceMenu : MonoBehaviour {

	//Nivel 0 es el inicio del capítulo
	public int nivel;
	/// <summary>
	/// These objects only hold positions: iTween animates their transforms, and OnGUI reads those
	/// positions as pixel origins of GUI rectangles, so anything else that moves them also moves
	/// what is drawn.
	/// </summary>
	public GameObject referenciaTransicion;
	public GameObject referenciaLogo;
	public GameObject referenciaBotonComenzar;
	
	public GUISkin skin;
	public Texture texturaTransicion;
	public Texture texturaLogo;
	public Texture texturaBotonComenzar;
	
	//Siempre se actualizar los demás objetos con la posición de estos objetos para evitar descalibraciones
	private float ancho;
	/// <summary>
	/// Filled once in Start from Screen, so a later resolution change leaves every size and target
	/// here as it was.
	/// </summary>
	private float alto;
	private float xLogo, pxLogo;
	private float yLogo, pyLogo;
	private float xComenzar, pxComenzar;
	private float yComenzar, pyComenzar;
	
	//Ejecuta las transiciones de cambio de escena automatizadas por tiempo
	[System.NonSerialized]
	public static bool mostrarTrans = false;
	public GameObject dialogoSec7;
	public GameObject dialogoSec13;
	public GameObject luzGalrero;
	/// <summary>
	/// Only the button's else branch sets this, and nothing here clears it, so once it is true
	/// Update keeps lowering the light every frame.
	/// </summary>
	private bool decrementarLuz = false;
	
	/// <summary>
	/// mostrarTrans is static, so it keeps its value across LoadLevel; resetting it here stops a
	/// new scene from opening under the full-screen texture.
	/// </summary>
	void Start () {
		Debug.Log("Numero de secuencia: " + PlayerPrefs.GetInt("secuencia"));	
		mostrarTrans = false;
		
		//Texturas inicio
		ancho = Screen.width;
		alto = Screen.height;
		Debug.Log("Resolucion: " + ancho + "," + alto);
		
		// The texture size cancels out: xLogo = (width/2)*(ancho/width) comes out near half the
		// screen width. For example, a 1024-pixel screen and a 512-pixel texture give px 2 and
		// xLogo 256*2 = 512. width/2 is integer division, so a 513-pixel texture gives
		// 256*1024/513 ≈ 511.
		pxLogo = ancho/texturaLogo.width;
		xLogo = (texturaLogo.width/2)*pxLogo;
		
		pyLogo = alto/texturaLogo.height;
		yLogo = (texturaLogo.height/2)*pyLogo;

		// Offsets by half of xLogo: with ancho 1024 and xLogo 512, x = 512 - 256 = 256.
		float x = (ancho/2) - (xLogo/2);
		Vector3 posLogo = referenciaLogo.transform.position;
		posLogo.x = x;
		referenciaLogo.transform.position = posLogo;
		
		//Colocar debajo de la pantalla
		float y = - yLogo;
		// GUI y grows downward from the top edge, so y = -yLogo keeps the logo just above the
		// visible area until the entrance tween brings it to 0.
		posLogo = referenciaLogo.transform.position;
		posLogo.y = y;
		referenciaLogo.transform.position = posLogo;
		
		Debug.Log("refLogo (x,y) = (" + referenciaLogo.transform.position.x + "," + referenciaLogo.transform.position.y + ") -- tamX-tamY = " + xLogo + "-" + yLogo);
		//Texturas fin
		
		//Botón inicio
		pxComenzar = ancho/texturaBotonComenzar.width;
		xComenzar = (texturaBotonComenzar.width/2)*pxComenzar;
		
		pyComenzar = alto/texturaBotonComenzar.height;
		yComenzar = (texturaBotonComenzar.height/2)*pyComenzar;
		
		//Colocar a la derecha fuera de la pantalla
		float xc = ancho;
		// x = ancho puts the button's left edge on the right border, fully hidden, and y = alto/2
		// puts its top at mid-height.
		Vector3 posBoton = referenciaBotonComenzar.transform.position;
		posBoton.x = xc;
		referenciaBotonComenzar.transform.position = posBoton;
		
		//Colocar a la mitad de la pantalla
		float yc = alto/2;
		posBoton = referenciaBotonComenzar.transform.position;
		posBoton.y = yc;
		referenciaBotonComenzar.transform.position = posBoton;
		
		Debug.Log("refComenzar (x,y) = (" + referenciaBotonComenzar.transform.position.x + "," + referenciaBotonComenzar.transform.position.y + ") -- tamX-tamY = " + xComenzar + "-" + yComenzar);
		//Botón fin
		
		//Rectangulo inicio
		float xt = (-2)*ancho;
		// Starts two screen widths to the left; the click tweens it toward x 0.
		Vector3 posTransicion = referenciaTransicion.transform.position;
		posTransicion.x = xt;
		referenciaTransicion.transform.position = posTransicion;
		
		float yt = 0;
		posTransicion = referenciaTransicion.transform.position;
		posTransicion.y = yt;
		referenciaTransicion.transform.position = posTransicion;
		//Rectangulo fin
	}
	
	void OnTriggerEnter (Collider hit) {
		Debug.Log(nivel);
		// The logo tweens to y 0 and the button to xComenzar + ancho/8, e.g. 512 + 128 = 640 on a
		// 1024-pixel screen, with the button starting 0.03 s after the logo.
		if (hit.gameObject.tag == "Player") {
			iTween.MoveTo(referenciaLogo, iTween.Hash("y", 0, 
														"easeType", "easeOutBack", 
														"delay", 0.03f, 
														"speed", 1000));
		
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", xComenzar + ancho/8, 
															"easeType", "easeOutBack", 
															"delay", 0.06f, 
															"speed", 1500));
		}
	}
	
	void OnTriggerExit (Collider hit) {
		if (hit.gameObject.tag == "Player") {
			// Reverses the entrance with easeInBack: the logo goes to -alto, a whole screen height
			// above the top, and the button returns to x = ancho.
			iTween.MoveTo(referenciaLogo, 	iTween.Hash("y", -alto,  
														"easeType", "easeInBack", 
														"delay", 0.03f, 
														"speed", 1500));
		
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, 
															"easeType", "easeInBack", 
															"delay", 0.06f, 
															"speed", 1500));
		}
	}
	
	/// <summary>
	/// The 1.5 s wait lets the transition show before LoadLevel replaces the scene. A nivel outside
	/// 0 to 11 matches no case, so nothing loads and the current scene stays.
	/// </summary>
	IEnumerator cambiarNivel() {
		Debug.Log(nivel);
		yield return new WaitForSeconds(1.5f);
		switch (nivel) {
			
			case 0: 	
				Application.LoadLevel("A1S0"); 	
				break;
			
			case 1:
				Application.LoadLevel("A1L1");
				break;
				
			case 2:
				Application.LoadLevel("A1L2");
				break;
				
			case 3:
				Application.LoadLevel("A1L3");
				break;
				
			case 4:
				Application.LoadLevel("A1L4");
				break;
				
			case 5:
				Application.LoadLevel("A1L5");
				break;
			
			case 6:
				Application.LoadLevel("A1L6");
				break;
				
			case 7:
				Application.LoadLevel("A1L7");
				break;
				
			case 8:
				Application.LoadLevel("A1L8");
				break;
			
			case 9:
				Application.LoadLevel("A1L9");
				break;
			
			case 10:
				// PlayerPrefs.GetInt gives 0 for a missing key, so with no saved sequence the
				// scene loads; only sequence 7 activates dialogoSec7 instead and keeps the current
				// scene.
				if (PlayerPrefs.GetInt("secuencia") != 7)
					Application.LoadLevel("A1S2");
				else
					dialogoSec7.active = true;
				break;				
			
			// Sequence 13 gets the same treatment with dialogoSec13; a 7 under this case, or a 13
			// under case 10, still loads the scene.
			case 11:
				if (PlayerPrefs.GetInt("secuencia") != 13)
					Application.LoadLevel("A1S3");
				else
					dialogoSec13.active = true;
				break;

		}
	}
	
	void OnGUI () {
		GUI.skin = skin;
		
		GUI.DrawTexture(new Rect(referenciaLogo.transform.position.x, 
									referenciaLogo.transform.position.y, 
									xLogo, 
									yLogo), 
									texturaLogo, ScaleMode.ScaleToFit);
		
		// GUI.Button returns true only in the GUI pass where the click completes, so this block
		// runs once per click.
		if (GUI.Button(new Rect(referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y, xComenzar, yComenzar), texturaBotonComenzar)) {
			// In sequences 7 and 13 mostrarTrans stays false, so the full-screen texture is not
			// drawn; the overlay leaves exactly as in OnTriggerExit.
			if (PlayerPrefs.GetInt("secuencia") != 7 && PlayerPrefs.GetInt("secuencia") != 13) {
				Debug.Log("Entra en if");
				mostrarTrans = true;
			}
			else {
				Debug.Log("Entra en Else");
				decrementarLuz = true;
				Porcentaje.mostrarPor = false;
				iTween.MoveTo(referenciaLogo, 	iTween.Hash("y", -alto,
															"easeType", "easeInBack", 
															"delay", 0.03f, 
															"speed", 1500));
		
				iTween.MoveTo(referenciaBotonComenzar, 	iTween.Hash("x", ancho,
															"easeType", "easeInBack", 
															"delay", 0.06f, 
															"speed", 1500));
				
			}
			
			// Both branches reach these steps, so cambiarNivel also runs for sequences 7 and 13.
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel());	
		}
		
		// Drawn last, so once mostrarTrans is true the texture covers the logo and the button.
		if (mostrarTrans == true) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texturaTransicion);
		
	}
	
	/// <summary>
	/// The step is per frame, not per second: at 60 frames per second the intensity falls by 0.6
	/// each second, so a light at 1 reaches 0 after about 100 frames.
	/// </summary>
	void Update() {
		//Decrementar luz del logo en secuencias
		if (decrementarLuz == true) 
		luzGalrero.GetComponent<Light>().light.intensity -= 0.01f;
		
	}
}
