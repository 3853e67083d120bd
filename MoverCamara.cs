/*
 * Turns the object with the mouse. Horizontal movement adds to yaw and vertical movement subtracts
 * from pitch. Each target is clamped to its maximum and eased toward with SmoothDamp over about
 * 0.1 seconds.
 */
using UnityEngine;

public class MoverCamara : MonoBehaviour {
	private float xRot;
	private float yRot;

	private float currentXRot;
	private float currentYRot;

	private float rotXV;
	private float rotYV;

	public float mouseSensibilidad = 5;
	public bool activarX = true;
	public bool activarY = true;
	public float rotacionMaximaX = 45;
	public float rotacionMaximaY = 45;

	// Use this for initialization
	void Awake(){
		Screen.showCursor = true;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		transform.position = transform.position;

		// The clamp runs before this step's input is added. With a limit of 45, a yRot of 44 and
		// an input of 3, the target is 47 for one step and is clamped back to 45 on the next.
		xRot = Mathf.Clamp (xRot, -rotacionMaximaX, rotacionMaximaX);
		yRot = Mathf.Clamp (yRot, -rotacionMaximaY, rotacionMaximaY);

		if (activarX == true) {
			yRot += Input.GetAxis("Mouse X")*mouseSensibilidad;
			currentYRot = Mathf.SmoothDamp(currentYRot, yRot, ref rotYV, 0.1f);
		}
		if (activarY == true) {
			xRot -= Input.GetAxis("Mouse Y")*mouseSensibilidad;
			currentXRot = Mathf.SmoothDamp(currentXRot, xRot, ref rotXV, 0.1f);
		}	

		transform.rotation = Quaternion.Euler(currentXRot, currentYRot, 0);

	}
}
