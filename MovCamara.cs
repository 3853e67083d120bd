/*
 * Keeps the camera at the player's position plus Pos and turns it by mouse input, smoothed and
 * held within set angles, optionally turning the player's yaw with it.
 */
using UnityEngine;

[System.Serializable]
public class MovCamara : MonoBehaviour {
	public Vector3 Pos = new Vector3(0, 1, 0);
	public float mouseSensibilidad = 10;
	public Transform player;
	private float xRot = 0;
	private float yRot = 0;
	private float currentXRot = 0;
	private float currentYRot = 0;
	private float rotXV;
	private float rotYV;
	
	public bool activarX = true;
	public bool activarY = true;
	
	public bool rotarJugador = false;
	
	public float rotacionMaximaX = 45;
	public float rotacionMaximaY = 45;
	
	public virtual void Awake () {
		if (player == null){
			player = GameObject.FindWithTag("Player").transform;
		}
		Debug.Log( player.name );
		Screen.showCursor = false;
	}
	
	/// <summary>
	/// Limits are applied before this step's input is added, so a target can pass a limit by one
	/// step's input until the next call; with sensitivity 10 and Mouse X 0.5, yRot moves 5 degrees
	/// and currentYRot follows with a 0.1 s smoothing time.
	/// </summary>
	public virtual void FixedUpdate () {
		transform.position = player.transform.position + Pos;
		
		xRot = Mathf.Clamp(xRot, -rotacionMaximaX, rotacionMaximaX);
		yRot = Mathf.Clamp(yRot, -rotacionMaximaY, rotacionMaximaY);

		if (activarX){
		yRot += Input.GetAxis("Mouse X") * mouseSensibilidad;
			currentYRot = Mathf.SmoothDamp(currentYRot, yRot, ref rotYV, .1f);

		}
		
		if (activarY){
		
		xRot -= Input.GetAxis("Mouse Y")*mouseSensibilidad;
				
		
				currentXRot = Mathf.SmoothDamp(currentXRot, xRot, ref rotXV, .1f);
		}
		
		transform.rotation = Quaternion.Euler(currentXRot, currentYRot, 0);
		
		if (rotarJugador){
			player.transform.rotation = Quaternion.Euler(0, currentYRot, 0);
		}
		
	}
	
	
	
	public virtual void Main (){
 
	}
}
