/*
 * Stores the referencia object's position in a static field each time a Player-tagged collider
 * enters.
 */
using UnityEngine;

public class triggerReferencias : MonoBehaviour {
	
	/// <summary>
	/// Shared by every instance, so the trigger entered last sets it.
	/// </summary>
	static public Vector3 referenciaCaida;
	
	/**-------VARIABLES TELEPORT-------**/
	public GameObject referencia;
	
	
	

	public triggerReferencias()
	{
	
	}
	
	public void OnTriggerEnter(Collider hit) {
		
		if(hit.gameObject.tag == "Player")
		{
			
			Debug.Log("Hemos entrado en Trigger Referencia");
			
			
			referenciaCaida = referencia.transform.position;
			
		}
	}
}
