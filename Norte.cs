/*
 * Slides the parent box toward negative world Z while a Player stays inside this trigger, and
 * locks the box in place whenever a Vigilante touches it. Each trigger callback rewrites the
 * parent's Rigidbody constraints. Player contact leaves only Z free, the player leaving frees all
 * position axes, and Vigilante contact freezes position. The stay callback resets the direction
 * flags every call, so only the north branch of NSEO runs from this script.
 */
using UnityEngine;

public class Norte : MonoBehaviour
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
		// The trigger must be a child of the box, since every callback below works through caja.
		caja = this.transform.parent;//Obtenemos la caja
	}
	void OnTriggerEnter (Collider hit) {//Entrar en victima
		if (hit.gameObject.tag == "Player"){//Condiciones
			// Freezing X and Y leaves Z as the only free axis, the same axis NSEO pushes along.
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
		}
		if (hit.gameObject.tag == "Vigilante"){//Condiciones
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
		}
	}
	/// <summary>
	/// Unity calls this once per overlapping collider on each physics step, so the box advances a
	/// little on every step the player stays inside.
	/// </summary>
	void OnTriggerStay(Collider hit){//Mantenerse en victima
		if (hit.gameObject.tag == "Player"){//Condiciones
			n=true;
			s=false;
			e=false;
			o=false;
			NSEO();
		}
		// This is a separate call per collider, so a Vigilante call refreezes every position axis
		// until the next player call unlocks Z again.
		if (hit.gameObject.tag == "Vigilante"){//Condiciones
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
		}
	}
	void OnTriggerExit (Collider hit) {//Salir de la victima
		if (hit.gameObject.tag == "Player"){//Condiciones
			// Rotation stays frozen, and all three position axes are free again.
			caja.rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
		}
		if (hit.gameObject.tag == "Vigilante"){//Condiciones
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
		}
	}
	/// <summary>
	/// The branches are checked in the order n, e, s, o. Translate in world space moves the
	/// transform directly instead of applying a force. Example: with fuerza 5 and a 0.02 second
	/// physics step, each call moves the box 0.1 units toward negative Z.
	/// </summary>
	void NSEO() {
		if(n){
			// This needs an AudioSource on this object. The sound starts only when nothing is
			// playing, so it isn't restarted on every step.
			if(audio.isPlaying==false)
				audio.Play();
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
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
			caja.transform.Translate(fuerza*Time.deltaTime, 0 , 0,Space.World);
		}
		else{
			caja.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
			caja.transform.Translate(0, 0 , 0,Space.World);
		}
	}
}
