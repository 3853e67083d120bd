using UnityEngine;

/// <summary>
/// Crossbow bolt of the Ballesta power, flying north (+Z, world) at velocidad units per second. A
/// "diana" target it hits breaks and lowers MuroCajasBallesta.sacosRotos; the bolt stays in it.
/// </summary>
[System.Serializable]
public class ViroteNorte : MonoBehaviour {
	
	public float velocidad = 10;
	
	/// <summary>
	/// Raised by the fades of alphaRocas, alphaSumo and alphaVigilante; nothing reads it.
	/// </summary>
	[System.NonSerialized]
	public static bool entra;
	
	public void Update () {
		transform.Translate(0, 0, velocidad * Time.deltaTime, Space.World);
	}
	
	public void OnTriggerEnter (Collider hit) {
		if(hit.gameObject.tag == "diana"){
			MuroCajasBallesta.sacosRotos--;
			Destroy(hit.gameObject);
			Destroy(gameObject);
		}
	}
}
