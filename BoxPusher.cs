using System;
using UnityEngine;

/// <summary>
/// Trigger on a child of the box; lets the player push its parent box only in the +Z direction.
/// </summary>
[Serializable]
public class BoxPusher : MonoBehaviour
{
	public int fuerza;
	private int fuerzaInicial;
	private bool n;
	private bool s;
	private bool e;
	private bool o;
	private Transform caja;
	public AudioClip arrastrar;
	
	public BoxPusher()
	{
		this.fuerza = 5;
	}
	
	public virtual void  Start()
	{
		// The pushed box is this object's parent, and it must have a Rigidbody.
		this.caja = this.transform.parent;
	}
	
	public virtual void  OnTriggerEnter(Collider hit)
	{
		//Si el personaje se encuentra en el radar de orientación de la caja, retringuimos los movimientos aplicables a esta.
		//De esta forma, el personaje es capaz de arrastrarla en la dirección correcta y no en la contraria.
		if (hit.gameObject.tag == "Player")
		{
			// On entry only Z movement is free, so physics can only move the box along Z.
			this.caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
		}
		//Idem para vigilante.
		if (hit.gameObject.tag == "Vigilante")
		{
			// A "Vigilante" locks every position and rotation axis, so it cannot move the box.
			this.caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY;
		}
	}
	
	public virtual void  OnTriggerStay(Collider hit)
	{
		//Si el personaje se encuentra dentro del radar de orientación de la caja, damos manejabilidad a este y establezco hacia que
		//dirección debe de empujar la caja.
		if (hit.gameObject.tag == "Player")
		{
			//Establecemos a falso el resto de direcciones.
			this.n = false;
			// s gives +Z movement at fuerza units per second while the player stays inside.
			this.s = true;
			this.e = false;
			this.o = false;
			//Establecemos en que dirección se mueve la caja.
			this.NSEO();
		}
		//Idem para vigilante.
		if (hit.gameObject.tag == "Vigilante")
		{
			this.caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY;
		}
	}
	
	public virtual void  OnTriggerExit(Collider hit)
	{
		//Si el personaja ha abandonado el radar de orientación de la caja, solo restringimos las rotaciones.
		if (hit.gameObject.tag == "Player")
		{
			// On exit positions are freed and only rotation stays locked, so gravity and
			// collisions act again.
			this.caja.rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
		}
		//Idem para vigilante.
		if (hit.gameObject.tag == "Vigilante")
		{
			this.caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY;
		}
	}
	
	/// <summary>
	/// Moves the box along one world axis by fuerza per second, unlocking only that axis; the first
	/// flag set wins in order n, e, s, o.
	/// </summary>
	public virtual void  NSEO()
	{
		if (this.n)
		{
			//Desbloqueamos el eje Z para aplicar fuerza.
			this.caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
			//Aplicamos la traslación sobre el vector Z según la fuerza establecida.
			this.caja.transform.Translate(0, 0, - this.fuerza * Time.deltaTime, Space.World);
		}
		else if (this.e)
		{
			this.caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
			this.caja.transform.Translate(- this.fuerza * Time.deltaTime, 0, 0, Space.World);
		}
		else if (this.s)
		{
			// Starts the drag sound only when it is not already playing, so it is not restarted
			// every frame.
			if ((this.audio.isPlaying == false))
			{
				this.audio.Play();
			}
			this.caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
			this.caja.transform.Translate(0, 0, this.fuerza * Time.deltaTime, Space.World);
		}
		else if (this.o)
		{
			this.caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
			this.caja.transform.Translate(this.fuerza * Time.deltaTime, 0, 0, Space.World);
		}
		else
		{
			// With no direction set, every axis is frozen and the box stays put.
			this.caja.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
			this.caja.transform.Translate(0, 0, 0, Space.World);
		}
	}
	
	// Main function of the script
	public virtual void  Main()
	{
	}
}
