using UnityEngine;
using System.Collections;

// What the pause icons of the A0, A1 and A1L9 levels share, as objetoPausaA2 does it: the icon's
// place by screen width and its button. Each area's class keeps its own pulsado and mostrar
// statics and says what pausing and resuming mean there.
[System.Serializable]
public abstract class objetoPausaIcono : MonoBehaviour {
	
	public Texture texturaPausa;
	public Texture pausita;
	public GUISkin aspecto;
	float anchoPause;
	GameObject rectangulo;
	float escala;
	float tamxPause;
	float tamyPause;
	
	public objetoPausaIcono () {
		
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
	
	protected abstract bool Mostrar ();
	
	protected abstract void Pausar ();
	
	public virtual void  OnGUI () {
		
		GUI.skin = aspecto;
		
		if (Mostrar())
		{
			 if (GUI.Button(new Rect (rectangulo.transform.position.x,rectangulo.transform.position.y,(tamxPause*escala),(tamyPause*escala)),texturaPausa, "Label"))
			 { 
				 Pausar();
			 }
		}
	}
}
