/*
 * Pages forward through a list that MostrarObjeto, MostrarObjeto2 and MostrarObjeto3 show three at
 * a time, on the "R" button or a click. The script moves the static posicion fields of those
 * classes together. Each step adds 3 to all three slots when every slot stays under its own
 * longitudObjetos; otherwise all three wrap to 0, 1 and 2. A TextMesh label shows the first slot's
 * position plus 3 over 30. Update and OnMouseDown apply the same steps.
 */
using UnityEngine;

public class AvanzarListaObjetos : MonoBehaviour {
	public GameObject pagina;
	public AudioClip pasarPagina;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("R")){
			audio.PlayOneShot(pasarPagina);
			// All three checks must pass before any slot moves, so slots 2 and 3 stay one and two
			// past slot 1. Example: if every longitudObjetos were 30, positions 27, 28 and 29 fail
			// because 30 < 30 is false, and the list wraps to 0, 1 and 2.
			if(MostrarObjeto.posicion+3<MostrarObjeto.longitudObjetos){
				if(MostrarObjeto2.posicion+3<MostrarObjeto2.longitudObjetos){
					if(MostrarObjeto3.posicion+3<MostrarObjeto3.longitudObjetos){
						MostrarObjeto.posicion+=3;
						MostrarObjeto2.posicion+=3;
						MostrarObjeto3.posicion+=3;
						// Example: moving the first slot from 0 to 3 shows "6/30".
						pagina.GetComponent<TextMesh> ().text = (MostrarObjeto.posicion+3) + "/30";
					}
					else{
						MostrarObjeto.posicion=0;
						MostrarObjeto2.posicion=MostrarObjeto.posicion+1;
						MostrarObjeto3.posicion=MostrarObjeto.posicion+2;
						pagina.GetComponent<TextMesh> ().text = "3/30";
						
					}
				}			
				else{
					MostrarObjeto.posicion=0;
					MostrarObjeto2.posicion=MostrarObjeto.posicion+1;
					MostrarObjeto3.posicion=MostrarObjeto.posicion+2;	
					pagina.GetComponent<TextMesh> ().text = "3/30";	
				}
			}
			else{
				MostrarObjeto.posicion=0;
				MostrarObjeto2.posicion=MostrarObjeto.posicion+1;
				MostrarObjeto3.posicion=MostrarObjeto.posicion+2;
				pagina.GetComponent<TextMesh> ().text = "3/30";
			}
		}
	}
	void OnMouseDown(){
		audio.PlayOneShot(pasarPagina);
		if(MostrarObjeto.posicion+3<MostrarObjeto.longitudObjetos){
			if(MostrarObjeto2.posicion+3<MostrarObjeto2.longitudObjetos){
				if(MostrarObjeto3.posicion+3<MostrarObjeto3.longitudObjetos){
					MostrarObjeto.posicion+=3;
					MostrarObjeto2.posicion+=3;
					MostrarObjeto3.posicion+=3;
					pagina.GetComponent<TextMesh> ().text = (MostrarObjeto.posicion+3) + "/30";
				}
				else{
					MostrarObjeto.posicion=0;
					MostrarObjeto2.posicion=MostrarObjeto.posicion+1;
					MostrarObjeto3.posicion=MostrarObjeto.posicion+2;
					pagina.GetComponent<TextMesh> ().text = "3/30";
					
				}
			}			
			else{
				MostrarObjeto.posicion=0;
				MostrarObjeto2.posicion=MostrarObjeto.posicion+1;
				MostrarObjeto3.posicion=MostrarObjeto.posicion+2;	
				pagina.GetComponent<TextMesh> ().text = "3/30";	
			}
		}
		else{
			MostrarObjeto.posicion=0;
			MostrarObjeto2.posicion=MostrarObjeto.posicion+1;
			MostrarObjeto3.posicion=MostrarObjeto.posicion+2;
			pagina.GetComponent<TextMesh> ().text = "3/30";
		}
	}
	
}
