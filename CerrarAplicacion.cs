/*
 * A click starts a coroutine that waits one second and then quits the application.
 */
using UnityEngine;
using System.Collections;

public class CerrarAplicacion : MonoBehaviour {
	
	void OnMouseDown(){
		StartCoroutine (Cerrar ());
	}

	IEnumerator Cerrar(){
		yield return new WaitForSeconds (1);
		Application.Quit ();
	}
}
