/*
 * On a repeating timer, spawns a randomly chosen petal prefab at a random point between two
 * corners and sets the velocity of its 2D rigidbody.
 */
using UnityEngine;


public class InvocarPetalo : MonoBehaviour {
	
	[SerializeField]
	public GameObject[] petalos;
	public Vector3 posicionInvocacionDesde = new Vector3 (5, 6, -10);
	public Vector3 posicionInvocacionHasta = new Vector3 (11, 6, -10);
	public Vector3 rotationInvocacion = new Vector3 (0, 0, 0);

	public float empezarInvoke = 0.5f;
	public float repetirCada = 2f;
	
	public Vector3 rangoVelocidadPetalo = new Vector3(-3, -2, 0);

	private Vector2 velocidad;
	private Vector3 posicion;
	private GameObject petalo;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("CrearPetalo", empezarInvoke, repetirCada);
	}
	void CrearPetalo(){
		
		// Both velocity components are drawn from rangoVelocidadPetalo.x to .y. With the defaults
		// each falls between -3 and -2, so the petals move left and down.
		velocidad.x = Random.Range (rangoVelocidadPetalo.x, rangoVelocidadPetalo.y); 
		velocidad.y = Random.Range (rangoVelocidadPetalo.x, rangoVelocidadPetalo.y);
		
		posicion.x = Random.Range (posicionInvocacionDesde.x, posicionInvocacionHasta.x);
		posicion.y = Random.Range (posicionInvocacionDesde.y, posicionInvocacionHasta.y);
		posicion.z = Random.Range (posicionInvocacionDesde.z, posicionInvocacionHasta.z);
		
		// Integer Random.Range excludes its upper bound, so the index is 0, 1 or 2 and petalos
		// needs at least three prefabs.
		int elegirPetalo = Random.Range (0, 3);
		petalo = Instantiate (petalos[elegirPetalo], posicion, Quaternion.Euler(rotationInvocacion)) as GameObject;
		// Each prefab needs a Rigidbody2D, or this line fails.
		petalo.transform.rigidbody2D.velocity = velocidad;
	}
}
