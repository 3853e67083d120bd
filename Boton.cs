/*
 * Lowers a barrier while a Movil-tagged object is on the button and raises it when nothing is
 * there. When lowering starts, it briefly cuts to the barrier camera. Trigger callbacks set bajar
 * and the stay flags. Update moves the barrier one step per frame, counts the steps in recorrido0,
 * and runs a 100-frame counter before it returns to the game camera.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Boton : MonoBehaviour
{

	public GameObject barrera;

	public int recorrido;

	public AudioClip abrir;

	public Camera camaraJuego;

	public Camera camaraBarrera;

	private bool bajar;

	private bool playerStay;

	private bool boxStay;

	private bool sonar;

	private bool cambiar;

	private bool cambiar2;

	private bool cambio;

	private int recorridoBarrera;

	private int recorrido0;

	private int contador;

	private bool contar;

	// Use this for initialization
	public Boton()
	{
		recorrido = 50;
		sonar = true;
		cambiar = true;
		cambiar2 = true;
		cambio = true;
	}

	public virtual void Start()
	{
		recorrido0 = 0;
		recorridoBarrera = 50;
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// realizoCambio starts this counter. At 60 frames per second, 100 frames keep the barrier
		// camera on for about 1.7 seconds.
		if (contar)
		{
			Debug.Log(contador);
			contador++;
			if (contador >= 100)
			{
				Debug.Log("Entra en contador");
				contar = false;
				contador = 0;
				cambiarCamara("juego");
			}
		}

		// Each frame moves the barrier down by deltaTime units and counts one step. With recorrido
		// at 50 it stops after 50 frames, which is about 0.83 units at 60 frames per second.
		if (bajar && recorrido0 < recorrido)
		{
			barrera.gameObject.transform.Translate(0, -1 * Time.deltaTime, 0);
			recorrido0++;
		}

		// Only the first call switches cameras, because realizoCambio clears cambio and nothing
		// here sets it back.
		if (bajar && recorrido0 < recorrido)
		{
			realizoCambio();
		}
		else
		{
			// Raising unwinds the same number of steps, so the barrier returns to its starting
			// height. The opening sound plays only on the first raise, because reproducirAbrir
			// clears sonar.
			if (!bajar && recorrido0 > 0)
			{
				barrera.gameObject.transform.Translate(0, 1 * Time.deltaTime, 0);
				recorrido0--;
				reproducirAbrir();
			}
		}

		if (recorrido0 >= 50)
		{
			cambiar = false;
			cambiarCamara("juego");
		}
	}

	public virtual void realizoCambio()
	{
		if (cambio)
		{
			cambio = false;
			contar = true;
			cambiarCamara("barrera");
			Debug.Log("cambio");
		}
	}
	public virtual void reproducirAbrir()
	{
		if (sonar)
		{
			sonar = false;
			audio.PlayOneShot(abrir);
		}
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Movil")
		{
			audio.PlayOneShot(abrir);
			bajar = true;
			cambiar = true;
			boxStay = true;
			Debug.Log("ON TRIGGER ENTER ");

		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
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
			boxStay = false;
			if (!playerStay)
			{
				bajar = false;
			}
			Debug.Log("ON TRIGGER EXIT ");
		}

		// Whichever tag leaves, bajar ends up false here whatever the stay flags above say. The
		// barrier rises until OnTriggerStay sets bajar again.
		if (hit.gameObject.tag == "Player" || hit.gameObject.tag == "Movil")
		{
			bajar = false;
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
			bajar = true;
			Debug.Log("ON TRIGGER STAY ");
		}
	}

	public virtual void cambiarCamara(string camara)
	{
		switch (camara)
		{
			case "juego":
				camaraJuego.active = true;
				camaraBarrera.active = false;
				break;
			case "barrera":
				camaraJuego.active = false;
				camaraBarrera.active = true;
				break;

		}

	}
}
