using UnityEngine;

/// <summary>
/// Tutorial trap of A0: while teDispara is set, its shot reaching the player freezes him and reports
/// to refMuerteA0 instead of killing, which opens tutorialTeDan. The window re-arms teDispara.
/// </summary>
[System.Serializable]
public class TrampaA0 : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool teDispara = true;
	
	public void OnTriggerEnter (Collider hit) {
		if(hit.gameObject.tag == "Player" && teDispara){
			teDispara = false;
			PlayerScript.desactivar();
			refMuerteA0.teHanDado();
			tutorialTeDan.botonDialogo = true;
		}
	}
}
