using UnityEngine;

/// <summary>
/// The A3L4 player: the same controller as PlayerScript (so PlayerScript.desactivar also freezes
/// it), plus the automatic run of the Alpha and Omega fight and the bounce (botar). botarAutomatico
/// is only ever switched off.
/// </summary>
public class PlayerScriptA3L4 : PlayerScript {

	public static bool botar;
	public static bool botarAutomatico;
	public static bool cambiarOrientacion;
	private static bool correr;
	public float alturaBote = 500.0f;

	public override void  Update (){
		base.Update();
		// Running on its own goes forward, or back once the orientation has changed.
		if (movernos && correr) {
			transform.Translate(0.0f, 0.0f, (cambiarOrientacion ? -1 : 1) * Time.deltaTime * speed);
		}
		if (botar && rigidbody.velocity.y <= 0) {
			botar = false;
			rigidbody.AddForce(0, alturaBote, 0);
		}
	}

	public static void  automatico (){
		correr = true;
	}

	public static void  noautomatico (){
		correr = false;
	}
}
