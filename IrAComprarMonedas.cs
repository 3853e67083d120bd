/*
 * A click jumps the three object slots to the last three entries of MostrarObjeto.nombreObjetos
 * and sets the label to that length over 30.
 */
using UnityEngine;

public class IrAComprarMonedas : MonoBehaviour {
	public GameObject pagina;
	public AudioClip clickamos;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown(){
		audio.PlayOneShot(clickamos);
		// All three slots use MostrarObjeto's array length; a length of 30 gives 27, 28, 29 and
		// "30/30".
		MostrarObjeto.posicion=MostrarObjeto.nombreObjetos.Length-3;
		MostrarObjeto2.posicion=MostrarObjeto.nombreObjetos.Length-2;
		MostrarObjeto3.posicion=MostrarObjeto.nombreObjetos.Length-1;
		pagina.GetComponent<TextMesh> ().text = MostrarObjeto.nombreObjetos.Length+"/30";
	}
}
