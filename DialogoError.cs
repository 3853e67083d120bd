/*
 * Shows a failed purchase each frame. The item description from "objetoDescripcionActualCompra"
 * comes first, then, on a new line and in parentheses, the error from "errorActualCompra".
 * dividirCadena wraps each of the two.
 */
using UnityEngine;

public class DialogoError : MonoBehaviour {

	public GameObject errorCompra;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		string errorObjeto = PlayerPrefs.GetString("errorActualCompra");
		string descripcionObjeto = PlayerPrefs.GetString("objetoDescripcionActualCompra");
		if(errorObjeto.Equals("Monedas insuficiente")){
			errorCompra.GetComponent<TextMesh> ().text = dividirCadena(descripcionObjeto)+
			"\n("+ dividirCadena(errorObjeto) + ")";
		}else{
			errorCompra.GetComponent<TextMesh> ().text = dividirCadena(descripcionObjeto)+
				"\n("+ dividirCadena(errorObjeto) + ")";
		}
	}
	
	/// <summary>
	/// Breaks text over 40 characters once, at the first space from index 35 on; shorter text comes
	/// back unchanged.
	/// </summary>
	string dividirCadena(string cadena){
		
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
