/*
 * Pushes the box toward positive Z while the player stands in this side's trigger. On each stay
 * frame where the speed is at most Fuerza, it disables the other three side triggers, locks the
 * box to the Z axis and adds Fuerza. On exit it re-enables those triggers, zeroes velocity and
 * frees every axis.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[Serializable]
public class CajaMovilS : MonoBehaviour
{

	public Rigidbody caja;

	public int Fuerza;

	public GameObject triggerO;

	public GameObject triggerE;

	public GameObject triggerN;

	public AudioClip bomba;

	public CajaMovilS()
	{
		Fuerza = 200;
	}

	public virtual void OnTriggerStay(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			// With the default Fuerza of 200, the force keeps being added until the box moves
			// faster than 200 units per second.
			if (caja.velocity.magnitude <= Fuerza)
			{
				triggerO.SetActive(false);
				triggerE.SetActive(false);
				triggerN.SetActive(false);
				// Aumentar la velocidad del rigido
				caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
				caja.AddForce(0, 0, Fuerza);
			}
		}
	}
	public virtual void OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			// Disminuir la velocidad de la caja
			triggerO.SetActive(true);
			triggerE.SetActive(true);
			triggerN.SetActive(true);
			caja.rigidbody.velocity = new Vector3(0, 0, 0);
			caja.rigidbody.constraints = RigidbodyConstraints.None;
		}
	}
}
