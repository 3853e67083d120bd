/*
 * Respawns the movable box when the player steps on the button. The box's material alpha drops by
 * 0.05 each frame. At zero, mover teleports the box to the referencia transform and fades it back
 * in until alpha reaches 1. restando blocks a second press until the box has been moved.
 */
using System;
using UnityEngine;

[Serializable]
public class BotonAzul : MonoBehaviour
{

	public GameObject referencia;

	public GameObject cajamovil;

	private bool desaparecer;

	private bool aparecer;

	private bool restar;

	private bool restando;

	private bool sumar;

	private bool moviendo;

	public AudioClip boton;

	public BotonAzul()
	{
		moviendo = true;
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if ((hit.gameObject.tag == "Player") && !restando)
		{
			Debug.Log("ENTRA EN BOTON AZUL");
			audio.PlayOneShot(boton);
			restar = true;
			restando = true;
		}
	}
	public virtual void Update()
	{
		if (restar)
		{
			sumar = false;
			float nextA = cajamovil.renderer.material.color.a - 0.05f;
			Color newColor = cajamovil.renderer.material.color;
			newColor.a = nextA;
			cajamovil.renderer.material.color = newColor;
		}
		// Starting from alpha 1, twenty frames of 0.05 reach zero, which triggers the move.
		if (cajamovil.renderer.material.color.a <= 0)
		{
			mover();
		}
		if (cajamovil.renderer.material.color.a >= 1)
		{
			sumar = false;
		}
		if (sumar)
		{
			restar = false;
			float nextA = cajamovil.renderer.material.color.a + 0.05f;
			Color newColor = cajamovil.renderer.material.color;
			newColor.a = nextA;
			cajamovil.renderer.material.color = newColor;
		}
	}

	public virtual void mover()
	{
		restar = false;
		restando = false;
		cajamovil.transform.position = referencia.transform.position;
		cajamovil.transform.rotation = referencia.transform.rotation;
		sumar = true;
	}
}
