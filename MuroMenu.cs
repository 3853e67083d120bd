/*
 * Removes its wall object once the saved star count reaches estrellasRequeridas, reading
 * PlayerPrefs again every frame.
 */
using UnityEngine;


[System.Serializable]
public class MuroMenu : MonoBehaviour {

	public int estrellasRequeridas = 4;
	public bool Final = false;
	
	// Update is called once per frame
	public virtual void Update () {
		// A requirement of zero or less is met at once, so the wall is destroyed on its first
		// Update.
		if (estrellasRequeridas <= estrellasTotales()){
			Destroy(this.gameObject);
		}
		
	}
	
	
	
	/// <summary>
	/// A key adds to the count only when its stored value is exactly 1; a key that was never saved
	/// reads as 0 and adds nothing.
	/// </summary>
	public virtual int estrellasTotales(){
		
		int estrellasBase = 0;
		// In Final mode, any one of the three a1l9 keys returns 201, which meets any requirement
		// up to 201; otherwise the result is 0.
		if (Final){
			
			if ( PlayerPrefs.GetInt("a1l9t") == 1 || PlayerPrefs.GetInt("a1l9a") == 1 || PlayerPrefs.GetInt("a1l9c") == 1 ){
				estrellasBase = 201;
			}
			
			
		} else {
			
			// Counts the t, a and c keys of levels 1 to 9, so the result runs from 0 to 27; for
			// example, a1l1t and a1l2c alone give 2, below the default of 4.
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
			
		}//fin de !final
		return estrellasBase;
		
	}
	
	public virtual void Main (){
 
	}
}
