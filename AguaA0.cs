using UnityEngine;

/// <summary>
/// Tutorial water of A0: while ahogate is set, the player falling in is frozen, put back at the last
/// triggerReferencias point and reported to refMuerteA0 instead of drowning, which opens
/// tutorialTeAhogas. The window re-arms ahogate.
/// </summary>
[System.Serializable]
public class AguaA0 : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool ahogate = true;
	
	public void OnTriggerEnter (Collider hit) {
		if(hit.gameObject.tag == "Player" && ahogate){
			ahogate = false;
			PlayerScript.desactivar();
			hit.transform.position = triggerReferencias.referenciaCaida;
			refMuerteA0.teHasAhogado();
			tutorialTeAhogas.botonDialogo = true;
		}
	}
}
