/*
 * Copies, each frame, the trophy description from the PlayerPrefs key "descripcionTrofeo" into a
 * TextMesh without wrapping it; Start only logs the purchase description key.
 */
using UnityEngine;

public class DialogoDescripcionTrofeo : MonoBehaviour {
	
	public GameObject descripcionCompra;
	
	// Use this for initialization
	void Start () {
		Debug.Log("descripcion "+ PlayerPrefs.GetString("objetoDescripcionActualCompra"));
	}
	
	// Update is called once per frame
	void Update () {
		string descripcion = PlayerPrefs.GetString("descripcionTrofeo");
		

		descripcionCompra.GetComponent<TextMesh> ().text = descripcion;
	}
	
	string dividirCadena(string cadena){
		
		if(cadena.Length >= 40){
			int i = 35;
			string cadenaPartida = cadena.Substring(0, 34);
			while(cadena[i] != ' '){
				cadenaPartida += cadena[i];
				i++;
			}
			string cadenaAuxiliar = cadena.Substring(i, (cadena.Length- i));
			cadena = cadenaPartida + "\n" + cadenaAuxiliar;
		}
		return cadena;
	}
	
	
}
