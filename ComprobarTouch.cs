/*
 * Handles touches in the object shop. Each touch that begins this frame is cast as a ray from the
 * main camera, and the tag of the object it hits picks the action. "BSiguiente" pages
 * MostrarObjeto forward and updates the page label. mensaje gathers a trace of these steps but is
 * overwritten along the way.
 */
using UnityEngine;

public class ComprobarTouch : MonoBehaviour {

	public GameObject pagina;
	private string  mensaje;
	// Use this for initialization
	void Start () {
		mensaje = "nada";
	}
	
	// Update is called once per frame
	void Update () {
		
		int cuantasPantallasSeTocan = Input.touchCount;
		
		mensaje = cuantasPantallasSeTocan.ToString();
		
		if(cuantasPantallasSeTocan > 0){
			for(int i = 0 ; i < cuantasPantallasSeTocan ; i++){
				Touch started = Input.GetTouch(i);
				// Only touches in their Began phase act, so a finger held down triggers once.
				if (started.phase != TouchPhase.Began) continue;
				mensaje = mensaje +", entra en touch";
				Ray rayo =  Camera.main.ScreenPointToRay(started.position);
				
				mensaje = rayo.ToString();
				if (Physics.Raycast (rayo)){
					mensaje = mensaje +" ,hay algo";
					RaycastHit impacto = new RaycastHit ();
					
					// The second cast fetches the hit details that the first cast only tested for.
					Physics.Raycast (rayo.origin, rayo.direction, out impacto);
					
					if(impacto.transform.tag == "BSiguiente"){
						mensaje = mensaje + ", siguiente";
						// Only MostrarObjeto moves here, bounded by its length minus 1; otherwise
						// its position wraps to 0 and the label shows "3/30".
						if(MostrarObjeto.posicion+3<MostrarObjeto.longitudObjetos-1){
							MostrarObjeto.posicion+=3;

							
							pagina.GetComponent<TextMesh> ().text = (MostrarObjeto.posicion+3) + "/30";
						}
						else{
							MostrarObjeto.posicion=0;
							pagina.GetComponent<TextMesh> ().text = "3/30";

						}
					} 
					
					// The exit leaves the shop for the scene saved under "Escena", as SalirDeTienda does.
					if(impacto.transform.tag== "BSalir"){
						mensaje = mensaje + ", salir";
						Application.LoadLevel(PlayerPrefs.GetString("Escena"));
					}
				}
				
			}
		}
		
	}
}
