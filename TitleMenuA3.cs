/*
 * Shows a logo and a start button for the A3 scenes. Start sizes both from the screen and parks
 * them off screen. OnTriggerEnter and OnTriggerExit slide them in and out with iTween when a
 * collider tagged Player crosses the trigger, and OnGUI draws them at the positions of the
 * referenced objects. A click raises the static mostrarTrans, tweens referenciaTransicion toward x
 * 0 and starts cambiarNivel, which loads the scene for nivel after 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class TitleMenuA3 : MonoBehaviour {

	//Nivel 0 es el inicio del capítulo
	public int nivel;
	/// <summary>
	/// OnGUI reads these transforms as pixel origins, so their tweened positions are where the GUI
	/// appears.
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
	/// Taken once in Start; later resolution changes are not picked up.
	/// </summary>
	private float alto;
	private float xLogo, pxLogo;
	private float yLogo, pyLogo;
	private float xComenzar, pxComenzar;
	private float yComenzar, pyComenzar;
	
	//Ejecuta las transiciones de cambio de escena automatizadas por tiempo
	[System.NonSerialized]
	public static bool mostrarTrans = false;
	
	void Start () {
		// Static, so the flag outlives LoadLevel; clearing it keeps a fresh scene uncovered.
		mostrarTrans = false;
		
		//Texturas inicio
		ancho = Screen.width;
		alto = Screen.height;
		Debug.Log("Resolucion: " + ancho + "," + alto);
		
		// Texture size cancels out, e.g. 1024/512 = 2 and 256*2 = 512, about half the screen
		// width.
		pxLogo = ancho/texturaLogo.width;
		xLogo = (texturaLogo.width/2)*pxLogo;
		
		pyLogo = alto/texturaLogo.height;
		yLogo = (texturaLogo.height/2)*pyLogo;

		// Centres by half the drawn width: 512 - 256 = 256.
		float x = (ancho/2) - (xLogo/2);
		Vector3 posLogo = referenciaLogo.transform.position;
		posLogo.x = x;
		referenciaLogo.transform.position = posLogo;
		
		//Colocar debajo de la pantalla
		float y = - yLogo;
		posLogo = referenciaLogo.transform.position;
		// Negative GUI y is above the top edge, so the logo stays hidden until tweened to 0.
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
		// Left edge on the right border, top at mid-height.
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
		// Starts two screen widths left of the view.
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
		if (hit.gameObject.tag == "Player") {
			iTween.MoveTo(referenciaLogo, iTween.Hash("y", 0, 
														"easeType", "easeOutBack", 
														"delay", 0.03f, 
														"speed", 1000));
		
			// Lands at 512 + 128 = 640 on a 1024-pixel screen, starting 0.03 s after the logo.
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", xComenzar + ancho/8, 
															"easeType", "easeOutBack", 
															"delay", 0.06f, 
															"speed", 1500));
		}
	}
	
	void OnTriggerExit (Collider hit) {
		if (hit.gameObject.tag == "Player") {
			// The logo leaves a full screen height above the top; the button returns past the
			// right border.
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
	
	IEnumerator cambiarNivel() {
		Debug.Log(nivel);
		yield return new WaitForSeconds(1.5f);
		// Only 0 to 3 map to scenes; any other nivel loads nothing and leaves the overlay as it
		// is.
		switch (nivel) {
			
			case 0: 	
				Application.LoadLevel("A3S0"); 	
				break;
			
			case 1:
				Application.LoadLevel("A3S1");
				break;
				
			case 2:
				Application.LoadLevel("A3S2");
				break;
				
			case 3:
				Application.LoadLevel("A3S3");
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
		
		// True only in the GUI pass where the click completes.
		if (GUI.Button(new Rect(referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y, xComenzar, yComenzar), texturaBotonComenzar)) {
			//Comienza nivel 1
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel());	
		}
		
		// Drawn last, so it covers the logo and button.
		if (mostrarTrans == true) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texturaTransicion);
		
	}
}
