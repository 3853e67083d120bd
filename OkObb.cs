/*
 * Clicking hides both this object and the assigned text object.
 */
using UnityEngine;

public class OkObb : MonoBehaviour {

	public GameObject texto;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown(){
				gameObject.active=false;
				texto.active=false;				
			}
			
			
	
}
