/*
 * Drives a menu's scene changes and save reset through PlayerPrefs. Start moves the sonidoComienzo
 * object to the origin and removes it after five seconds. CargarOk writes a new-game default into
 * each progress, lock, trophy and item key, then loads scene A1S0 two seconds later through
 * Esperar. CargarContinue loads the saved nivel scene only when it is one of A0 to A3, and
 * otherwise falls back to A1S0. CargarThropies sets the trofeos key and opens the trofeos scene.
 */
using UnityEngine;
using System.Collections;

public class Capas : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// sonidoComienzo must be assigned in the Inspector, because Start uses it without a null
		// check.
		sonidoComienzo.transform.position = new Vector3 (0, 0, 0);
		// The second argument delays the destruction by five seconds instead of removing the
		// object at once.
		Destroy (sonidoComienzo, 5);
	}
	public string cargarTrophies;

	public GameObject sonidoComienzo;


	/// <summary>
	/// Each key is overwritten rather than deleted, so later GetInt calls return the values listed
	/// here and not those stored by an earlier run.
	/// </summary>
	void CargarOk(){		
		PlayerPrefs.SetInt ("dialogoGalreRo",0);
		PlayerPrefs.SetInt ("monedas",0);
		PlayerPrefs.SetInt ("triggerTender",0);
		PlayerPrefs.SetInt ("cargando",0);
		PlayerPrefs.SetInt ("secuencia", 0);
		
		// Only the keys named here are cleared, so any other key keeps its value from the previous
		// save. A new progress key needs a matching line here.
		PlayerPrefs.SetInt ("a0l1t", 0);
		PlayerPrefs.SetInt ("a0l1a", 0);
		PlayerPrefs.SetInt ("a0l1c", 0);
		PlayerPrefs.SetInt ("A0", 0);
		PlayerPrefs.SetInt ("A1",0);
		PlayerPrefs.SetInt ("A2",0);
		PlayerPrefs.SetInt ("A3",0);
		PlayerPrefs.SetInt ("a0l1", 0);
		PlayerPrefs.SetInt ("a0s1", 0);
		PlayerPrefs.SetInt ("a0l2t", 0);
		PlayerPrefs.SetInt ("a0l2a", 0);
		PlayerPrefs.SetInt ("a0l2c", 0);
		PlayerPrefs.SetInt ("a0l2", 0);
		PlayerPrefs.SetInt ("a1l1t", 0);
		PlayerPrefs.SetInt ("a1l1a", 0);
		PlayerPrefs.SetInt ("a1l1c", 0);
		PlayerPrefs.SetInt ("a1l1", 0);
		PlayerPrefs.SetInt ("a1l2t", 0);
		PlayerPrefs.SetInt ("a1l2a", 0);
		PlayerPrefs.SetInt ("a1l2c", 0);
		PlayerPrefs.SetInt ("a1l2", 0);
		PlayerPrefs.SetInt ("a1s2", 0);
		PlayerPrefs.SetInt ("a1s3", 0);
		PlayerPrefs.SetInt ("a1l3t", 0);
		PlayerPrefs.SetInt ("a1l3a", 0);
		PlayerPrefs.SetInt ("a1l3c", 0);
		PlayerPrefs.SetInt ("a1l3", 0);
		PlayerPrefs.SetInt ("a1l4t", 0);
		PlayerPrefs.SetInt ("a1l4a", 0);
		PlayerPrefs.SetInt ("a1l4c", 0);
		PlayerPrefs.SetInt ("a1l4", 0);
		PlayerPrefs.SetInt ("a1l5t", 0);
		PlayerPrefs.SetInt ("a1l5a", 0);
		PlayerPrefs.SetInt ("a1l5c", 0);
		PlayerPrefs.SetInt ("a1l5", 0);
		PlayerPrefs.SetInt ("a1l6t", 0);
		PlayerPrefs.SetInt ("a1l6a", 0);
		PlayerPrefs.SetInt ("a1l6c", 0);
		PlayerPrefs.SetInt ("a1l6", 0);
		PlayerPrefs.SetInt ("a1l7t", 0);
		PlayerPrefs.SetInt ("a1l7a", 0);
		PlayerPrefs.SetInt ("a1l7c", 0);
		PlayerPrefs.SetInt ("a1l7", 0);
		PlayerPrefs.SetInt ("a1l8t", 0);
		PlayerPrefs.SetInt ("a1l8a", 0);
		PlayerPrefs.SetInt ("a1l8c", 0);
		PlayerPrefs.SetInt ("a1l8", 0);
		PlayerPrefs.SetInt ("a1l9t", 0);
		PlayerPrefs.SetInt ("a1l9a", 0);
		PlayerPrefs.SetInt ("a1l9c", 0);
		PlayerPrefs.SetInt ("a1l9", 0);
		PlayerPrefs.SetInt ("a2l1t", 0);
		PlayerPrefs.SetInt ("a2l1a", 0);
		PlayerPrefs.SetInt ("a2l1c", 0);
		PlayerPrefs.SetInt ("a2l1", 0);
		PlayerPrefs.SetInt ("a2l2t", 0);
		PlayerPrefs.SetInt ("a2l2a", 0);
		PlayerPrefs.SetInt ("a2l2c", 0);
		PlayerPrefs.SetInt ("a2l2", 0);
		PlayerPrefs.SetInt ("a2l3t", 0);
		PlayerPrefs.SetInt ("a2l3a", 0);
		PlayerPrefs.SetInt ("a2l3c", 0);
		PlayerPrefs.SetInt ("a2l3", 0);
		PlayerPrefs.SetInt ("a2l4t", 0);
		PlayerPrefs.SetInt ("a2l4a", 0);
		PlayerPrefs.SetInt ("a2l4c", 0);
		PlayerPrefs.SetInt ("a2l4", 0);
		PlayerPrefs.SetInt ("a2l5t", 0);
		PlayerPrefs.SetInt ("a2l5a", 0);
		PlayerPrefs.SetInt ("a2l5c", 0);
		PlayerPrefs.SetInt ("a2l5", 0);
		PlayerPrefs.SetInt ("a2s0", 0);
		PlayerPrefs.SetInt ("a3l1t", 0);
		PlayerPrefs.SetInt ("a3l1a", 0);
		PlayerPrefs.SetInt ("a3l1c", 0);
		PlayerPrefs.SetInt ("a3l1", 0);
		PlayerPrefs.SetInt ("a3l2t", 0);
		PlayerPrefs.SetInt ("a3l2a", 0);
		PlayerPrefs.SetInt ("a3l2c", 0);
		PlayerPrefs.SetInt ("a3l2", 0);
		
		
		PlayerPrefs.SetInt ("a3l3t", 0);
		PlayerPrefs.SetInt ("a3l3a", 0);
		PlayerPrefs.SetInt ("a3l3c", 0);
		PlayerPrefs.SetInt ("a3l3", 0);
		PlayerPrefs.SetInt ("zorro", 0);
		PlayerPrefs.SetInt ("a3l4t", 0);
		PlayerPrefs.SetInt ("a3l4a", 0);
		PlayerPrefs.SetInt ("a3l4c", 0);
		PlayerPrefs.SetInt ("a3l4", 0);
		PlayerPrefs.SetInt ("a3l5t", 0);
		PlayerPrefs.SetInt ("a3l5a", 0);
		PlayerPrefs.SetInt ("a3l5c", 0);
		PlayerPrefs.SetInt ("a3l5", 0);
		PlayerPrefs.SetInt ("a3l6t", 0);
		PlayerPrefs.SetInt ("a3l6a", 0);
		PlayerPrefs.SetInt ("a3l6c", 0);
		PlayerPrefs.SetInt ("a3l6", 0);
		PlayerPrefs.SetInt ("a3s0", 0);
		PlayerPrefs.SetInt ("a3s1", 0);
		PlayerPrefs.SetInt ("a3s2", 0);
		PlayerPrefs.SetInt ("a3s3", 0);
		
		// CargarContinue writes continue to this key instead.
		PlayerPrefs.SetString ("posicion", "nuevoJuego");
		
		// Start coordinates are stored as whole numbers.
		PlayerPrefs.SetInt ("inicioX", 64);
		PlayerPrefs.SetInt ("inicioY", -17);
		PlayerPrefs.SetInt ("inicioZ", 184);
		
		// A1S0 is not one of A0 to A3, so a Continue right after this reset takes the fallback
		// branch in CargarContinue.
		PlayerPrefs.SetString ("nivel", "A1S0");
		
		PlayerPrefs.SetInt ("bloqA0L1", 0);
		PlayerPrefs.SetInt ("bloqA0L2", 0);
		PlayerPrefs.SetInt ("bloqA0S1", 0);
		
		PlayerPrefs.SetInt ("bloqA1", 0);
		PlayerPrefs.SetInt ("bloqA1L2", 0);
		PlayerPrefs.SetInt ("bloqA1S2", 0);
		PlayerPrefs.SetInt ("bloqA1L3", 0);
		PlayerPrefs.SetInt ("bloqA1L4", 0);
		PlayerPrefs.SetInt ("bloqA1L5", 0);
		PlayerPrefs.SetInt ("bloqA1L6", 0);
		PlayerPrefs.SetInt ("bloqA1L7", 0);
		PlayerPrefs.SetInt ("bloqA1L8", 0);
		PlayerPrefs.SetInt ("bloqA1L9", 0);
		PlayerPrefs.SetInt ("bloqA1S3", 0);
		
		PlayerPrefs.SetInt ("bloqA2", 0);
		PlayerPrefs.SetInt ("bloqA2L2", 0);
		PlayerPrefs.SetInt ("bloqA2L3", 0);
		PlayerPrefs.SetInt ("bloqA2L4", 0);
		PlayerPrefs.SetInt ("bloqA2L5", 0);
		PlayerPrefs.SetInt ("bloqA2S0", 0);
		
		PlayerPrefs.SetInt ("bloqA3", 0);
		PlayerPrefs.SetInt ("bloqA3L2", 0);
		PlayerPrefs.SetInt ("bloqA3S0", 0);
		PlayerPrefs.SetInt ("bloqA3L3", 0);
		PlayerPrefs.SetInt ("bloqA3L4", 0);
		PlayerPrefs.SetInt ("bloqA3S1", 0);
		PlayerPrefs.SetInt ("bloqA3L5", 0);
		PlayerPrefs.SetInt ("bloqA3L6", 0);
		PlayerPrefs.SetInt ("bloqA3S2", 0);
		PlayerPrefs.SetInt ("bloqA3S3", 0);

		// Unlike the other counters, vidaBad starts at 5 and huecos starts at 3.
		PlayerPrefs.SetInt ("vidaBad", 5);
		PlayerPrefs.SetInt ("tanuki", 0);
		PlayerPrefs.SetInt ("zorro", 0);
		PlayerPrefs.SetInt ("shinobitos", 0);
		PlayerPrefs.SetInt ("killer", 0);
		PlayerPrefs.SetInt ("jovenPromesa", 0);
		PlayerPrefs.SetInt ("numCompras", 0);
		PlayerPrefs.SetInt ("precavido", 0);
		PlayerPrefs.SetInt ("shinobiMaster", 0);
		PlayerPrefs.SetInt ("shinobiExperto", 0);
		PlayerPrefs.SetInt ("adinerado", 0);
		PlayerPrefs.SetInt ("trofeos", 0);
		
		PlayerPrefs.SetInt ("Resucitar", 0);
		PlayerPrefs.SetInt ("3Escudos", 0);
		PlayerPrefs.SetInt ("Escudo5M", 0);
		PlayerPrefs.SetInt ("Invisible5M", 0);
		PlayerPrefs.SetInt ("Arsenal", 0);
		PlayerPrefs.SetInt ("ArsenalBallesta", 0);
		PlayerPrefs.SetInt ("ArsenalCuchillo", 0);
		PlayerPrefs.SetInt ("ArsenalBomba", 0);
		PlayerPrefs.SetInt ("huecos", 3);
		// The wait runs as a coroutine on this component. If the object is deactivated or
		// destroyed before the two seconds pass, the scene never loads.
		StartCoroutine(Esperar(2,"A1S0"));
	}

	/// <summary>
	/// Continue leaves every saved key as it is, apart from posicion.
	/// </summary>
	void CargarContinue(){
		PlayerPrefs.SetString ("posicion", "continue");
		// nivel must be exactly A0, A1, A2 or A3. Any other value takes the fallback, including
		// A1S0 from CargarOk and the empty string GetString returns for a missing key. For
		// example, nivel A2 loads scene A2, while A1S0 loads A1S0 with start point (-8,-17,184).
		if((PlayerPrefs.GetString("nivel")!="A1")&&(PlayerPrefs.GetString("nivel")!="A2")&&(PlayerPrefs.GetString("nivel")!="A3")&&(PlayerPrefs.GetString("nivel")!="A0")){
			// This start point has the same Y and Z as the new-game point (64,-17,184) and differs
			// only in X.
			PlayerPrefs.SetInt ("inicioX", -8);
			PlayerPrefs.SetInt ("inicioY", -17);
			PlayerPrefs.SetInt ("inicioZ", 184);
			Application.LoadLevel ("A1S0");
		}else{
			Application.LoadLevel (PlayerPrefs.GetString("nivel"));
		}
	}
	
	/// <summary>
	/// trofeos is written before the load, and CargarOk sets it back to 0.
	/// </summary>
	void CargarThropies(){
		PlayerPrefs.SetInt ("trofeos", 1);
		Application.LoadLevel ("trofeos");
	}
	
	/// <summary>
	/// Waits tiempo seconds of scaled game time, then loads the scene named nivel.
	/// </summary>
	IEnumerator Esperar(float tiempo, string  nivel){
		yield return new WaitForSeconds(tiempo);
		Application.LoadLevel(nivel);
	}
}
