/*
 * Slides the parent box toward positive world X while a Player stays inside this trigger, and
 * locks the box whenever a Vigilante touches it. Every trigger callback rewrites the parent
 * Rigidbody's constraints. Player entry leaves only X free, player exit frees all position axes,
 * and Vigilante contact freezes position. The stay callback sets only the o flag each call, so
 * NSEO always takes its west branch from this script.
 */
using UnityEngine;

public class Oeste : MonoBehaviour
{
	public int fuerza = 5;
	public AudioClip arrastrar;
	private int fuerzaInicial;
	private bool n;
	private bool s;
	private bool e;
	private bool o;
	private Transform caja;
	void Start() {
		// The box is the parent transform, so this trigger must sit as a child of it.
		caja = this.transform.parent;//Obtenemos la caja
	}
	void OnTriggerEnter (Collider hit) {//Entrar en victima
		if (hit.gameObject.tag == "Player"){//Condiciones
			// Freezing Z and Y leaves X as the only free axis, the same axis the push uses.
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
		}
		if (hit.gameObject.tag == "Vigilante"){//Condiciones
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
		}
	}
	/// <summary>
	/// This runs for each overlapping collider on every physics step, so the push happens once per
	/// step for as long as the player overlaps.
	/// </summary>
	void OnTriggerStay(Collider hit){//Mantenerse en victima
		if (hit.gameObject.tag == "Player"){//Condiciones
			n=false;
			s=false;
			e=false;
			o=true;
			NSEO();
		}
		// If a Vigilante call follows the player call in a step, it refreezes X, so the box holds
		// still until the player's next call.
		if (hit.gameObject.tag == "Vigilante"){//Condiciones
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
		}
	}
	void OnTriggerExit (Collider hit) {//Salir de la victima
		if (hit.gameObject.tag == "Player"){//Condiciones
			// Only rotation stays frozen once the player leaves.
			caja.rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
		}
		if (hit.gameObject.tag == "Vigilante"){//Condiciones
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
		}
	}
	/// <summary>
	/// The flags are tested in the order n, e, s, o, and only the first true one acts. Translate
	/// moves the transform in world space rather than through the physics solver.
	/// </summary>
	void NSEO() {
		if(n){
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
			caja.transform.Translate(0, 0 , -fuerza*Time.deltaTime,Space.World);
		}
		else if(e){
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
			caja.transform.Translate(-fuerza*Time.deltaTime, 0 , 0,Space.World);
		}
		else if(s){
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
			caja.transform.Translate(0, 0 , fuerza*Time.deltaTime,Space.World);
		}
		else if(o){
			// The sound plays only while the source is idle, and it needs an AudioSource on this
			// object.
			if(audio.isPlaying==false)
				audio.Play();
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
			// Example: with fuerza 5 and a 0.02 second step, the box moves 0.1 units toward
			// positive X per call.
			caja.transform.Translate(fuerza*Time.deltaTime, 0 , 0,Space.World);
		
		}
		else{
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
			caja.transform.Translate(0, 0 , 0,Space.World);
		}
	}
}
