/*
 * A click on this collider loads the scene named in level, or reloads the current scene when level
 * is empty.
 */
using UnityEngine;

public class CargarNivel : MonoBehaviour {
	public string level;
	
	void OnMouseDown (){
		if(level.Length==0){
			Application.LoadLevel(Application.loadedLevel);
		}else{
			Application.LoadLevel(level);
		}
	}
}
