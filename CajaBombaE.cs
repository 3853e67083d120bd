using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[RequireComponent(typeof(AudioSource))]
[Serializable]
public class CajaBombaE : MonoBehaviour
{

	public Rigidbody caja;

	public Rigidbody Explosion;

	public int Temporizador;

	public int Fuerza;

	private GameObject referencia;

	public AudioClip bomba;

	// Se ejecuta la explosion una vez termina el temporizador
	public CajaBombaE()
	{
		Temporizador = 3;
		Fuerza = -200;
	}

	public virtual IEnumerator OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			// Pushes along negative X; a negative Fuerza sets this direction.
			caja.AddForce(Fuerza, 0, 0);
			// Pasa el Temporizador en segundos para esperar
			yield return new WaitForSeconds(Temporizador);
			audio.PlayOneShot(bomba);
			// Sonido de explosion
			referencia = GameObject.FindWithTag("MainCamera");
			ManagerSonidoA1 move = (ManagerSonidoA1)referencia.GetComponent("ManagerSonidoA1");
			ManagerSonidoA1.explosionCajabomba();

			// Instanciamos la explosion para la animacion
			Instantiate(this.Explosion, caja.transform.position, caja.transform.rotation);
			// Destruimos la bomba ya que ha finalizado.
			Destroy(caja.gameObject);
		}

	}
}
