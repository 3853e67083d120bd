/*
 * Pages backward through the three object slots on the "L" button or a click. If the first slot is
 * above 0, all three move back by 3. If it is at 0, each slot jumps to its own longitudObjetos
 * minus 3, 2 or 1, and the label shows "30/30". A negative position matches neither branch.
 */
using UnityEngine;

public class HaciaAtrasListaobjetos : MonoBehaviour {

	public GameObject pagina;
	public AudioClip pasarPagina;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("L")){
			audio.PlayOneShot(pasarPagina);
			// Example: from 3, 4, 5 the slots go back to 0, 1, 2 and show "3/30". With lengths of
			// 30, pressing again from 0 gives 27, 28, 29.
			if(MostrarObjeto.posicion>0){
				MostrarObjeto.posicion-=3;
				MostrarObjeto2.posicion-=3;
				MostrarObjeto3.posicion-=3;
				pagina.GetComponent<TextMesh> ().text = (MostrarObjeto.posicion+3) + "/30";
			}else if(MostrarObjeto.posicion== 0){
				MostrarObjeto.posicion=MostrarObjeto.longitudObjetos-3;
				MostrarObjeto2.posicion=MostrarObjeto2.longitudObjetos-2;
				MostrarObjeto3.posicion=MostrarObjeto3.longitudObjetos-1;
				pagina.GetComponent<TextMesh> ().text = "30/30";
				
			}
		}
	}
	
	void OnMouseDown(){
		audio.PlayOneShot(pasarPagina);
		if(MostrarObjeto.posicion>0){
			MostrarObjeto.posicion-=3;
			MostrarObjeto2.posicion-=3;
			MostrarObjeto3.posicion-=3;
			pagina.GetComponent<TextMesh> ().text = (MostrarObjeto.posicion+3) + "/30";
		}else if(MostrarObjeto.posicion== 0){
			MostrarObjeto.posicion=MostrarObjeto.longitudObjetos-3;
			MostrarObjeto2.posicion=MostrarObjeto2.longitudObjetos-2;
			MostrarObjeto3.posicion=MostrarObjeto3.longitudObjetos-1;
			pagina.GetComponent<TextMesh> ().text = "30/30";
			
		}
	}
}
