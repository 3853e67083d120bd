/*
 * Moves a projectile along its local negative z axis and destroys it after a count of frames or
 * when it touches any collider. If it touches the Player while no object tagged Escudo exists, it
 * kills the player once. It plays no sound on the hit, and the kill calls refMuerte.matar() after
 * finding the object tagged referenciaRocas.
 */
using System;
using UnityEngine;

[Serializable]
public class ShurikenA1 : MonoBehaviour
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
	public int esteNivel;
	public int esteArea;
	public Texture texturaMuerte;
	public GameObject referenciaMuerte;
	public Texture retry;
	public Texture mainMenu;
	public GUISkin aspecto;
	public AudioClip audioMuerte;
	
	public ShurikenA1()
	{
		this.velocidad = 10;
		this.duracion = 10;
		this.esteNivel = 3;
		this.esteArea = 2;
	}
	
	static ShurikenA1()
	{
	}
	
	public virtual void  Awake()
	{
		this.duracion0 = 0;
	}
	
	public virtual void  Start()
	{
		// Each instance moves referenciaMuerte to x 20 and y -1500 and resets the static flags, so
		// every new shuriken clears muerto for all of them.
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
		ShurikenA1.muerto = false;
		ShurikenA1.sonando = false;
	}
	
	public virtual void  Update()
	{
		this.transform.Translate(0, 0, -1 * this.velocidad * Time.deltaTime);
		if (this.duracion0 >= this.duracion)
		{
			Destroy(this.gameObject);
		}
		else
		{
			// Grows by 0.1 per frame, so the default duracion of 10 gives about 100 frames.
			this.duracion0 = this.duracion0 + 0.1f;
		}
	}
	
	public virtual void  OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			GameObject referencia = GameObject.FindWithTag("Escudo");
			// Any object tagged Escudo blocks the kill, but the Muerte effect and the shuriken's
			// removal still happen.
			if (referencia == null)
			{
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
		// The static muerto flag lets the death steps run only once until another shuriken's Start
		// resets it.
		if (!ShurikenA1.muerto)
		{
			this.referencia = GameObject.FindWithTag("referenciaRocas");
			refMuerte arbolscript = (refMuerte) this.referencia.GetComponent("ref Muerte");
			refMuerte.matar();
			Destroy(hit);
			ShurikenA1.muerto = true;
			Instantiate(this.Muerte, hit.transform.position, hit.transform.rotation);
			Destroy(hit);
		}
		else
		{}
	}
	
	// Main function of the script
	public virtual void  Main()
	{
	}
}
