using UnityEngine;
using System.Collections;

// The pause icon of the A1 levels: objetoPausaA2 wired to pausarA1 and Personaje. Its statics are
// its own, so hiding the A1 icon leaves the other areas' icons alone.
[System.Serializable]
public class objetoPausa : MonoBehaviour {
	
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
	
	public objetoPausa () {
		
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
				 GameObject.FindWithTag("Pausa").GetComponent<pausarA1>().enabled = true; 
				 pausarA1.pausando();
				 mostrar = false; // para que desaparezca el boton de pausar mientras estamos pausados
				 Personaje.desactivarPergamino();
			 }
		}
	}
	
	public virtual void  Update () {
		
		 if (pausarA1.playPulsado == true) {
		 	texturaPausa= pausita;
		 }
	}
}
