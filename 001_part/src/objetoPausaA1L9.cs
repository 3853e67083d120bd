using UnityEngine;
using System.Collections;

// The pause icon of the A1L9 level: objetoPausaA2 wired to pausarA1L9 and PersonajeA1L9. Its
// statics are its own, so hiding the A1L9 icon leaves the other areas' icons alone.
[System.Serializable]
public class objetoPausaA1L9 : MonoBehaviour {
	
	public Texture texturaPausa;
	public Texture pausita;
	public GUISkin aspecto;
	float anchoPause;
	GameObject rectangulo;
	float escala;
	float tamxPause;
	float tamyPause;
	
	static public bool pulsado;
	static public bool mostrar=true;
	
	public objetoPausaA1L9 () {
		
		anchoPause = Screen.width;
	}
	
	public virtual void  Awake (){
		
		rectangulo= new GameObject();
		tamxPause = texturaPausa.width;
		tamyPause = texturaPausa.height;
		
		// The same bands as objetoPausaA2, in the same order.
		float x = (anchoPause*93)/128;
		escala = 0.5f;
		if (anchoPause < 900) {
			escala = 0.4f;
			x = (anchoPause*97)/128;
		}
		if (anchoPause > 1500) {
			escala = 0.7f;
			x = (anchoPause*95)/128;
		}
		if (anchoPause > 900 && anchoPause < 1100) {
			escala = 0.4f;
			x = (anchoPause*87)/128;
		}
		if (anchoPause > 900 && anchoPause < 990) {
			escala = 0.4f;
			x = (anchoPause*85)/128;
		}
		rectangulo.transform.position = new Vector3(x, 9, 0);
	}
	
	public virtual void  OnGUI () {
		
		GUI.skin = aspecto;
		
		if (mostrar)
		{
			 if (GUI.Button(new Rect (rectangulo.transform.position.x,rectangulo.transform.position.y,(tamxPause*escala),(tamyPause*escala)),texturaPausa, "Label"))
			 { 
				 DuracionInvisible.contar = false;
				 pulsado = true;
				 GameObject.FindWithTag("Pausa").GetComponent<pausarA1L9>().enabled = true; 
				 pausarA1L9.pausando();
				 mostrar = false; // para que desaparezca el boton de pausar mientras estamos pausados
				 PersonajeA1L9.desactivarPergamino();
			 }
		}
	}
	
	public virtual void  Update () {
		
		 if (pausarA1L9.playPulsado == true) {
		 	texturaPausa= pausita;
		 }
	}
}
