/*
 * Stops the player for four seconds on the first Player-tagged entry: it halts the Personaje
 * object's animation, disables PlayerScript, then parate re-enables it.
 */
using UnityEngine;
using System.Collections;

public class triggerParar : MonoBehaviour {
	
	private bool parar;
	
	

	public triggerParar()
	{
		parar = true;
	}

	void Start () {
		parar = true;
	}
	
	public void OnTriggerEnter(Collider hit) {
		
		if(hit.gameObject.tag == "Player" && parar)
		{	
			GameObject personaje = GameObject.Find("Personaje");
			
			personaje.animation.Stop();
			
			PlayerScript.desactivar();
		
			StartCoroutine(parate());
			
		}
	}
	
	public IEnumerator parate () {
		if(parar)
		{
			// Cleared before the yield, which runs inside OnTriggerEnter's call, so later entries
			// are ignored.
			parar = false;
			
        	yield return new WaitForSeconds (4);
			
			PlayerScript.activar();
		}
    }
}
