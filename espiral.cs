/*
 * Spins its object about its own z axis at 50 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class espiral : MonoBehaviour {
	
	public virtual void Update () {
		gameObject.transform.Rotate (0, 0, 50 * Time.deltaTime);
	}
}
