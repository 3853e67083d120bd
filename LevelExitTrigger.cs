/*
 * When a Player-tagged collider enters, destroys the first object tagged A2 and then loads the
 * scene named by esteNivel.
 */
using UnityEngine;

[System.Serializable]
public class LevelExitTrigger : MonoBehaviour {
	/// <summary>
	/// Scene name handed to Application.LoadLevel on entry.
	/// </summary>
	public  string esteNivel;
	private GameObject referenciaNivel;

	void OnTriggerEnter(Collider hit) {
  		if(hit.gameObject.tag == "Player"){
  			referenciaNivel = GameObject.FindWithTag("A2");
  			Debug.Log("ELIMINAR "+referenciaNivel);
  			Destroy(referenciaNivel); //Destruimos la referencia asignada del tag
  			Application.LoadLevel(esteNivel);
  		}
	}
}
