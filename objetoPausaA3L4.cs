/*
 * Draws a pause button near the top right of the screen. Clicking it enables the pausarA3L4
 * component on the object tagged "Pausa", calls the static pausarA3L4.pausando, hides the button
 * and calls PersonajeA3L4.desactivarPergamino. Awake picks a scale and an x position from the
 * screen width captured in the constructor, and stores the position on a new empty GameObject that
 * OnGUI reads as the button's corner. The static mostrar flag is shared by every instance and
 * survives scene loads, so once cleared here the button stays hidden until other code sets it back
 * to true.
 */
using UnityEngine;
using System.Collections;

public class objetoPausaA3L4 : MonoBehaviour {

	public static Texture pausa;
	
	public Texture texturaPausa;
	public Texture pausita;//image
	
	
	
	
	float anchoPause;
	float altoPause;
	GameObject rectangulo;
	
	/// <summary>
	/// Screen size is read at construction, so anchoPause is already set when Awake runs and is
	/// never refreshed.
	/// </summary>
	public objetoPausaA3L4(){
		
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
/// The width checks run in order and a later match overwrites an earlier one. For width 960, the
/// 900–1100 block sets x = 960*87/128 = 652.5, then the 900–990 block sets it to 960*85/128 =
/// 637.5. A width of exactly 900, or one from 1100 to 1500, keeps the default scale 0.5 and x =
/// 93/128 of the width.
/// </summary>
public void Awake(){
	
	paused = false;
	
	
	rectangulo = new GameObject();

			rectangulo.transform.position = new Vector3(anchoPause*93/128, rectangulo.transform.position.y, rectangulo.transform.position.z);
			// The y value is used as the GUI Rect's top, so the button sits 9 pixels below the top
			// edge.
			rectangulo.transform.position = new Vector3(rectangulo.transform.position.x, 9, rectangulo.transform.position.z);
			escala = 0.5f;
	
	// The button size is the texture's pixel size times escala, taken once here, so texturaPausa
	// must be assigned before Awake.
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
			
			// This lookup runs on every GUI event, and a click needs an object tagged "Pausa" that
			// carries pausarA3L4.
			referenciaPausar = GameObject.FindWithTag("Pausa");	
			
				if(mostrar==true){	
					// The "Label" style draws only the texture, with no button frame behind it.
					if(GUI.Button(new Rect(rectangulo.transform.position.x,rectangulo.transform.position.y,tamxPause*escala,tamyPause*escala),texturaPausa,"Label")){
				pulsado = true;
				Debug.Log("pulsadoooooo "+pulsado);
					Debug.Log("ACTIVAMOS EL SCRIPT DE PAUSAR");
					pausarA3L4 pausaPulsado = (pausarA3L4)referenciaPausar.GetComponent("pausarA3L4");				
					pausaPulsado.enabled = true;
				pausarA3L4.pausando();
				mostrar = false;
				
				referencia = GameObject.FindWithTag("Player");
				PersonajeA3L4 activo2 = (PersonajeA3L4) referencia.GetComponent("PersonajeA3L4");

				PersonajeA3L4.desactivarPergamino();
			   }
			}				
			
	} //FIN ON GUI
	
	
	
	
	/// <summary>
	/// Waits 0.6 seconds of scaled time, then freezes the game by setting timeScale to 0.
	/// </summary>
	public IEnumerator pausarJuego(){
		
		Debug.Log("PAUSAMOS");
		yield return new WaitForSeconds(.6f);	
		Time.timeScale = 0;
	}
	



public void Update(){
	
			// playPulsado is a static flag of pausarA3L4. Once it is true, the texture is replaced
			// with pausita every frame. The size still comes from the old texture's dimensions
			// captured in Awake.
			pausarA3L4 pausa = (pausarA3L4)GetComponent("pausarA3L4");
			if(pausarA3L4.playPulsado == true) texturaPausa = pausita;

}
}
