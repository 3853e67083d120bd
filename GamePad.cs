using UnityEngine;

/// <summary>
/// The on-screen stick. A touch within alcance of centro (screen pixels, origin bottom left) gives
/// both axes, -1..1, as its offset from centro over radio.
/// </summary>
public class GamePad : MonoBehaviour {

	public Vector2 centro = new Vector2(150, 150);
	public float radio = 100.0f;
	public float alcance = 200.0f;

	public float GetAxisX (){
		return Eje().x;
	}

	public float GetAxisY (){
		return Eje().y;
	}

	public float GetAxis (string eje){
		return eje == "Horizontal" ? GetAxisX() : GetAxisY();
	}

	Vector2 Eje (){
		foreach (Touch toque in Input.touches) {
			Vector2 desplazamiento = toque.position - centro;
			if (desplazamiento.magnitude <= alcance) {
				return new Vector2(Mathf.Clamp(desplazamiento.x / radio, -1, 1), Mathf.Clamp(desplazamiento.y / radio, -1, 1));
			}
		}
		return Vector2.zero;
	}
}
