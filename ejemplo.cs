/*
 * Keeps the cem object alive across scene loads by marking it in Awake.
 */
using UnityEngine;

[System.Serializable]
public class ejemplo : MonoBehaviour {
	
	public GameObject cem;
	
	public virtual void Awake () {
		DontDestroyOnLoad (cem);
	}
	
	
}
