using UnityEngine;

/// <summary>
/// The blast that Pergamino (the Bomba power) and the bomb boxes leave (tag "fuego"). A
/// "shinobiMadera" wooden dummy it burns breaks and lowers MuroCajasFuego.sacosRotos.
/// </summary>
[System.Serializable]
public class Explosion : MonoBehaviour {
	
	/// <summary>
	/// Raised by the fades of alphaRocas, alphaSumo and alphaVigilante; nothing reads it.
	/// </summary>
	[System.NonSerialized]
	public static bool entra;
	
	public void OnTriggerEnter (Collider hit) {
		if(hit.gameObject.tag == "shinobiMadera"){
			MuroCajasFuego.sacosRotos--;
			Destroy(hit.gameObject);
		}
	}
}
