/*
 * Spins the object about Y while its X and Z scale grow from 0. It then spawns the Explosion
 * prefab at the same pose and destroys itself.
 */
using UnityEngine;

public class Pergamino : MonoBehaviour
{
	public Rigidbody Explosion;
	private float escala;
	void Start () {
		float d = 0;
		Vector3 escalaLocal = transform.localScale;
		escalaLocal.x = d;
		transform.localScale = escalaLocal;
		int c = 0;
		escalaLocal = transform.localScale;
		escalaLocal.z = c;
		transform.localScale = escalaLocal;
	}
	void Update () {
		transform.Rotate(0, 30*Time.deltaTime, 0 );
		Vector3 escalaLocal = transform.localScale;
		escalaLocal.x = escala;
		transform.localScale = escalaLocal;
		escalaLocal = transform.localScale;
		escalaLocal.z = escala;
		transform.localScale = escalaLocal;
		// escala grows by 0.05 per frame, not scaled by Time.deltaTime, so it reaches 1 after
		// about 20 frames whatever the frame rate. The Y scale is never changed.
		if(escala >= 1){
			Instantiate(Explosion, transform.position, transform.rotation);
			Destroy(gameObject);
		} else {
		escala += 0.05f;
		}
	}
}
