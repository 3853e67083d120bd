/*
 * Spawns a flash at fixed intervals and slides it right across the screen. It fades the alpha up
 * and then down, and destroys the flash once it passes an end x scaled by
 * ArregloResolucion.escala.
 */
using UnityEngine;

public class Destello : MonoBehaviour {
	public GameObject destello;
	public float minTiempo = 5;
	public float maxTiempo = 10;

	public Vector3 posicionInicial = new Vector3(0.7009802f,1.767642f,-4f);
	public float posicionFinal = 6.304864f;

	public float velocidad = 15;
	public float inicioAlpha = 0.5f;
	public float maxAlpha = 0.9f;
	public float pasoAlpha = 7;

	private GameObject dest;
	private Color col;
	private float escala;
	private float posicionFinalE;
	// Use this for initialization


	void Start () {
		escala = ArregloResolucion.escala;
		posicionFinalE = posicionFinal * escala;

		// The first delay and the repeat interval are each drawn once here, so every later flash
		// uses the same interval.
		InvokeRepeating ("InvocarDestello", Random.Range(1f, 2f), Random.Range(minTiempo, maxTiempo));
	
	}
	
	// Update is called once per frame
	void Update () {
		if(dest != null){
			dest.transform.Translate (Vector3.right * velocidad * Time.deltaTime, Space.World);

			// These bands are fractions of the start-to-end distance, compared with the flash's
			// absolute x. With escala 1 the distance is 6.304864 - 0.7009802 = 5.603884, so alpha
			// rises between x 2.10 and 3.50 and falls between 3.50 and 4.90.
			if(dest.transform.position.x > ((posicionFinalE-posicionInicial.x)*3/8)){
				if(dest.transform.position.x < ((posicionFinalE-posicionInicial.x)*5/8)){
					if(dest.renderer.material.color.a <maxAlpha){
						col = dest.renderer.material.color;
						col.a += pasoAlpha * Time.deltaTime;
						dest.renderer.material.color = col;
					}
				}
			}
			if(dest.transform.position.x > ((posicionFinalE-posicionInicial.x)*5/8)){
				if(dest.transform.position.x < ((posicionFinalE-posicionInicial.x)*7/8)){
					if(dest.renderer.material.color.a >inicioAlpha){
						col = dest.renderer.material.color;
						col.a -= pasoAlpha * Time.deltaTime;
						dest.renderer.material.color = col;
					}
				}
			}

			if(dest.transform.position.x > posicionFinalE){
				Destroy(dest);
			}
		}
	}

	void InvocarDestello(){
		// Each spawn overwrites dest, so Update only moves the most recent flash.
		dest = Instantiate(destello, posicionInicial, Quaternion.Euler(0, 0, 0)) as GameObject;
		col = dest.renderer.material.color;
		col.a = inicioAlpha;
		dest.renderer.material.color=col;
	}
}
