/*
 * When a Player-tagged collider enters, destroys an object tagged A1, then loads the scene named
 * esteNivel.
 */
using UnityEngine;

public class ClearAndLoadTrigger : MonoBehaviour {
	public string esteNivel;
	private GameObject referenciaNivel;
	
	public void OnTriggerEnter(Collider hit){
		if(hit.gameObject.tag=="Player"){
			referenciaNivel=GameObject.FindWithTag("A1");
			Destroy(referenciaNivel);
			Application.LoadLevel(esteNivel);
		}
	}
}
