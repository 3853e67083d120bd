/*
 * When activar is set, clears the flag and places one fragment copy at the centre of this cube's
 * lower-front-left octant, so each trigger spawns one fragment.
 */
using UnityEngine;
using System.Collections;

public class FrangmetarCubo : MonoBehaviour {
	public Transform fragmento;
	public int nTrozosLado;
	public bool activar;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(activar == true){
			activar = false;

			Vector3 posicionCuboGrande = this.transform.position;
			Vector3 tamanoCuboGrande = this.transform.localScale;
			Vector3 posAbajoFrenteIzda = new Vector3(posicionCuboGrande.x - tamanoCuboGrande.x / 2, posicionCuboGrande.y - tamanoCuboGrande.y / 2, posicionCuboGrande.z - tamanoCuboGrande.z / 2);
			Vector3 tamanoFragmento = this.transform.localScale;
			// Subtracting half the scale from the position gives the minimum corner, and adding a
			// quarter of the scale reaches the octant centre. Example: position (0,0,0) and scale
			// (2,2,2) give corner (-1,-1,-1) and a fragment at (-0.5,-0.5,-0.5).
			Vector3 posicionFragmento = posAbajoFrenteIzda + (tamanoFragmento/4);
			
			Debug.Log("posicionCuboGrande = " + posicionCuboGrande + ", posAbajoFrenteIzda = " + posAbajoFrenteIzda + ", posicionFragmento = " + posicionFragmento + ", fragmentoEscala = " + tamanoFragmento);
			Instantiate(fragmento, posicionFragmento, Quaternion.identity);




		}
	
	}
	/// <summary>
	/// Sets activar after two seconds, so the next Update spawns a fragment.
	/// </summary>
	IEnumerator Esperar(){
		Debug.Log("time1 " + Time.time);
		yield return new WaitForSeconds(2);
		activar = true;
		Debug.Log("time2 " + Time.time);
	}
}
