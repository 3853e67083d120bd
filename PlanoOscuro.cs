using UnityEngine;

public class PlanoOscuro : MonoBehaviour {
	private Color col;
	// Use this for initialization
	void Start () {
		// col starts as all zeros, so this gives half-transparent black.
		col.a = 0.5f;
		renderer.material.color = col;
	}
}
