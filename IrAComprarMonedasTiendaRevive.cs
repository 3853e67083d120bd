using UnityEngine;

public class IrAComprarMonedasTiendaRevive : MonoBehaviour {
	public GameObject pagina;
	public AudioClip clickamos;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Jumps to the last three revive-shop entries, one a slot, as IrAComprarMonedas does.
	/// </summary>
	void OnMouseDown(){
		audio.PlayOneShot(clickamos);
		MostrarObjetoTiendaRevive.posicion=MostrarObjetoTiendaRevive.nombreObjetos.Length-3;
		MostrarObjeto2TiendaRevive.posicion=MostrarObjetoTiendaRevive.nombreObjetos.Length-2;
		MostrarObjeto3TiendaRevive.posicion=MostrarObjetoTiendaRevive.nombreObjetos.Length-1;
		pagina.GetComponent<TextMesh> ().text = MostrarObjetoTiendaRevive.nombreObjetos.Length+"/30";
	}
}
