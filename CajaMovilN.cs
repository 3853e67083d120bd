/*
 * Pushes the box toward negative Z while the player stands in this side's trigger. On each stay
 * frame where the box's speed is at most Fuerza, it disables the other three side triggers, locks
 * the box to the Z axis and adds -Fuerza. On exit it re-enables those triggers, zeroes velocity
 * and lifts all constraints.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[Serializable]
public class CajaMovilN : MonoBehaviour
{

	public Rigidbody caja;

	public int Fuerza;

	public GameObject triggerO;

	public GameObject triggerS;

	public GameObject triggerE;

	public AudioClip bomba;

	public CajaMovilN()
	{
	}

	public virtual void OnTriggerStay(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			if (caja.velocity.magnitude <= Fuerza)
			{
				triggerO.SetActive(false);
				triggerS.SetActive(false);
				triggerE.SetActive(false);
				// Aumentar la velocidad del rigido
				caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
				caja.AddForce(0, 0, -Fuerza);

			}
		}
	}
	public virtual void OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			// Disminuir la velocidad de la caja
			triggerO.SetActive(true);
			triggerS.SetActive(true);
			triggerE.SetActive(true);
			caja.rigidbody.velocity = new Vector3(0, 0, 0);
			caja.rigidbody.constraints = RigidbodyConstraints.None;
		}
	}
}
