/*
 * Pages backward through the three revive-shop slots on "L" or a click, and plays clickamos. If
 * the first slot is above 0, all three step back by 3, and they reset to 0, 1, 2 if that goes
 * below zero. If the first slot is at 0, the slots jump to the last three entries, each using its
 * own longitudObjetos. The label counts out of 4.
 */
using UnityEngine;

public class HaciaAtrasListaobjetosTiendaRevive : MonoBehaviour {

	public GameObject pagina;
	public AudioClip clickamos;

	void Start () {

	}
	
	void Update () {
		if(Input.GetButtonDown("L")){
			audio.PlayOneShot(clickamos);
			if(MostrarObjetoTiendaRevive.posicion>0){
				MostrarObjetoTiendaRevive.posicion-=3;
				MostrarObjeto2TiendaRevive.posicion-=3;
				MostrarObjeto3TiendaRevive.posicion-=3;
				// Example: from 1, 2, 3 the step gives -2, -1, 0, which resets to 0, 1, 2 and
				// shows "3/4".
				if(MostrarObjetoTiendaRevive.posicion<0){
					MostrarObjetoTiendaRevive.posicion=0;
					MostrarObjeto2TiendaRevive.posicion=1;
					MostrarObjeto3TiendaRevive.posicion=2;
				}
				pagina.GetComponent<TextMesh> ().text = (MostrarObjetoTiendaRevive.posicion+3) + "/4";
				if(MostrarObjetoTiendaRevive.posicion > 4){
					pagina.GetComponent<TextMesh> ().text = "4/4";
				}
			}else if(MostrarObjetoTiendaRevive.posicion== 0){
				// Example: with each length at 4, the slots become 1, 2 and 3.
				MostrarObjetoTiendaRevive.posicion=MostrarObjetoTiendaRevive.longitudObjetos-3;
				MostrarObjeto2TiendaRevive.posicion=MostrarObjeto2TiendaRevive.longitudObjetos-2;
				MostrarObjeto3TiendaRevive.posicion=MostrarObjeto3TiendaRevive.longitudObjetos-1;
				pagina.GetComponent<TextMesh> ().text = "4/4";
			}
		}
	}
	
	void OnMouseDown(){
		audio.PlayOneShot(clickamos);
		if(MostrarObjetoTiendaRevive.posicion>0){
			MostrarObjetoTiendaRevive.posicion-=3;
			MostrarObjeto2TiendaRevive.posicion-=3;
			MostrarObjeto3TiendaRevive.posicion-=3;			
			if(MostrarObjetoTiendaRevive.posicion<0){
				MostrarObjetoTiendaRevive.posicion=0;
				MostrarObjeto2TiendaRevive.posicion=1;
				MostrarObjeto3TiendaRevive.posicion=2;
			}
				pagina.GetComponent<TextMesh> ().text = (MostrarObjetoTiendaRevive.posicion+3) + "/4";
			if(MostrarObjetoTiendaRevive.posicion > 4){
				pagina.GetComponent<TextMesh> ().text = "4/4";
			}
			}else if(MostrarObjetoTiendaRevive.posicion== 0){
			MostrarObjetoTiendaRevive.posicion=MostrarObjetoTiendaRevive.longitudObjetos-3;
			MostrarObjeto2TiendaRevive.posicion=MostrarObjeto2TiendaRevive.longitudObjetos-2;
			MostrarObjeto3TiendaRevive.posicion=MostrarObjeto3TiendaRevive.longitudObjetos-1;
			pagina.GetComponent<TextMesh> ().text = "4/4";
		}
	}
}
