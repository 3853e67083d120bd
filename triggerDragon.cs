/*
 * Plays the animation named by animacion on the dragon object the first time a Player-tagged
 * collider enters; salir then blocks later entries.
 */
using UnityEngine;

public class triggerDragon : MonoBehaviour {
	
	public GameObject dragon;
	public string animacion;
	
	private bool salir;
	
	

	public triggerDragon()
	{
		salir = true;
	}
	
	public void OnTriggerEnter(Collider hit) {
		
		if(hit.gameObject.tag == "Player" && salir)
		{
			dragon.animation.Play(animacion);
			
			salir = false;
		}
	}
	
	public void OnTriggerExit(Collider hit) {
		
		if(hit.gameObject.tag == "Player")
		{
			
		
		}
	}
}
