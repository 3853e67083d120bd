using UnityEngine;

//este es el codigo de idioma que reconoce el idioma del sistema al iniciar el menu principal
[System.Serializable]
public class ManagerIdioma : MonoBehaviour {

	/// <summary>
	/// Holds the value from Application.systemLanguage as text, e.g. "Spanish"; null until Awake
	/// runs, and callers treat everything else as English.
	/// </summary>
	public static string idioma=null;
	// Use this for initialization
	void Awake () {
		idioma = Application.systemLanguage.ToString();
		Debug.Log("Idioma " + idioma);
	}
	

}
