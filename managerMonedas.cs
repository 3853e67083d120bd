using UnityEngine;

// On the player, beside the level's Personaje class: counts the coins he picks up in this level.
// A coin is an object with DestruirMoneda (it vanishes by itself if nobody takes it). The
// Personaje class adds totalMonedas to the saved "monedas" at the exit.
[System.Serializable]
public class managerMonedas : MonoBehaviour {
	
	static public int totalMonedas;
	
	public virtual void  Start () {
		
		// Each level (and each retry) counts from zero.
		totalMonedas = 0;
	}
	
	public virtual void  OnTriggerEnter (Collider other) {
		
		if (other.GetComponent("DestruirMoneda") != null) {
			totalMonedas++;
			ManagerSonidoA1.sonarMoneda = true;
			Destroy(other.gameObject);
		}
	}
}
