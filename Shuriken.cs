/*
 * Moves a projectile along its local negative z axis and destroys it after a count of frames or
 * when it touches any collider. If it touches the Player while no object tagged Escudo exists, it
 * plays a death sound and kills the player. The static muerto flag, shared by all shurikens, stops
 * the kill from repeating.
 */
using System;
using UnityEngine;

[Serializable]
public class Shuriken : MonoBehaviour
{
	public int velocidad;
	public Rigidbody Muerte;
	public float duracion;
	[NonSerialized]
	public static bool muerto;
	[NonSerialized]
	public static bool sonando;
	private GameObject referencia;
	private float duracion0;
	public GameObject referenciaMuerte;
	public AudioClip audioMuerte;
	
	public Shuriken()
	{
		this.velocidad = 10;
		this.duracion = 10;
	}
	
	static Shuriken()
	{
	}
	
	public virtual void  Awake()
	{
		this.duracion0 = 0;
	}
	
	public virtual void  Start()
	{
		int posicionX = 20;
		Vector3 posicion = this.referenciaMuerte.transform.position;
		float valorX = posicionX;
		posicion.x = valorX;
		this.referenciaMuerte.transform.position = posicion;
		int onda = -1500;
		Vector3 posicionConY = this.referenciaMuerte.transform.position;
		float valorY = onda;
		posicionConY.y = valorY;
		this.referenciaMuerte.transform.position = posicionConY;
		Shuriken.muerto = false;
		Shuriken.sonando = false;
	}
	
	public virtual void  Update()
	{
		this.transform.Translate(0, 0, -1 * this.velocidad * Time.deltaTime);
		// duracion0 grows by 0.1 per frame rather than per second, so the default duracion of 10
		// lasts about 100 frames.
		if (this.duracion0 >= this.duracion)
		{
			Destroy(this.gameObject);
		}
		else
		{
			this.duracion0 = this.duracion0 + 0.1f;
		}
	}
	
	public virtual void  OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			GameObject referencia = GameObject.FindWithTag("Escudo");
			// An object tagged Escudo anywhere in the scene blocks the kill, but the Muerte effect
			// is still spawned and the shuriken still destroyed.
			if (referencia == null)
			{
				this.audio.PlayOneShot(this.audioMuerte);
				this.matar(hit.gameObject);
			}
			Instantiate(this.Muerte, hit.transform.position, hit.transform.rotation);
			Destroy(this.gameObject);
		}
		else
		{
			Destroy(this.gameObject);
		}
		
	}
	
	public virtual void matar(GameObject hit)
	{
		// muerto is static and set back to false in every shuriken's Start, so it only blocks
		// repeat kills until the next shuriken starts.
		if (!Shuriken.muerto)
		{
			this.referencia = GameObject.FindWithTag("refShuriken");
			refMuerteShuriken arbolscript = (refMuerteShuriken) this.referencia.GetComponent("refMuerteShuriken");
			refMuerteShuriken.matar();
			Shuriken.muerto = true;
			Instantiate(this.Muerte, hit.transform.position, hit.transform.rotation);
			Destroy(hit);
		}
		else
		{
		}
	}
	
	// Main function of the script
	public virtual void  Main()
	{
	}
}
