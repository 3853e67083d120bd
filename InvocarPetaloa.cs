/*
 * Spawns a random petal prefab on a repeating timer at a random point between two corners, rotated
 * by rotationInvocacion. RequireComponent adds a Rigidbody2D to this spawner, but the velocity is
 * set on each spawned petal's own Rigidbody2D.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class InvocarPetaloa : MonoBehaviour {
	
	[SerializeField]
	public GameObject[] petalos;
	public Vector3 posicionInvocacionDesde = new Vector3 (164, 33, 177);
	public Vector3 posicionInvocacionHasta = new Vector3 (126, 33, 177);
	public Vector3 rotationInvocacion = new Vector3 (90, 180, 0);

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
		
		// Both velocity components come from rangoVelocidadPetalo.x to .y, which is -3 to -2 by
		// default.
		velocidad.x = Random.Range (rangoVelocidadPetalo.x, rangoVelocidadPetalo.y); 
		velocidad.y = Random.Range (rangoVelocidadPetalo.x, rangoVelocidadPetalo.y);

		// The default y and z bounds are equal (33 and 177), so only x varies between the two
		// corners.
		posicion.x = Random.Range (posicionInvocacionDesde.x, posicionInvocacionHasta.x);
		posicion.y = Random.Range (posicionInvocacionDesde.y, posicionInvocacionHasta.y);
		posicion.z = Random.Range (posicionInvocacionDesde.z, posicionInvocacionHasta.z);

		// Integer Range excludes 3, so the index is 0 to 2 and petalos needs at least three
		// prefabs.
		int elegirPetalo = Random.Range (0, 3);
		petalo = Instantiate (petalos[elegirPetalo], posicion, Quaternion.Euler(rotationInvocacion)) as GameObject;
		petalo.transform.rigidbody2D.velocity = velocidad;
	}
}
