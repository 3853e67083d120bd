/*
 * Turns two petal objects on while a Player-tagged collider is inside the trigger and off again
 * when it leaves.
 */
using UnityEngine;

public class triggerPetalos : MonoBehaviour {
	
	public GameObject objetoPetalos;
	public GameObject objetoPetalos2;
	
	

	public triggerPetalos()
	{
	
	}
	
	public void OnTriggerEnter(Collider hit) {
		
		if(hit.gameObject.tag == "Player")
		{
			
			
			objetoPetalos.active = true;
			objetoPetalos2.active = true;
			
		}
	}
	
	public void OnTriggerExit(Collider hit) {
		
		
		
		if(hit.gameObject.tag == "Player")
		{
			objetoPetalos.active = false;
			objetoPetalos2.active = false;
		}
	}
}
