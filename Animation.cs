/*
 * Holds a tiempo value defaulting to 1 and an empty GotoFrame method.
 */
using UnityEngine;

public class Animation : MonoBehaviour {
public float tiempo=1;
	void GotoFrame() {
	}
}
