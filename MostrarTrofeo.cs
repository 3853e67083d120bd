/*
 * Displays one trophy model at a time above this object, with its label and a localized
 * description. Start publishes the starting index through the static posicion, spawns the matching
 * prefab 0.7 units up, and fills four six-entry text tables in English or Spanish based on
 * Idiomas.idioma. Update watches posicion, which other code can change, and swaps the spawned
 * model whenever it differs. A click or the Fire2 button, gated by
 * SemaforosMandoTrofeo.bloquearTienda, stores the selected trophy's text in PlayerPrefs and opens
 * mensajeCompra. Unearned trophies are drawn at 0.4 alpha, and only indices 0 and 3 are checked
 * here, against the killer and adinerado keys.
 */
using UnityEngine;

public class MostrarTrofeo : MonoBehaviour {
    public GameObject descripcion;
    /// <summary>
    /// Shared index of the trophy to show. Update compares it with posicionActual each frame and
    /// respawns the model when it changes. Because it is static, every MostrarTrofeo in the scene
    /// reads the same value.
    /// </summary>
    public static int posicion;
    /// <summary>
    /// Trophy prefabs, indexed the same way as the text tables; posicion selects one of them.
    /// </summary>
    public GameObject[] objetos;
    public static string[] tituloObjetos;
    public static string[] nombreObjetos;
    /// <summary>
    /// Requirement text, shown while a trophy is not yet earned. descripcionTrofeosConseguidos
    /// holds the matching earned sentence at the same index; index 3 of both is the money trophy
    /// tied to the adinerado key.
    /// </summary>
    public static string[] descripcionObjetos;
    public static string[] descripcionTrofeosConseguidos;
    /// <summary>
    /// Set in Start to objetos.Length. Because it is static, it holds the value from whichever
    /// instance ran Start last.
    /// </summary>
    public static int longitudObjetos;
    /// <summary>
    /// Index of the model currently spawned. It starts at 0, so Start shows the first prefab and
    /// Update can detect a later change of posicion.
    /// </summary>
    int posicionActual=0;
    /// <summary>
    /// Clone of the current prefab; it is destroyed and replaced whenever the index changes.
    /// </summary>
    GameObject ob;
    public GameObject mensajeCompra;
    public GameObject precioVentana;
    public GameObject mensajeError;
    public GameObject numContadorMonedas;
    public AudioClip clickamos;
    int huecosLibresActuales;
    int monedasActuales;
	// Use this for initialization
	void Start () {
		// Publishing the start index first means Update finds no difference on its first frame and
		// keeps the model just created.
		posicion=posicionActual;
		longitudObjetos=objetos.Length;
		if(ob!=objetos[posicionActual]){
			// The spawn point is 0.7 units above this object; for example, a transform at y 1.2
			// puts the trophy at y 1.9.
			Vector3 posicionObjeto=new Vector3(transform.position.x, transform.position.y+0.7f,transform.position.z);
			ob=Instantiate(objetos[posicionActual],posicionObjeto, Quaternion.identity ) as GameObject;
		}
		// Any language other than Spanish falls back to English. Both branches allocate six
		// entries, so indices 0 to 5 are valid for all four tables.
		if(Idiomas.idioma!="Spanish"){
			nombreObjetos=new string[6];
			nombreObjetos[0]="Killer";
			nombreObjetos[1]="Promise";
			nombreObjetos[2]="Cautious";
			nombreObjetos[3]="Shinobi\nMaster";
			nombreObjetos[4]="Shinobi Expert";
			nombreObjetos[5]="Wealthy";
			descripcionObjetos= new string[6];
			descripcionObjetos[0]="Kill 500 shinobitos.";
			descripcionObjetos[1]="Complete the game";
			descripcionObjetos[2]="Buy at the store at least once.";
			descripcionObjetos[3]="Get 10000 currencies.";
			descripcionObjetos[4]="Complete the game with all stars.";
			descripcionObjetos[5]="Get all trophies.";
			descripcionTrofeosConseguidos=new string[6];
			descripcionTrofeosConseguidos[0]="You have killed 500 shinobitos.";
			descripcionTrofeosConseguidos[1]="You have completed the game.";
			descripcionTrofeosConseguidos[2]="You have bought at the store at least once.";
			descripcionTrofeosConseguidos[3]="You have saved 10000 currencies.";
			descripcionTrofeosConseguidos[4]="You have completed the game with all stars.";
			descripcionTrofeosConseguidos[5]="You have got all trophies.";
			tituloObjetos=new string[6];
			tituloObjetos[0]="Killer";
			tituloObjetos[1]="Promise";
			tituloObjetos[2]="Cautious";
			tituloObjetos[3]="Wealthy";
			tituloObjetos[4]="Shinobi Expert";
			tituloObjetos[5]="Shinobi Master";
		}else{
			nombreObjetos=new string[6];
			nombreObjetos[0]="Killer";
			nombreObjetos[1]="Promesa";
			nombreObjetos[2]="Precavido";
			nombreObjetos[3]="Shinobi\nMaster";
			nombreObjetos[4]="Shinobi Experto";
			nombreObjetos[5]="Adinerado";
			descripcionObjetos= new string[6];
			descripcionObjetos[0]="Elimina a más de 500 shinobitos.";
			descripcionObjetos[1]="Completa el juego.";
			descripcionObjetos[2]="Compra en la tienda al menos una vez.";
			descripcionObjetos[3]="Acumula 10.000 monedas del Shinobito Army.";
			descripcionObjetos[4]="Termina el juego con todas las estrellas.";
			descripcionObjetos[5]="Obtén todos los trofeos.";
			descripcionTrofeosConseguidos=new string[6];
			descripcionTrofeosConseguidos[0]="Has eliminado a más de 500 shinobitos.";
			descripcionTrofeosConseguidos[1]="Has completado el juego.";
			descripcionTrofeosConseguidos[2]="Has comprado en la tienda al menos una vez.";
			descripcionTrofeosConseguidos[3]="Has acumulado 10.000 monedas del Shinobito Army.";
			descripcionTrofeosConseguidos[4]="Has terminado el juego con todas las estrellas.";
			descripcionTrofeosConseguidos[5]="Has obtenido todos los trofeos.";
			tituloObjetos=new string[6];
			tituloObjetos[0]="Killer";
			tituloObjetos[1]="Promesa";
			tituloObjetos[2]="Precavido";
			tituloObjetos[3]="Adinerado";
			tituloObjetos[4]="Shinobi Experto";
			tituloObjetos[5]="Shinobi Master";
		}
		// PlayerPrefs.GetInt returns 0 for a missing key, so a player with no saved value takes
		// the faded branch below. A value other than 0 or 1 leaves the model opaque and the label
		// untouched.
		if(PlayerPrefs.GetInt("killer")==1){
			precioVentana.GetComponent<TextMesh>().text="Killer";
		}
			if(PlayerPrefs.GetInt("killer")==0){
				// Color is a struct, so the copy is edited and written back. Only alpha drops to
				// 0.4; the tint stays as it was.
				Color mat=ob.renderer.material.color;
				mat.a=0.4f;
				ob.renderer.material.color=mat;
				precioVentana.GetComponent<TextMesh>().text="Killer";
			}
		
		
	}

