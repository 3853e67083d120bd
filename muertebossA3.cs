using UnityEngine;

/// <summary>
/// On the A3L4 fight object: once hasGanado has put Galrero past the fight (BatallaBossA4.estado
/// 10), starts the closing dialogue (estado 8).
/// </summary>
[System.Serializable]
public class muertebossA3 : MonoBehaviour {

	void Update () {
		if (BatallaBossA4.estado == 10) BatallaBossA4.estado = 8;
	}
}
