/*
 * Declares a serializable Unity component whose Awake hook, run once when the object loads, has an
 * empty body.
 */
using UnityEngine;

[System.Serializable]
public class ManagerProductosComprados : MonoBehaviour {


	void Awake () {

	}

}
