/*
 * Pages forward through the revive shop's three slots, MostrarObjetoTiendaRevive,
 * MostrarObjeto2TiendaRevive and MostrarObjeto3TiendaRevive, on "R" or a click, and plays
 * clickamos each time. All three static posicion fields step by 3 only when each stays under its
 * own longitudObjetos; otherwise they wrap to 0, 1 and 2. The page label counts out of 4 and is
 * capped at "4/4". Update and OnMouseDown repeat the same logic.
 */
using UnityEngine;

public class AvanzarListaObjetosTiendaRevive : MonoBehaviour {
	public GameObject pagina;
	public AudioClip clickamos;
	void Start () {
	
	}
	
	void Update () {
		if(Input.GetButtonDown("R")){
			audio.PlayOneShot(clickamos);
			// The slots are tested in order. A failure at any one of them resets all three, so the
			// offsets between slots are kept.
			if(MostrarObjetoTiendaRevive.posicion+3<MostrarObjetoTiendaRevive.longitudObjetos){
				if(MostrarObjeto2TiendaRevive.posicion+3<MostrarObjeto2TiendaRevive.longitudObjetos){
					if(MostrarObjeto3TiendaRevive.posicion+3<MostrarObjeto3TiendaRevive.longitudObjetos){
						MostrarObjetoTiendaRevive.posicion+=3;
						MostrarObjeto2TiendaRevive.posicion+=3;
						MostrarObjeto3TiendaRevive.posicion+=3;
						// Example: when the first slot moves from 0 to 3, the label is first set
						// to "6/4". Since 6 > 4, it is then replaced by "4/4".
						pagina.GetComponent<TextMesh> ().text = (MostrarObjetoTiendaRevive.posicion+3) + "/4";
						if(MostrarObjetoTiendaRevive.posicion+3 > 4){
							pagina.GetComponent<TextMesh> ().text = "4/4";
						}
					}
					else{
						// After a wrap the label is fixed at "3/4", whatever the list length.
						MostrarObjetoTiendaRevive.posicion=0;
						MostrarObjeto2TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+1;
						MostrarObjeto3TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+2;
						pagina.GetComponent<TextMesh> ().text = "3/4";						
					}
				}			
				else{
					MostrarObjetoTiendaRevive.posicion=0;
					MostrarObjeto2TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+1;
					MostrarObjeto3TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+2;	
					pagina.GetComponent<TextMesh> ().text = "3/4";	
				}
			}
			else{
				MostrarObjetoTiendaRevive.posicion=0;
				MostrarObjeto2TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+1;
				MostrarObjeto3TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+2;
				pagina.GetComponent<TextMesh> ().text = "3/4";
			}
		}
	}
	void OnMouseDown(){
		audio.PlayOneShot(clickamos);
		if(MostrarObjetoTiendaRevive.posicion+3<MostrarObjetoTiendaRevive.longitudObjetos){
			if(MostrarObjeto2TiendaRevive.posicion+3<MostrarObjeto2TiendaRevive.longitudObjetos){
				if(MostrarObjeto3TiendaRevive.posicion+3<MostrarObjeto3TiendaRevive.longitudObjetos){
					MostrarObjetoTiendaRevive.posicion+=3;
					MostrarObjeto2TiendaRevive.posicion+=3;
					MostrarObjeto3TiendaRevive.posicion+=3;
					pagina.GetComponent<TextMesh> ().text = (MostrarObjetoTiendaRevive.posicion+3) + "/4";
					if(MostrarObjetoTiendaRevive.posicion+3 > 4){
						pagina.GetComponent<TextMesh> ().text = "4/4";
					}
				}
				else{
					MostrarObjetoTiendaRevive.posicion=0;
					MostrarObjeto2TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+1;
					MostrarObjeto3TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+2;
					pagina.GetComponent<TextMesh> ().text = "3/4";	
					
				}
			}			
			else{
				MostrarObjetoTiendaRevive.posicion=0;
				MostrarObjeto2TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+1;
				MostrarObjeto3TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+2;	
				pagina.GetComponent<TextMesh> ().text = "3/4";	
			}
		}
		else{
			MostrarObjetoTiendaRevive.posicion=0;
			MostrarObjeto2TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+1;
			MostrarObjeto3TiendaRevive.posicion=MostrarObjetoTiendaRevive.posicion+2;
			pagina.GetComponent<TextMesh> ().text = "3/4";
		}
	}
	
}
