/*
 * Pushes the box toward negative X while the player stands in this side's trigger. On each stay
 * frame where the box's speed is at most Fuerza, it disables the other three side triggers, locks
 * the box to the X axis and adds -Fuerza. On exit it re-enables those triggers, zeroes velocity
 * and lifts all constraints.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[Serializable]
public class CajaMovilE : MonoBehaviour
{

	public Rigidbody caja;

	public int Fuerza;

	public GameObject triggerO;

	public GameObject triggerS;

	public GameObject triggerN;

	public AudioClip bomba;

	public CajaMovilE()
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
				triggerN.SetActive(false);
				// Aumentar la velocidad del rigido
				caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
				caja.AddForce(-Fuerza, 0, 0);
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
			triggerN.SetActive(true);
			caja.rigidbody.velocity = new Vector3(0, 0, 0);
			caja.rigidbody.constraints = RigidbodyConstraints.None;
		}
	}
}
