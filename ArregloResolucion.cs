/*
 * Stretches this object's horizontal scale to suit the screen's aspect ratio once at startup, then
 * publishes the chosen x scale through the static escala. The width-to-height ratio is rounded to
 * two decimals and compared with a fixed set of ratios, each mapped to its own x scale. Any ratio
 * outside the set falls back to a scale of 1 and logs a message.
 */
using UnityEngine;

public class ArregloResolucion : MonoBehaviour {
	private float ancho;
	private float alto;



	[HideInInspector]
	public static float escala ;

	// Use this for initialization
	void Start () {
		ancho = Screen.width;
		alto = Screen.height;
		
		// Both sides go through R so that float noise cannot break equality, e.g. 1920/1080 =
		// 1.77777… rounds to 1.78, which matches R(1.7777778f) = 1.78.
		if (R ((ancho / alto) , 2) == R (1.7777778f, 2)) {
				transform.localScale = new Vector3 (1f, 1f, 1f);
						} else {
				if (R ((ancho / alto) , 2) == R (1.5f, 2)) {
						transform.localScale = new Vector3 (0.845f, 1f, 1f);
				} else {
						if (R ((ancho / alto), 2) == R (1.3333334f, 2)) {
							transform.localScale = new Vector3 (0.75f, 1f, 1f);
			} else {
						if (R ((ancho / alto), 2) == R (1.6666666f, 2)) {
								transform.localScale = new Vector3 (0.94f, 1f, 1f);
					} else {
							if (R ((ancho / alto), 2) == R (1.6f, 2)) {
									transform.localScale = new Vector3 (0.9f, 1f, 1f);
								} else {
										if (R ((ancho / alto), 2) == R (1.25f, 2)) {
												transform.localScale = new Vector3 (0.705f, 1f, 1f);
										} else {
												transform.localScale = new Vector3 (1f, 1f, 1f);
											Debug.Log("1/1");
										}
								}
						}
					}
			}
		}
		// The x scale is kept in a static field so other code can read it without a reference to
		// this object.
		escala = transform.localScale.x;
	}

	/// <summary>
	/// Rounds to nDecimales places by scaling by 10^n, rounding and scaling back, e.g. R(1.333, 2)
	/// gives round(133.3)/100 = 1.33.
	/// </summary>
	float R(float numero, int nDecimales) {
		return Mathf.Round (numero * Mathf.Pow (10, nDecimales)) / Mathf.Pow (10, nDecimales);
	}
}
