/*
 * Pages backward through the three trophy slots on the "L" button or a click. If the first slot is
 * above 0, all three move back by 3. If it is at 0, each slot jumps to its own longitudObjetos
 * minus 3, 2 or 1, and the label shows "6/6". A negative position matches neither branch, so
 * nothing moves.
 */
using UnityEngine;

public class HaciaAtrasListaTrofeos : MonoBehaviour {

	public GameObject pagina;
	public AudioClip pasarPagina;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("L")){
			audio.PlayOneShot(pasarPagina);
			// Example: from 3, 4, 5 the slots return to 0, 1, 2 and show "3/6". With each length
			// at 6, pressing again from 0 goes to 3, 4, 5.
			if(MostrarTrofeo.posicion>0){
				MostrarTrofeo.posicion-=3;
				MostrarTrofeo2.posicion-=3;
				MostrarTrofeo3.posicion-=3;
				pagina.GetComponent<TextMesh> ().text = (MostrarTrofeo.posicion+3) + "/6";
			}else if(MostrarTrofeo.posicion== 0){
				MostrarTrofeo.posicion=MostrarTrofeo.longitudObjetos-3;
				MostrarTrofeo2.posicion=MostrarTrofeo2.longitudObjetos-2;
				MostrarTrofeo3.posicion=MostrarTrofeo3.longitudObjetos-1;
				pagina.GetComponent<TextMesh> ().text = "6/6";
				
			}
		}
	}
	
	void OnMouseDown(){
		audio.PlayOneShot(pasarPagina);
		if(MostrarTrofeo.posicion>0){
			MostrarTrofeo.posicion-=3;
			MostrarTrofeo2.posicion-=3;
			MostrarTrofeo3.posicion-=3;
			pagina.GetComponent<TextMesh> ().text = (MostrarTrofeo.posicion+3) + "/6";
		}else if(MostrarTrofeo.posicion== 0){
			MostrarTrofeo.posicion=MostrarTrofeo.longitudObjetos-3;
			MostrarTrofeo2.posicion=MostrarTrofeo2.longitudObjetos-2;
			MostrarTrofeo3.posicion=MostrarTrofeo3.longitudObjetos-1;
			pagina.GetComponent<TextMesh> ().text = "6/6";
			
		}
	}
}
