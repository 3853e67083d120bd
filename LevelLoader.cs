/*
 * Loads the scene named esteNivel when a Player-tagged collider enters.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour {
	public string esteNivel;
	
	public void OnTriggerEnter(Collider hit){
		if(hit.gameObject.tag=="Player"){
			Application.LoadLevel(esteNivel);
		}
	}
}
