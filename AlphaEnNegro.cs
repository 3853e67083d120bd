/*
 * Makes this object's material 40% opaque once, at start.
 */
using UnityEngine;

public class AlphaEnNegro : MonoBehaviour {
	
	private Color color;
	
	// Use this for initialization
	void Start () {
		// Color is a struct, so the changed copy must be written back to the material.
		color= renderer.material.color;	
		color.a = 0.4f;
		renderer.material.color = color;	
	}
	
}
