/*
 * Rocks its object about x and y at velocidad, reversing direction on a timer through the cambio
 * flag that CambiarDireccion toggles.
 */
using UnityEngine;

public class RotarCastillo : MonoBehaviour {
	
	Transform actualRotacion;

	public float velocidad = 10;
	public Vector3 rotacion = new Vector3(0,1,0);
	public float tiempoDeCambio = 2.0f;
	
	bool cambio = false;
	// Use this for initialization
	void Start () 
	{
		// The first toggle comes after tiempoDeCambio, then every twice that: with 2 the flips
		// fall at 2, 6 and 10 seconds. Since cambio starts false, the first spin runs negative.
		InvokeRepeating("CambiarDireccion",tiempoDeCambio, tiempoDeCambio * 2);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(cambio )
		{
			transform.Rotate(new Vector3(rotacion.x, rotacion.y, 0) * velocidad * Time.deltaTime);
		}
		else
		{	
			transform.Rotate(new Vector3(rotacion.x, rotacion.y, 0) * velocidad * Time.deltaTime * -1);
		}
	}
	
	void CambiarDireccion()
	{
		cambio = !cambio;		
		Debug.Log("tiempoDeCambio = " + Time.time + " -> Cambio = " + cambio);
	}
}
