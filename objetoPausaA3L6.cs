/*
 * Draws a pause button near the top right of the screen. Clicking it enables the pausarA3L6
 * component on the object tagged "Pausa", calls the static pausarA3L6.pausando, hides the button
 * and calls PersonajeBad.desactivarPergamino. Awake chooses the scale and x position from the
 * screen width read in the constructor, and keeps the position on an empty holder GameObject that
 * OnGUI reads. Because mostrar is static, hiding the button affects every instance, and it stays
 * hidden until other code resets the flag.
 */
using UnityEngine;
using System.Collections;

public class objetoPausaA3L6 : MonoBehaviour {

	public static Texture pausa;
	
	public Texture texturaPausa;
	public Texture pausita;//image
	
	
	
	
	float anchoPause;
	float altoPause;
	GameObject rectangulo;
	
	/// <summary>
	/// Reading the screen size here makes it available to Awake, but it is never updated
	/// afterwards.
	/// </summary>
	public objetoPausaA3L6(){
		
		anchoPause = Screen.width;
		altoPause = Screen.height;
		
	}	
	
	public static bool mostrar = true;//bool
	public static bool pulsado;//bool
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
	GameObject referenciaPausar;
	GameObject referenciaPausar2;
	public GUISkin aspecto;
	public bool paused;
	
	
/// <summary>
/// Later width ranges override earlier ones. For example, width 960 matches both the 900–1100 block
/// and the 900–990 block, ending with x = 960*85/128 = 637.5. Widths of exactly 900 or 1100–1500
/// keep the 0.5 scale and the 93/128 position.
/// </summary>
public void Awake(){
	
	paused = false;
	
	
	rectangulo = new GameObject();

			rectangulo.transform.position = new Vector3(anchoPause*93/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
			// Fixes the button's GUI top edge at 9 pixels.
			rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
			escala = 0.5f;
	
	// Size is captured once from texturaPausa, which must be assigned before Awake.
	tamxPause = texturaPausa.width;
	tamyPause = texturaPausa.height;
			
				if(anchoPause < 900){
					escala = 0.4f;
					
					rectangulo.transform.position = new Vector3(anchoPause*97/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
					rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
				}
				
				if(anchoPause > 1500){
					escala = 0.7f;
					
					rectangulo.transform.position = new Vector3(anchoPause*95/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
					rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
				Debug.Log("ANCHO S4");
				}
				
				if(anchoPause > 900 && anchoPause < 1100){
					escala = 0.4f;
					
					rectangulo.transform.position = new Vector3(anchoPause*87/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
					rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
				}
				
				if(anchoPause > 900 && anchoPause < 990){
				Debug.Log("ENTRO EN IPHONE 4");
					escala = 0.4f;
					
					rectangulo.transform.position = new Vector3(anchoPause*85/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
					rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
				
				}
}


	

	public void OnGUI(){
			
			GUI.skin = aspecto;
			
			// A click requires an object tagged "Pausa" with a pausarA3L6 component.
			referenciaPausar = GameObject.FindWithTag("Pausa");	
			
				if(mostrar==true){	
					// Drawn with the "Label" style so only the texture shows.
					if(GUI.Button(new Rect(rectangulo.transform.position.x,rectangulo.transform.position.y,tamxPause*escala,tamyPause*escala),texturaPausa,"Label")){
				pulsado = true;
				Debug.Log("pulsadoooooo "+pulsado);
					Debug.Log("ACTIVAMOS EL SCRIPT DE PAUSAR");
					pausarA3L6 pausaPulsado = (pausarA3L6)referenciaPausar.GetComponent("pausarA3L6");				
					pausaPulsado.enabled = true;
				pausarA3L6.pausando();
				mostrar = false;
				
				referencia = GameObject.FindWithTag("Player");
				PersonajeBad activo2 = (PersonajeBad) referencia.GetComponent("PersonajeBad");

				PersonajeBad.desactivarPergamino();
			   }
			}				
			
	} //FIN ON GUI
	
	
	
	
	/// <summary>
	/// After 0.6 seconds of scaled time, stops the game clock by setting timeScale to 0.
	/// </summary>
	public IEnumerator pausarJuego(){
		
		Debug.Log("PAUSAMOS");
		yield return new WaitForSeconds(.6f);	
		Time.timeScale = 0;
	}
	



public void Update(){
	
			pausarA3L6 pausa = (pausarA3L6)GetComponent("pausarA3L6");
			// Once the static playPulsado flag is set, the texture switches to pausita each frame,
			// while the button keeps the size measured in Awake.
			if(pausarA3L6.playPulsado == true) texturaPausa = pausita;

}
}
