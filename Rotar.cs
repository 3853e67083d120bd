/*
 * Spins its object every frame about the enabled axes at a speed fixed in Start. The speed is
 * either velocidadRotacion as set or a random value per axis. When a Rigidbody2D is present, Start
 * also sets its gravity scale and schedules the object's destruction.
 */
using UnityEngine;

public class Rotar : MonoBehaviour 
{
	public bool velocidadRotacionAleatoria;
	public bool rotarX;
	public bool rotarY;
	public bool rotarZ = true;
	
	public bool gravedadAleatoria;

	private Vector3 velocidad;

	public Vector3 velocidadRotacion = new Vector3(50.0f, 50.0f, 50.0f);

	public float gravedadMaxima = 0.1f;
	public float meDestruyoEn = 5.0f;


	// Use this for initialization
	void Start () 
	{
		// Each axis draws a speed between minus and plus its velocidadRotacion value, so direction
		// can differ per object and axis; with 50 any value from -50 to 50 can come out.
		if(velocidadRotacionAleatoria)
		{
			velocidad.x = Random.Range(-velocidadRotacion.x,velocidadRotacion.x);
			velocidad.y = Random.Range(-velocidadRotacion.y,velocidadRotacion.y);
			velocidad.z = Random.Range(-velocidadRotacion.z,velocidadRotacion.z);
		}
		else
		{
			velocidad = velocidadRotacion;
		}

		// Only objects with a Rigidbody2D get the gravity scale and the Destroy after meDestruyoEn
		// seconds; without one this script never destroys the object.
		if(GetComponent<Rigidbody2D>()!=null)
		{
			float yo;
			if(gravedadAleatoria)
			{
				yo = Random.Range (0.0f, gravedadMaxima);
			}
			else
			{
				yo = gravedadMaxima;	
			}
			this.rigidbody2D.gravityScale = yo;
			Destroy(gameObject,meDestruyoEn);
		}


	}
	
	// Update is called once per frame
	void Update () 
	{
		// BoolToInt turns a disabled axis into a factor of 0; multiplying by deltaTime makes the
		// speeds degrees per second.
		transform.Rotate (new Vector3(BoolToInt(rotarX) * velocidad.x, BoolToInt(rotarY) * velocidad.y, BoolToInt(rotarZ) * velocidad.z) * Time.deltaTime);
	}


	public int BoolToInt(bool i)
	{
		if(i)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}
}
