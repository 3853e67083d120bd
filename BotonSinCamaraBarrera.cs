/*
 * Lowers a barrier while the player or a Movil-tagged box is on the button and raises it once both
 * have left, with no camera change. Trigger callbacks record who is present in playerStay and
 * boxStay and set bajar. Update moves the barrier by deltaTime each frame and counts the steps in
 * recorrido0, up to recorrido.
 */
using System;
using UnityEngine;

[Serializable]
public class BotonSinCamaraBarrera : MonoBehaviour
{

	public GameObject barrera;

	public AudioClip abrir;

	public AudioClip boton;

	public int recorrido;

	private bool bajar;

	private int recorrido0;

	private bool playerStay;

	private bool boxStay;

	private bool sonar;

	private bool cambiar;

	private bool cambiar2;

	// Use this for initialization
	public BotonSinCamaraBarrera()
	{
		recorrido = 50;
		sonar = true;
		cambiar = true;
		cambiar2 = true;
	}

	public virtual void Start()
	{
		recorrido0 = 0;
	}

	// Update is called once per frame
	public virtual void Update()
	{

		if (bajar && recorrido0 < recorrido)
		{

			barrera.gameObject.transform.Translate(0, -1 * Time.deltaTime, 0);
			recorrido0++;
		}

		// Raising retraces exactly the counted steps. The button and opening sounds play only on
		// the first raise, because reproducirAbrir clears sonar.
		if (!bajar && recorrido0 > 0)
		{
			barrera.gameObject.transform.Translate(0, 1 * Time.deltaTime, 0);
			recorrido0--;
			reproducirAbrir();
		}

	}
	public virtual void reproducirAbrir()
	{
		if (sonar)
		{
			sonar = false;
			audio.PlayOneShot(boton);
			audio.PlayOneShot(abrir);
		}
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			audio.PlayOneShot(boton);
			bajar = true;
			cambiar = true;
		}

		if (hit.gameObject.tag == "Movil")
		{
			audio.PlayOneShot(abrir);
			bajar = true;
			cambiar = true;

		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		// bajar clears only when the other kind of object is not still flagged as present. A box
		// left on the button keeps the barrier down after the player steps off.
		if (hit.gameObject.tag == "Player")
		{
			playerStay = false;
			if (!boxStay)
			{
				bajar = false;

			}
		}
		if (hit.gameObject.tag == "Movil")
		{
			audio.PlayOneShot(abrir);
			boxStay = false;
			if (!playerStay)
			{
				bajar = false;
			}
		}
	}
	public virtual void OnTriggerStay(Collider hit)
	{

		if (hit.gameObject.tag == "Player")
		{
			playerStay = true;
		}
		if (hit.gameObject.tag == "Movil")
		{
			boxStay = true;

		}
	}
}
