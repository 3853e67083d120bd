using UnityEngine;

public class InicializarContadorMonedas : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int contador = PlayerPrefs.GetInt("monedas");
		GetComponent<TextMesh> ().text = contador.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		// The balance is re-read every frame, so it changes as soon as "monedas" is rewritten
		// elsewhere.
		GetComponent<TextMesh> ().text = PlayerPrefs.GetInt("monedas").ToString();
	}
}
