/*
 * Awake stores the system language's enum name, such as Spanish, which Idioma and OkMenu compare
 * against.
 */
using UnityEngine;

public class Idiomas : MonoBehaviour {
	public static string idioma;
	// Use this for initialization

	void Awake () {
		idioma = Application.systemLanguage.ToString();
		Debug.Log("Idioma " + idioma);
	}
}
