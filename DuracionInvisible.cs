using UnityEngine;

// The invisibility power's timer, on the player's invisibility objects (galreroInvisible,
// invisible5), which the Usar* powers switch on: after duracion seconds of play the object
// switches itself off again. Pausing stops the count (contar = false) and resuming lets it go on.
[System.Serializable]
public class DuracionInvisible : MonoBehaviour {
	
	static public bool contar = true;
	
	// Seconds of invisibility, set per object in the scene.
	public float duracion = 5;
	float tiempo;
	
	public virtual void  OnEnable () {
		
		tiempo = 0;
	}
	
	public virtual void  Update () {
		
		if (contar) {
			tiempo += Time.deltaTime;
			if (tiempo >= duracion) {
				gameObject.SetActive(false);
			}
		}
	}
}
