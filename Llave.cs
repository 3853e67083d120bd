using UnityEngine;

//codigo comun a llaves que se encarga de hacer girar tanto la llave 1 como la 2
[System.Serializable]
public class Llave : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Speeds are degrees per second, so the spin stays the same at any frame rate.
		transform.Rotate (0,40* Time.deltaTime,20*Time.deltaTime);
	}
}
