/*
 * Pushes a box along one axis while the player or a Vigilante-tagged object touches it. The
 * direction comes from which of the player's child objects is active. On each contact frame it
 * freezes height and the other horizontal axis, then adds Fuerza in the chosen direction. When
 * contact ends, it removes every constraint and stops the box.
 */
using System;
using UnityEngine;

[Serializable]
public class CajaMovil : MonoBehaviour
{

	private GameObject player;

	public int Fuerza;

	public Rigidbody caja;

	// Use this for initialization
	public CajaMovil()
	{
		Fuerza = 80;
	}

	public virtual void Start()
	{
		// The Player is looked up once here. The direction therefore always comes from that
		// object's children, even when the contact is a Vigilante.
		player = new GameObject();
		player = GameObject.FindWithTag("Player");
	}

	public virtual void OnCollisionStay(Collision hit)
	{
		if (hit.gameObject.tag == "Player" || hit.gameObject.tag == "Vigilante")
		{
			Debug.Log("Estando en la caja VELOCITY " + caja.rigidbody.velocity + " FUERZA "
				 + (Action<float, float, float>)caja.AddForce);
			// Children are checked in the order 5, 0, 1, 2, and the first active one wins. For
			// example, with child 5 active the box gets +Fuerza on Z, which is 80 by default.
			if (player.transform.GetChild(5).gameObject.activeSelf)
			{ // Norte
				caja.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
				caja.AddForce(0, 0, Fuerza);
			}
			else if (player.transform.GetChild(0).gameObject.activeSelf)
			{ // Sur
				caja.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
				caja.AddForce(0, 0, -Fuerza);
			}
			else if (player.transform.GetChild(1).gameObject.activeSelf)
			{ // Oeste
				caja.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
				caja.AddForce(-Fuerza, 0, 0);
			}
			else if (player.transform.GetChild(2).gameObject.activeSelf)
			{ // Este
				caja.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
				caja.AddForce(Fuerza, 0, 0);
			}
			else
			{
				// If none of the four children is active, the box is locked on every axis and its
				// velocity is zeroed.
				caja.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
				caja.velocity = new Vector3(0, 0, 0);
				caja.AddForce(0, 0, 0);
			}
			Debug.Log("Final caja VELOCITY " + caja.rigidbody.velocity + " FUERZA "
				 + (Action<float, float, float>)caja.AddForce);
		}
	}

	public virtual void OnCollisionExit(Collision hit)
	{
		if (hit.gameObject.tag == "Player" || hit.gameObject.tag == "Vigilante")
		{
			caja.constraints = RigidbodyConstraints.None;
			caja.velocity = new Vector3(0, 0, 0);
			caja.AddForce(0, 0, 0);
			Debug.Log("Saliendo de la caja VELOCITY " + caja.rigidbody.velocity + " FUERZA "
				 + (Action<float, float, float>)caja.AddForce);
		}
	}
}
