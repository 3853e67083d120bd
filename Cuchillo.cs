using UnityEngine;

/// <summary>
/// The knife of the Cuchillo power (tag "cuchillo"), left at the player's feet; its prefab's
/// lifetime ends it. A "SacoRoto" sack it cuts breaks and lowers MuroCajasCuchillo.sacosRotos.
/// </summary>
[System.Serializable]
public class Cuchillo : MonoBehaviour {
	
	/// <summary>
	/// Raised by the fades of alphaRocas, alphaSumo and alphaVigilante; nothing reads it.
	/// </summary>
	[System.NonSerialized]
	public static bool entra;
	
	public void OnTriggerEnter (Collider hit) {
		if(hit.gameObject.tag == "SacoRoto"){
			MuroCajasCuchillo.sacosRotos--;
			Destroy(hit.gameObject);
		}
	}
}