    void OnGUI()
    {

    }
	void OnMouseDown(){
		// The lock lets a single input open the message. This class never resets it, so later
		// clicks and Fire2 presses are ignored while it stays true.
		if(!SemaforosMandoTrofeo.bloquearTienda){
			Debug.Log("bloquear Tienda ="+SemaforosMandoTrofeo.bloquearTienda);
			audio.PlayOneShot(clickamos);
			SemaforosMandoTrofeo.bloquearTienda=true;
			Debug.Log("bloquear Tienda ="+SemaforosMandoTrofeo.bloquearTienda);
			// Both flags are raised together with the lock on every accepted input, whichever
			// trophy is shown.
			SemaforosMandoTrofeo.canceloCompra=true;
			SemaforosMandoTrofeo.comprarOk=true;
			    // The earned key decides which table supplies the text: 1 gives the earned
			    // sentence and 0 gives the requirement. The text travels through the
			    // descripcionTrofeo key and is written before mensajeCompra is activated.
			    if (posicionActual == 0 && PlayerPrefs.GetInt("killer") == 1)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
					mensajeCompra.SetActive(true);				    
                }

			

			    if (posicionActual == 0 && PlayerPrefs.GetInt("killer") == 0)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);
				
			    }

			    // Index 3 pairs with the adinerado key, and the description tables hold the money
			    // trophy's text at that index.
			    if (posicionActual == 3 && PlayerPrefs.GetInt("adinerado") == 1)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
					mensajeCompra.SetActive(true);
					
                }

			

			    if (posicionActual == 3 && PlayerPrefs.GetInt("adinerado") == 0)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);
				
			    }

		}

	}

    // Update is called once per frame
    void Update()
    {
        // Fire2 repeats the OnMouseDown handling under the same lock, so a mouse click and the
        // button cannot both open the message.
        if (!SemaforosMandoTrofeo.bloquearTienda && Input.GetButtonDown("Fire2"))
        {
			Debug.Log("bloquear Tienda ="+SemaforosMandoTrofeo.bloquearTienda);
			audio.PlayOneShot(clickamos);
			SemaforosMandoTrofeo.bloquearTienda=true;
			Debug.Log("bloquear Tienda ="+SemaforosMandoTrofeo.bloquearTienda);
			SemaforosMandoTrofeo.canceloCompra=true;
			SemaforosMandoTrofeo.comprarOk=true;
				 if (posicionActual == 0 && PlayerPrefs.GetInt("killer") == 1)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
					mensajeCompra.SetActive(true);
				   
                }

		

			    if (posicionActual == 0 && PlayerPrefs.GetInt("killer") == 0)
                {
						PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
						mensajeCompra.SetActive(true);					   
				    
			    }

			    if (posicionActual == 3 && PlayerPrefs.GetInt("adinerado") == 1)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
					mensajeCompra.SetActive(true);
				  
                }

		

			    if (posicionActual == 3 && PlayerPrefs.GetInt("adinerado") == 0)
                {
					
					PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);
					
			    }
			}
        

        // This is logged on every frame, even when nothing changes.
        Debug.Log("bloquear Tienda =" + SemaforosMandoTrofeo.bloquearTienda);
        // Runs once per change of posicion. posicionActual is updated first, so the next frame
        // sees the two values equal and does nothing.
        if (posicionActual != posicion)
        {
            posicionActual = posicion;
            // The old clone is removed before the bounds check, so an index at or past
            // objetos.Length leaves nothing on display.
            Destroy(ob);

            if (posicionActual < objetos.Length)
            {
                if (ob != objetos[posicionActual])
                {
                   

                    Vector3 posicionObjeto = new Vector3(transform.position.x, transform.position.y + 0.7f, transform.position.z);
                    ob = Instantiate(objetos[posicionActual], posicionObjeto, Quaternion.identity) as GameObject;

                    // Label and fade are reapplied because the new clone starts with the prefab's
                    // own colour.
                    if (posicionActual == 0 && PlayerPrefs.GetInt("killer") == 1)
                    {
                        
						precioVentana.GetComponent<TextMesh>().text="Killer";

                    }

                    if (posicionActual == 0 && PlayerPrefs.GetInt("killer") == 0)
                    {
					
                        
                            precioVentana.GetComponent<TextMesh>().text = "Killer";
						
						Color mat=ob.renderer.material.color;
						mat.a=0.4f;
						ob.renderer.material.color=mat;

                    }
					
					 // Unlike index 0, this label depends on language: Wealthy in English,
					 // Adinerado in Spanish.
					 if (posicionActual == 3 && PlayerPrefs.GetInt("adinerado") == 1)
                    {
                        
						
						if(Idiomas.idioma!="Spanish"){
                        	precioVentana.GetComponent<TextMesh>().text="Wealthy";
						}else{
							precioVentana.GetComponent<TextMesh>().text="Adinerado";						
						}

                    }

                    if (posicionActual == 3 && PlayerPrefs.GetInt("adinerado") == 0)
                    {
					
						Color mat=ob.renderer.material.color;
						mat.a=0.4f;
						ob.renderer.material.color=mat;
						if(Idiomas.idioma!="Spanish"){
                        	precioVentana.GetComponent<TextMesh>().text="Wealthy";
						}else{
							precioVentana.GetComponent<TextMesh>().text="Adinerado";						
						}

                    }

                    Debug.Log("Posicion "+posicionActual);
                }


            }
        }

	}
}
