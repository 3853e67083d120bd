/*
 * Launches anything tagged Player that enters this trigger, playing salto and adding force
 * (avanceLateral, altura, avanceProfundidad) to its Rigidbody.
 */
using UnityEngine;

[System.Serializable]
public class saltar: MonoBehaviour {

	public int altura = 500;
	public int avanceProfundidad;
	public int avanceLateral;
	public AudioClip salto;
	
    public virtual void OnTriggerEnter (Collider hit) {
        if(hit.gameObject.tag == "Player"){
			audio.PlayOneShot(salto);
			hit.gameObject.rigidbody.AddForce(avanceLateral,altura,avanceProfundidad);
		}
	}    
}
