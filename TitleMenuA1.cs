/*
 * Shows a logo and a start button over the scene. Start sizes both from the screen and hides them,
 * and OnTriggerEnter and OnTriggerExit slide them in and out with iTween for a collider tagged
 * Player. Two paths lead to a scene load after 1.5 seconds. Clicking the button runs cambiarNivel
 * on nivel. Pressing Fire2 while inside the trigger runs cambiarNivel2 on posicionado, which
 * OnTriggerEnter copies from nivel and OnTriggerExit resets to 4. Both paths set the static
 * mostrarTrans, so a full-screen texture covers the view first.
 */
using UnityEngine;
using System.Collections;

public class TitleMenuA1 : MonoBehaviour {
	//Nivel 0 es el inicio del capítulo
	public int nivel;
	public GameObject referenciaTransicion;
	public GameObject referenciaLogo;
	public GameObject referenciaBotonComenzar;
	
	public GUISkin skin;
	public Texture texturaTransicion;
	public Texture texturaLogo;
	public Texture texturaBotonComenzar;
	
	//Siempre se actualizar los demás objetos con la posición de estos objetos para evitar descalibraciones
	private float ancho;
	private float alto;
	private float xLogo, pxLogo;
	private float yLogo, pyLogo;
	private float xComenzar, pxComenzar;
	private float yComenzar, pyComenzar;
	
	//Ejecuta las transiciones de cambio de escena automatizadas por tiempo
	[System.NonSerialized]
	public static bool mostrarTrans;
	/// <summary>
	/// 4 passes neither Update test and matches no case in cambiarNivel2, so it marks the player as
	/// outside the trigger; only 0 and 1 enable Fire2.
	/// </summary>
	private int posicionado = 4;
	
	void Start () {
		// The static flag survives LoadLevel, so each new scene starts with it cleared.
		mostrarTrans = false;
		
		//Texturas inicio
		ancho = Screen.width;
		alto = Screen.height;
		Debug.Log("Resolucion: " + ancho + "," + alto);
		
		// xLogo and yLogo end near half the screen width and height whatever the texture size,
		// apart from the integer halving, e.g. 1024/512 = 2 and 256*2 = 512.
		pxLogo = ancho/texturaLogo.width;
		xLogo = (texturaLogo.width/2)*pxLogo;
		
		pyLogo = alto/texturaLogo.height;
		yLogo = (texturaLogo.height/2)*pyLogo;

		// Centres by half of the drawn width: 512 - 256 = 256 on a 1024-pixel screen.
		float x = (ancho/2) - (xLogo/2);
		Vector3 posLogo = referenciaLogo.transform.position;
		posLogo.x = x;
		referenciaLogo.transform.position = posLogo;
		
		//Colocar debajo de la pantalla
		float y = - yLogo;
		// A negative GUI y sits above the top edge, hiding the logo until the entrance tween.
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
		// Two screen widths to the left of the view.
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
			// Any nivel other than 0 or 1 leaves posicionado at 4, so Fire2 does nothing at that
			// trigger.
			switch (nivel) {
				case 0: 
					posicionado = 0; 
					break;
				
				case 1: 
					posicionado = 1; 
					break;
					
			}
			iTween.MoveTo(referenciaLogo, iTween.Hash("y", 0, 
														"easeType", "easeOutBack", 
														"delay", 0.03f, 
														"speed", 1000));
		
			// The button lands at 512 + 128 = 640 on a 1024-pixel screen.
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", xComenzar + ancho/8, 
															"easeType", "easeOutBack", 
															"delay", 0.06f, 
															"speed", 1500));
		}
	}
	
	void OnTriggerExit (Collider hit) {
		if (hit.gameObject.tag == "Player") {
			// Disables Fire2 as soon as the player leaves.
			posicionado = 4;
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
	/// nivel 0 loads A1S0, 1 loads A1S1, and any other value loads nothing after the wait.
	/// </summary>
	IEnumerator cambiarNivel() {
		Debug.Log(nivel);
		yield return new WaitForSeconds(1.5f);
		switch (nivel) {
			
			case 0: 	
				Application.LoadLevel("A1S0"); 	
				break;
			
			case 1:
				Application.LoadLevel("A1S1");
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
		
		// The click and Fire2 share the same sequence: set mostrarTrans, tween
		// referenciaTransicion, then wait 1.5 s in a coroutine.
		if (GUI.Button(new Rect(referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y, xComenzar, yComenzar), texturaBotonComenzar)) {
			//Comienza nivel 1
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel());	
		}
			
			
		
		// Drawn after the logo and button, so it covers both.
		if (mostrarTrans == true) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texturaTransicion);
	}
	
	/// <summary>
	/// Input.GetButtonDown is true only on the frame the button goes down, so one press starts one
	/// coroutine. The two tests differ only in the posicionado value they accept.
	/// </summary>
	void Update () {
		//Si recibe señal, cambiar posición nivel
		if (Input.GetButtonDown("Fire2") && posicionado == 0) {
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel2(posicionado));	
		}
		
		if (Input.GetButtonDown("Fire2") && posicionado == 1) {
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel2(posicionado));	
		}
	}
	
	/// <summary>
	/// posicionado arrives by value, so leaving the trigger during the wait, which sets it to 4,
	/// does not change the scene chosen.
	/// </summary>
	IEnumerator cambiarNivel2(int cargarNivel) {
		yield return new WaitForSeconds(1.5f);
		switch (cargarNivel) {
			
			case 0: 	
				Application.LoadLevel("A1S0"); 	
				break;
			
			case 1:
				Application.LoadLevel("A1S1");
				break;

		}
	}
}
