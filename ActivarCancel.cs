/*
 * Clicking this object re-enables the 2D box collider on the assigned cancel object.
 */
using UnityEngine;

public class ActivarCancel : MonoBehaviour {

	public GameObject cancel;

	void OnMouseDown(){

		cancel.GetComponent<BoxCollider2D>().enabled = true;
}
}
