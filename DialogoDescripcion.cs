/*
 * Shows, each frame, the description stored under "objetoDescripcionActualCompra", wrapped by
 * dividirCadena. When the language is not Spanish, it also sets the prompt to "Buy?".
 */
using UnityEngine;

public class DialogoDescripcion : MonoBehaviour {

	public GameObject descripcionCompra;
	public GameObject textoComprar;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		string descripcion = PlayerPrefs.GetString("objetoDescripcionActualCompra");

		if(Idiomas.idioma != "Spanish"){
			textoComprar.GetComponent<TextMesh> ().text = "Buy?";
		}
		descripcionCompra.GetComponent<TextMesh> ().text =  dividirCadena(descripcion);
	}
	
	string dividirCadena(string cadena){

		// Text over 40 characters breaks once, at the first space at or after index 35, and that
		// space starts the second line. Example: a 50-character text with a space at index 38
		// splits into 38 characters and 12. If no such space exists, the newline ends up last.
		if(cadena.Length > 40){
			int i = 35;
			string cadenaPartida = cadena.Substring(0, 35);
			while(i < cadena.Length && cadena[i] != ' '){
				cadenaPartida += cadena[i];
				i++;
			}
			string cadenaAuxiliar = cadena.Substring(i, (cadena.Length- i));
			cadena = cadenaPartida + "\n" + cadenaAuxiliar;
		}
		return cadena;
	}
}
