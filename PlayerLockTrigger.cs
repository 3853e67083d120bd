/*
 * When a Player-tagged collider enters, calls PlayerScript's static desactivar and noMeMuevo, then
 * loads the scene named esteNivel.
 */
using UnityEngine;

public class PlayerLockTrigger : MonoBehaviour {
	public string esteNivel;
	public void OnTriggerEnter(Collider hit){
		if(hit.gameObject.tag=="Player"){
			PlayerScript referencia=(PlayerScript)hit.GetComponent("PlayerScript");
			
			PlayerScript.desactivar();
			PlayerScript.noMeMuevo();
			Application.LoadLevel(esteNivel);
		}
	}
}
