using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Heavy enemy that drops rocks above the player while the player stays inside its trigger zone.
/// </summary>
[Serializable]
public class Sumo : MonoBehaviour {

	//Tiempo de respuesta ante el ataque.
	public float frecuencia;
	//Piedras que ataca el monstruo.
	public Rigidbody rocas;
	//Tiempo de ataque.
	private float t0;
	//Booleano que controla el inicio del ataque.
	private bool atacar;
	
	private GameObject personaje;

	//Constructor de la clase.
	public Sumo()
	{
		this.frecuencia = 5;
	}
	
	//Inicialización del objeto.
	public virtual void  Start()
	{
		//Guardamos la referencia del personaje.
		this.personaje = GameObject.FindWithTag("Player");
		//Inicializamos la variable que controla el tiempo de ataque.
		this.t0 = 0;
	}
	
	public virtual void  Update()
	{
		// The timer keeps growing while the player is outside, so an attack fires at once on
		// entering after the cooldown.
		this.t0 += 1 * Time.deltaTime;
		//Si ha pasado el tiempo necesario para poder atacar y el personaje se encuentra dentro de la zona de ataque.
		if (this.t0 > this.frecuencia && this.atacar)
		{
			//Inicializamos el tiempo.
			this.t0 = 0;
			//Reproducimos la animación del ataque.
			this.animation.Play();
			//Comenzamos la corutina.
			StartCoroutine(this.ataque());
		}
	}
	
	//Método que nos detecta cuando el personaje entra en la zona de ataque del monstruo.
	public virtual void OnTriggerEnter (Collider hit) 
	{
		//Si hemos dectectado la colisión con el objeto personaje.
		if (hit.gameObject.tag == "Player")
		{
			//Activamos la detección de ataque.
			this.atacar = true;
		}
	}
	
	//Método que nos detecta cuando el personaje sale de la zona de ataque del monstruo.
	public virtual void OnTriggerExit (Collider hit) 
	{
		//Si hemos dectectado la colisión con el objeto personaje.
		if (hit.gameObject.tag == "Player")
		{
			//Desactivamos la detección de ataque.
			this.atacar = false;
		}
	}
	
	/// <summary>
	/// The one second delay lets the animation play before the rock appears; the rock drops at the
	/// player's position then, not when the attack began.
	/// </summary>
	public virtual IEnumerator ataque()
	{
		//Esperamos un segundo para poder atacar.
		yield return new WaitForSeconds(1);
		//Instanciamos la piedra sobre la posición del personaje.
		Instantiate(this.rocas, new Vector3(personaje.transform.position.x, personaje.transform.position.y + 12, personaje.transform.position.z), personaje.transform.rotation);
	}
	
	// Main function of the script
	public virtual void  Main()
	{
	}
}
