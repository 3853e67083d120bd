/*
 * Shows, each frame, which item was just bought, read from the PlayerPrefs key
 * "objetoActualCompra". When Idiomas.idioma is anything other than "Spanish", the stored Spanish
 * item name is mapped to an English one and the line reads "You have bought ...". Otherwise it
 * reads "Has comprado ..." followed by the stored name.
 */
using UnityEngine;

public class DialogoComprado : MonoBehaviour {

	public GameObject descripcionObjeto;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The key is read every frame, so a new purchase shows as soon as the stored value
		// changes.
		string objetoComprado = PlayerPrefs.GetString("objetoActualCompra");
		if(Idiomas.idioma != "Spanish"){
			// Names not listed pass through unchanged, so an unlisted item shows its stored form
			// in English too. Example: "Resucitar" becomes "Revive", and "NIVEL A2L3" becomes
			// "LEVEL A2L3".
			switch(objetoComprado){ 
			case "3Escudos":				
				objetoComprado = "3 Shields";
				break;
			case "Escudo5M":
				objetoComprado = "Shield 5M";
				break;
			case "Invisible5M":
				objetoComprado = "invisibility 5M";
				break;
			case "Resucitar":
				objetoComprado = "Revive";
				break;
			case "NIVEL A0L1":
				objetoComprado = "LEVEL A0L1";
				break;
			case "NIVEL A0L2":
				objetoComprado = "LEVEL A0L2";
				break;
			case "NIVEL A1L1":
				objetoComprado = "LEVEL A1L1";
				break;
			case "NIVEL A1L2":
				objetoComprado = "LEVEL A1L2";
				break;
			case "NIVEL A1L3":
				objetoComprado = "LEVEL A1L3";
				break;
			case "NIVEL A1L4":
				objetoComprado = "LEVEL A1L4";
				break;
			case "NIVEL A1L5":
				objetoComprado = "LEVEL A1L5";
				break;
			case "NIVEL A1L6":
				objetoComprado = "LEVEL A1L6";
				break;
			case "NIVEL A1L7":
				objetoComprado = "LEVEL A1L7";
				break;
			case "NIVEL A1L8":
				objetoComprado = "LEVEL A1L8";
				break;
			case "NIVEL A1L9":
				objetoComprado = "LEVEL A1L9";
				break;
			case "NIVEL A2L1":
				objetoComprado = "LEVEL A2L1";
				break;
			case "NIVEL A2L2":
				objetoComprado = "LEVEL A2L2";
				break;
			case "NIVEL A2L3":
				objetoComprado = "LEVEL A2L3";
				break;
			case "NIVEL A2L4":
				objetoComprado = "LEVEL A2L4";
				break;
			case "NIVEL A2L5":
				objetoComprado = "LEVEL A2L5";
				break;
			case "NIVEL A3L1":
				objetoComprado = "LEVEL A3L1";
				break;
			case "NIVEL A3L2":
				objetoComprado = "LEVEL A3L2";
				break;
			case "NIVEL A3L3":
				objetoComprado = "LEVEL A3L3";
				break;
			case "NIVEL A3L4":
				objetoComprado = "LEVEL A3L4";
				break;
			case "NIVEL A3L5":
				objetoComprado = "LEVEL A3L5";
				break;
			case "NIVEL A3L6":
				objetoComprado = "LEVEL A3L6";
				break;
			}
		}
		// The same language test picks the prefix, so the prefix always matches the translation
		// chosen above.
		if(Idiomas.idioma != "Spanish"){
			descripcionObjeto.GetComponent<TextMesh> ().text = "You have bought " + objetoComprado;
		}else
		{
			descripcionObjeto.GetComponent<TextMesh> ().text = "Has comprado " + objetoComprado;
		}
	}
}
