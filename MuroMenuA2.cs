/*
 * Destroys its own wall object once the star count read from PlayerPrefs reaches
 * estrellasRequeridas, recomputing the count every frame.
 */
using UnityEngine;


[System.Serializable]
public class MuroMenuA2 : MonoBehaviour {

	/// <summary>
	/// Stars needed before the wall is removed; it is compared to estrellasTotales with &lt;=.
	/// </summary>
	public int estrellasRequeridas = 4;
	public bool Final = false;
	
	// Update is called once per frame
	public virtual void Update () {
		// Checked every frame with no caching; a requirement of zero or less removes the wall on
		// the first Update, and one above the reachable maximum keeps it in place.
		if (estrellasRequeridas <= estrellasTotales()){
			Destroy(this.gameObject);
		}
		
	}
	
	
	
	/// <summary>
	/// Each key adds 1 only when it holds exactly 1; a key that was never saved reads as 0.
	/// </summary>
	public virtual int estrellasTotales(){
		
		int estrellasBase = 0;
		// Final mode looks only at the three a2l5 keys: any one set returns 201, otherwise 0, so
		// first-group stars do not count here.
		if (Final){
			
			if ( PlayerPrefs.GetInt("a2l5t") == 1 || PlayerPrefs.GetInt("a2l5a") == 1 || PlayerPrefs.GetInt("a2l5c") == 1 ){
				estrellasBase = 201;
			}
			
			
		} else {
			
			// Non-final mode first counts the 27 keys of group a1, levels 1 to 9, each with t, a
			// and c.
			if (PlayerPrefs.GetInt("a1l1t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l1a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l1c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l2t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l2a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l2c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l3t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l3a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l3c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l4t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l4a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l4c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l5t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l5a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l5c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l6t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l6a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l6c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l7t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l7a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l7c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l8t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l8a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l8c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l9t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l9a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a1l9c") == 1){ estrellasBase = estrellasBase + 1; }
			
			
			// Then adds group a2, levels 1 to 5, for 15 more keys and a maximum of 42; for
			// example, all of a1 plus a2l1t gives 28.
			if (PlayerPrefs.GetInt("a2l1t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l1a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l1c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l2t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l2a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l2c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l3t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l3a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l3c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l4t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l4a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l4c") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l5t") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l5a") == 1){ estrellasBase = estrellasBase + 1; }
			if (PlayerPrefs.GetInt("a2l5c") == 1){ estrellasBase = estrellasBase + 1; }
		
		}//fin de !final
		// Returns the plain sum; nothing is written back to PlayerPrefs.
		return estrellasBase;
		
	}
	
	public virtual void Main (){
 
	}
}
