using UnityEngine;
using System.Collections;

// The pause icon of the A0 (tutorial) levels: objetoPausaA2 wired to pausarA0 and PersonajeA0.
// Its statics are its own, so hiding the A0 icon leaves the other areas' icons alone. Like
// pausarA0, it leaves the invisibility timer (DuracionInvisible) alone.
[System.Serializable]
public class objetoPausaA0 : MonoBehaviour {
	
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
	
	public objetoPausaA0 () {
		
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
				 pulsado = true;
				 GameObject.FindWithTag("Pausa").GetComponent<pausarA0>().enabled = true; 
				 pausarA0.pausando();
				 mostrar = false; // para que desaparezca el boton de pausar mientras estamos pausados
				 PersonajeA0.desactivarPergamino();
			 }
		}
	}
	
	public virtual void  Update () {
		
		 if (pausarA0.playPulsado == true) {
		 	texturaPausa= pausita;
		 }
	}
}
