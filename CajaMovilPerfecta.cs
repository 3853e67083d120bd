/*
 * Slides a box by moving its transform directly instead of applying force. The direction depends
 * on which of the player's tagged side colliders overlaps it. On entry the box is locked to that
 * side's axis. Each stay step records the side in n, s, e or o and calls NSEO to translate. On
 * exit only rotation stays frozen. A Vigilante-tagged overlap sets fuerza to zero, which halts
 * pushing until it leaves and fuerzaInicial is restored.
 */
using System;
using UnityEngine;

[Serializable]
public class CajaMovilPerfecta : MonoBehaviour
{

	public int fuerza;

	private int fuerzaInicial;

	private bool n;

	private bool s;

	private bool e;

	private bool o;

	public CajaMovilPerfecta()
	{
		fuerza = 5;
	}

	public virtual void Start()
	{
		// This runs after inspector values are applied, so a Vigilante leaving restores the
		// configured speed, not the constructor's 5.
		fuerzaInicial = fuerza;
		n = false;
		s = false;
		e = false;
		o = false;
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		// The direction tags are on the Player's own child colliders, so the Player is their root.
		if (hit.transform.root.tag == "Player")
		{
			if (hit.gameObject.tag == "Este" || hit.gameObject.tag == "Oeste")
			{
				rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
			}
			if (hit.gameObject.tag == "Norte" || hit.gameObject.tag == "Sur")
			{
				rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
			}
		}
		// Replaces any axis lock from the player branch with a rotation-only lock. It also zeroes
		// fuerza, so later NSEO calls translate by nothing.
		if (hit.gameObject.tag == "Vigilante")
		{
			rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
			fuerza = 0;
		}
	}
	public virtual void OnTriggerStay(Collider hit)
	{
		if (hit.transform.root.tag == "Player")
		{
			if (hit.gameObject.tag == "Este")
			{
				n = false;
				s = false;
				e = true;
				o = false;
				NSEO();
			}
			if (hit.gameObject.tag == "Oeste")
			{
				n = false;
				s = false;
				e = false;
				o = true;
				NSEO();
			}
			if (hit.gameObject.tag == "Norte")
			{
				n = true;
				s = false;
				e = false;
				o = false;
				NSEO();
			}
			if (hit.gameObject.tag == "Sur")
			{
				n = false;
				s = true;
				e = false;
				o = false;
				NSEO();
			}
		}
		if (hit.gameObject.tag == "Vigilante")
		{
			rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
			fuerza = 0;
		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		if (hit.transform.root.tag == "Player")
		{
			if (hit.gameObject.tag == "Este" || hit.gameObject.tag == "Oeste")
			{
				// Both side pairs return to the same rotation-only lock, so the box is no longer
				// held to one horizontal axis.
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
			}
			if (hit.gameObject.tag == "Norte" || hit.gameObject.tag == "Sur")
			{
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
			}
		}
		if (hit.gameObject.tag == "Vigilante")
		{
			rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
			fuerza = fuerzaInicial;
		}
	}

	/// <summary>
	/// Applies the flags in the order n, e, s, o. Translate works in the box's local space. With
	/// fuerza 5 and a 0.02 second step, each call moves 0.1 units: Norte toward local -Z, Este
	/// toward local -X.
	/// </summary>
	public virtual void NSEO()
	{
		if (n)
		{
			rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
			transform.Translate(0, 0, -fuerza * Time.deltaTime);
		}
		else if (e)
		{
			rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
			transform.Translate(-fuerza * Time.deltaTime, 0, 0);
		}
		else if (s)
		{
			rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
			transform.Translate(0, 0, fuerza * Time.deltaTime);
		}
		else if (o)
		{
			rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
			transform.Translate(fuerza * Time.deltaTime, 0, 0);
		}
		else
		{
			rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
			Debug.Log("ENTRAMOS EN bloqueo todo");
		}
	}
}
