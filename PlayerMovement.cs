using UnityEngine;

/// <summary>
/// Moves this transform from the keyboard and from the on-screen pad each frame, turns galrero toward
/// the input direction, and plays or stops the walk animation. All of it is gated by the static
/// movernos flag.
/// </summary>
[System.Serializable]
public class PlayerMovement : MonoBehaviour {

	public Transform modelo;

	[System.NonSerialized]
	public static float speed = 6.0f;
	public float MaxSpeed = 1.0f;
	public float velRotacion = 5.0f;
	public bool controlTactil = true; //Control de tactil o del pad
	public bool verDatos = true;
	public Transform camara;
	public GameObject objetoAnimado;
	public GameObject galrero;
	[System.NonSerialized]
	public static float ejex;
	[System.NonSerialized]
	public static float KeyboardAxisY;
	[System.NonSerialized]
	public static Vector3 direccionCaja;
	[System.NonSerialized]
	public static Vector3 direccionCaja2;
	[System.NonSerialized]
	public static float ejex2;
	[System.NonSerialized]
	public static float GamepadAxisY;
	[System.NonSerialized]
	public static bool movernos = true; //variable booleana para que el jugador se pueda mover o no.
	public string animacion;
	
	
	public virtual void  Start (){
	
		// movernos is static, so it keeps its value from the previous scene. It is reset here so
		// each scene starts with movement enabled.
		movernos = true;
	}
	
	public virtual void  Update (){
		
		// While movernos is false, nothing moves, turns or changes animation.
		if(movernos){
		ejex = Input.GetAxis("Horizontal");	
		KeyboardAxisY = Input.GetAxis("Vertical");	
		
		// After Normalize the magnitude is either 0 (no input) or 1. The 0.5 tests below therefore
		// only mean "some input" versus "none".
		Vector2 vAux = new Vector3(ejex,KeyboardAxisY);
		vAux.Normalize();
		
		// The GamePad component is looked up by name every frame, so it must sit on this same
		// GameObject.
		GamePad padRef = GetComponent("GamePad") as GamePad;
		
		ejex2 = padRef.GetAxisX();	
		GamepadAxisY = padRef.GetAxisY();
		
		Vector2 vAux2 = new Vector3(ejex2,GamepadAxisY);
		vAux2.Normalize();
		

		
		
		// On a diagonal with both axes past 0.7, each axis is scaled by 0.7. With speed 6 and both
		// axes at 1, that is 4.2 units/s per axis, about 5.9 overall instead of 8.5.
		if (((ejex >  0.7f && KeyboardAxisY > 0.7f) || (ejex < -0.7f && KeyboardAxisY > 0.7f )) || ((ejex >  0.7f && KeyboardAxisY < -0.7f) || (ejex < -0.7f && KeyboardAxisY < -0.7f))){
			transform.Translate(Input.GetAxis("Horizontal") * Time.deltaTime * speed * 0.7f, 0.0f, Input.GetAxis("Vertical") * Time.deltaTime * speed * 0.7f);
		}

		else{
            transform.Translate(Input.GetAxis("Horizontal") * Time.deltaTime * speed, 0.0f, Input.GetAxis("Vertical") * Time.deltaTime * speed);
		}
		

		//Controlar la rotacion del jugador mediante el vector de direccion del joystick movido

		float vAuxX = velRotacion * Input.GetAxis("Horizontal");
		float vAuxZ = velRotacion * Input.GetAxis("Vertical");
		
		// The turn factor is velRotacion * deltaTime. With 5 at 50 fps, each frame closes 10% of
		// the remaining angle. LookRotation gets a non-zero vector here because the same axes made
		// vAux non-zero.
		if(vAux.magnitude >= 0.5f){
			objetoAnimado.animation.Play(animacion);
			Vector3 vAuxTotal = new Vector3(vAuxX, 0, vAuxZ);
			
			direccionCaja = vAuxTotal;
			
			Quaternion rota = Quaternion.LookRotation(vAuxTotal, Vector3.up);
			Quaternion auxRota = Quaternion.Lerp(galrero.transform.rotation, rota, velRotacion * Time.deltaTime);
			galrero.transform.rotation = auxRota;
		}
		
		
		// The animation stops only when both the keyboard and the pad are idle, so either source
		// alone keeps it playing.
		if((vAux.magnitude < 0.5f) && (vAux2.magnitude < 0.5f)){
			objetoAnimado.animation.Stop();
		}
		
		
		
		//PAD VIRTUAL EJE DERECHO --------------------------------------------------------------------
		
		if (((ejex2 >  0.7f && GamepadAxisY > 0.7f) || (ejex2 < -0.7f && GamepadAxisY > 0.7f )) || ((ejex2 >  0.7f && GamepadAxisY < -0.7f) || (ejex2 < -0.7f && GamepadAxisY < -0.7f))){
			transform.Translate(padRef.GetAxis("Horizontal") * Time.deltaTime * speed * 0.7f, 0.0f, padRef.GetAxis("Vertical") * Time.deltaTime * speed * 0.7f);
		}

		else{
            transform.Translate(padRef.GetAxis("Horizontal") * Time.deltaTime * speed, 0.0f, padRef.GetAxis("Vertical") * Time.deltaTime * speed);
		}
		

		//Controlar la rotacion del jugador mediante el vector de direccion del joystick movido

		float vAuxX2 = velRotacion * padRef.GetAxis("Horizontal");
		float vAuxZ2 = velRotacion * padRef.GetAxis("Vertical");
		
		if(vAux2.magnitude >= 0.5f){
			objetoAnimado.animation.Play(animacion);
			Vector3 vAuxTotal2 = new Vector3(vAuxX2, 0, vAuxZ2);
			
			direccionCaja2 = vAuxTotal2;
			
			Quaternion rota2 = Quaternion.LookRotation(vAuxTotal2, Vector3.up);
			Quaternion auxRota2 = Quaternion.Lerp(galrero.transform.rotation, rota2, velRotacion * Time.deltaTime);
			galrero.transform.rotation = auxRota2;
		}

		}
	}
	
	/// <summary>
	/// Static switch that any script can use to lock movement, for example during level intros.
	/// </summary>
	public static void  desactivar (){
		Debug.Log("No podemos movernos");
		movernos = false;
	}
	
	
	public static void  activar (){
		Debug.Log("Si me puedo mover");
		movernos = true;
		
	}
}
