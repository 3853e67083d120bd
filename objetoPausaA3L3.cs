/*
 * Renders a pause button whose position and scale follow the screen width, and starts the
 * pausarA3L3 pause component when it is clicked. The screen width is captured when the component
 * is constructed, and Awake turns it into a position stored on a helper GameObject plus an escala
 * factor. OnGUI shows the button while the static mostrar flag is true. A click clears
 * DuracionInvisible.contar, sets pulsado, enables pausarA3L3 on the object tagged Pausa, calls
 * pausarA3L3.pausando, hides the button and calls PersonajeA3L3.desactivarPergamino. Update
 * switches the texture to pausita when pausarA3L3.playPulsado is true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class objetoPausaA3L3 : MonoBehaviour {
	
	static public Texture pausa;
	
	public Texture texturaPausa;
	public Texture pausita;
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
	GameObject referenciaPausar;
	GameObject referenciaPausar2;
	public GUISkin aspecto;
	
	static public bool pulsado;
	
	public bool paused;



	/// <summary>
	/// The constructor only records the screen size; Awake does the layout from it.
	/// </summary>
	public objetoPausaA3L3 () {
		
		anchoPause = Screen.width;
		altoPause= Screen.height;
	}
	
	/// <summary>
	/// A single flag shared by all instances and kept across scene loads; this class only clears
	/// it.
	/// </summary>
	static public bool mostrar=true;
	
	public virtual void  Awake (){
		
		paused = false;
		
		// This GameObject's transform is used as storage for the button's GUI coordinates.
		rectangulo= new GameObject();
		
		Vector3 posicion = rectangulo.transform.position;
		posicion.x = (anchoPause*93)/128;
		posicion.y = 9;
		rectangulo.transform.position = posicion;
		escala = 0.5f;
		
		tamxPause = texturaPausa.width;
		tamyPause = texturaPausa.height;
		
		
		// Each matching branch overrides the ones before it. Width 800 gives escala 0.4 and x =
		// 800*97/128 = 606.25, and width 1600 gives escala 0.7 and x = 1187.5.
		if (anchoPause < 900) {
		
			escala = 0.4f;
			posicion = rectangulo.transform.position;
			posicion.x = (anchoPause*97)/128;
			posicion.y = 9;
			rectangulo.transform.position = posicion;
		}
		
		
		if (anchoPause > 1500) {
		
			escala = 0.7f;

			posicion = rectangulo.transform.position;
			posicion.x = (anchoPause*95)/128;
			posicion.y = 9;
			rectangulo.transform.position = posicion;
			Debug.Log("ANCHO S4");
		}
		
		if (anchoPause > 900 && anchoPause < 1100) {
			escala = 0.4f;
			posicion = rectangulo.transform.position;
			posicion.x = ((anchoPause*87)/128);
			posicion.y = 9;
			rectangulo.transform.position = posicion;
		}
		
		// Nested inside the 900 to 1100 range, so it has the last word there: width 960 gives x =
		// 637.5.
		if (anchoPause > 900 && anchoPause < 990) {
		
			Debug.Log("ENTRO EN IPHONE 4");
			escala = 0.4f;
			posicion = rectangulo.transform.position;
			posicion.x = ((anchoPause*85)/128);
			posicion.y = 9;
			rectangulo.transform.position = posicion;
		}
		
	}
	
	
	public virtual void  OnGUI () {
		
		GUI.skin = aspecto;
		// Searched on every GUI event, whether or not the button is showing.
		referenciaPausar= GameObject.FindWithTag("Pausa");
		
		if (mostrar)
		{
			
			 // The "Label" style draws only the texture; the size is the Awake texture size times
			 // escala.
			 if (GUI.Button(new Rect (rectangulo.transform.position.x,rectangulo.transform.position.y,(tamxPause*escala),(tamyPause*escala)),texturaPausa, "Label"))
			 { 
			 DuracionInvisible.contar = false;
				
				 pulsado = true;
				 Debug.Log("pulsadoooooo "+pulsado);			 
				 Debug.Log("ACTIVAMOS EL SCRIPT DE PAUSAR");
				  referenciaPausar.GetComponent<pausarA3L3>().enabled = true; 
				 pausarA3L3.pausando();
				 mostrar = false; // para que desaparezca el boton de pausar mientras estamos pausados
				 referencia = GameObject.FindWithTag("Player");
				 PersonajeA3L3 sc = referencia.GetComponent<PersonajeA3L3>();
				PersonajeA3L3.desactivarPergamino();
				
				
			 
			 }
			
		}
		
	}
	
	public virtual IEnumerator pausarJuego()
	{
		
		 Debug.Log("PAUSAMOS");
		 
		// The coroutine waits 0.6 seconds of scaled time, then sets timeScale to 0.
		yield return new WaitForSeconds(0.6f);
		Time.timeScale = 0; 
		
	}
	
	public virtual void  Update () {
		
		 // The swap keeps the rectangle measured from the first texture, so pausita is scaled to
		 // fit that size.
		 if (pausarA3L3.playPulsado == true) {
		 	texturaPausa= pausita;
		 }
		
			
	}
	
	public virtual void  Main () {}


}
