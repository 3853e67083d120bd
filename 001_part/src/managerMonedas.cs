using UnityEngine;

// A coin: DestruirMoneda's timed coin that the player can also pick up. totalMonedas counts the
// coins taken in the level being played; the level's Personaje class adds it to "monedas" at the
// exit.
[System.Serializable]
public class managerMonedas : DestruirMoneda {
	
	static public int totalMonedas;
	static string nivel;
	
	public virtual void  OnTriggerEnter (Collider other) {
		
		if (other.gameObject.tag == "Player") {
			// A new level starts its own count.
			if (nivel != Application.loadedLevelName) {
				nivel = Application.loadedLevelName;
				totalMonedas = 0;
			}
			totalMonedas++;
			ManagerSonidoA1.sonarMoneda = true;
			Destroy(gameObject);
		}
	}
}
