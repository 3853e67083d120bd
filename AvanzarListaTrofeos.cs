/*
 * Pages forward through trophies that MostrarTrofeo, MostrarTrofeo2 and MostrarTrofeo3 show three
 * at a time, on the "R" button or a click. The script moves their shared static posicion fields
 * together. All three advance by 3 only when each stays under its own longitudObjetos; otherwise
 * all wrap to 0, 1 and 2. A TextMesh label shows the end of the page over 6.
 */
using UnityEngine;

public class AvanzarListaTrofeos : MonoBehaviour {
	public GameObject pagina;
	public AudioClip pasarPagina;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("R")){
			audio.PlayOneShot(pasarPagina);
			// Example: if each longitudObjetos were 6, slots at 0, 1, 2 pass the test (3 < 6) and
			// move to 3, 4, 5, showing "6/6". From there 6 < 6 fails, so they wrap to 0, 1, 2 and
			// show "3/6".
			if(MostrarTrofeo.posicion+3<MostrarTrofeo.longitudObjetos){
				if(MostrarTrofeo2.posicion+3<MostrarTrofeo2.longitudObjetos){
					if(MostrarTrofeo3.posicion+3<MostrarTrofeo3.longitudObjetos){
						MostrarTrofeo.posicion+=3;
						MostrarTrofeo2.posicion+=3;
						MostrarTrofeo3.posicion+=3;
						// The label is the first position plus 3; for example, position 3 gives
						// "6/6".
						pagina.GetComponent<TextMesh> ().text = (MostrarTrofeo.posicion+3) + "/6";
					}
					else{
						MostrarTrofeo.posicion=0;
						MostrarTrofeo2.posicion=MostrarTrofeo.posicion+1;
						MostrarTrofeo3.posicion=MostrarTrofeo.posicion+2;
						pagina.GetComponent<TextMesh> ().text = "3/6";
						
					}
				}			
				else{
					MostrarTrofeo.posicion=0;
					MostrarTrofeo2.posicion=MostrarTrofeo.posicion+1;
					MostrarTrofeo3.posicion=MostrarTrofeo.posicion+2;	
					pagina.GetComponent<TextMesh> ().text = "3/6";	
				}
			}
			else{
				MostrarTrofeo.posicion=0;
				MostrarTrofeo2.posicion=MostrarTrofeo.posicion+1;
				MostrarTrofeo3.posicion=MostrarTrofeo.posicion+2;
				pagina.GetComponent<TextMesh> ().text = "3/6";
			}
		}
	}
	void OnMouseDown(){
		audio.PlayOneShot(pasarPagina);
		if(MostrarTrofeo.posicion+3<MostrarTrofeo.longitudObjetos){
			if(MostrarTrofeo2.posicion+3<MostrarTrofeo2.longitudObjetos){
				if(MostrarTrofeo3.posicion+3<MostrarTrofeo3.longitudObjetos){
					MostrarTrofeo.posicion+=3;
					MostrarTrofeo2.posicion+=3;
					MostrarTrofeo3.posicion+=3;
					pagina.GetComponent<TextMesh> ().text = (MostrarTrofeo.posicion+3) + "/6";
				}
				else{
					MostrarTrofeo.posicion=0;
					MostrarTrofeo2.posicion=MostrarTrofeo.posicion+1;
					MostrarTrofeo3.posicion=MostrarTrofeo.posicion+2;
					pagina.GetComponent<TextMesh> ().text = "3/6";
					
				}
			}			
			else{
				MostrarTrofeo.posicion=0;
				MostrarTrofeo2.posicion=MostrarTrofeo.posicion+1;
				MostrarTrofeo3.posicion=MostrarTrofeo.posicion+2;	
				pagina.GetComponent<TextMesh> ().text = "3/6";	
			}
		}
		else{
			MostrarTrofeo.posicion=0;
			MostrarTrofeo2.posicion=MostrarTrofeo.posicion+1;
			MostrarTrofeo3.posicion=MostrarTrofeo.posicion+2;
			pagina.GetComponent<TextMesh> ().text = "3/6";
		}
	}
	
}
