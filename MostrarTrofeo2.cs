/*
 * Displays a second trophy slot that works like MostrarTrofeo but starts at index 1 and uses its
 * own static posicion, so the two slots move independently. Start spawns the prefab 0.7 units
 * above this object, builds the same four six-entry localized tables, and fades the model when
 * jovenPromesa is not earned. Update respawns the model when posicion changes, and handles the
 * Fire3 button; OnMouseDown handles clicks. Both are gated by SemaforosMandoTrofeo.bloquearTienda
 * and write the chosen description to the descripcionTrofeo PlayerPrefs key before opening
 * mensajeCompra. Only indices 1 and 4 are handled, against the jovenPromesa and shinobiExperto
 * keys.
 */
using UnityEngine;

public class MostrarTrofeo2 : MonoBehaviour {
    /// <summary>
    /// Index for this slot only. It is a separate static from MostrarTrofeo.posicion, and every
    /// MostrarTrofeo2 instance shares it.
    /// </summary>
    public static int posicion;
    public GameObject[] objetos;
    public static string[] tituloObjetos;
    public static string[] nombreObjetos;
    public static string[] descripcionObjetos;
    public static string[] descripcionTrofeosConseguidos;
    /// <summary>
    /// Set in Start to objetos.Length, so it reflects whichever instance ran Start last.
    /// </summary>
    public static int longitudObjetos;
    /// <summary>
    /// Starting at 1 makes this slot show the second prefab. objetos therefore needs at least two
    /// entries, or Start fails on its first index.
    /// </summary>
    int posicionActual=1;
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
		// Publishing the start index first keeps Update from respawning on its first frame, since
		// posicion and posicionActual already match.
		posicion=posicionActual;
		longitudObjetos=objetos.Length;
		if(ob!=objetos[posicionActual]){
			// The spawn point is 0.7 units above this object; for example, a transform at y 0 puts
			// the trophy at y 0.7.
			Vector3 posicionObjeto=new Vector3(transform.position.x, transform.position.y+0.7f,transform.position.z);
			ob=Instantiate(objetos[posicionActual],posicionObjeto, Quaternion.identity ) as GameObject;
		}
		
		// Any non-Spanish setting uses English. The tables are rebuilt here, overwriting whatever
		// MostrarTrofeo stored in its own statics is not affected, since these are separate
		// fields.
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
		
		
		
		// PlayerPrefs.GetInt returns 0 for an absent key, so an unsaved trophy counts as not
		// earned. Any other value skips both branches, leaving the model opaque and the label
		// unchanged.
		if(PlayerPrefs.GetInt("jovenPromesa")==1){
					if(Idiomas.idioma!="Spanish"){ 
			precioVentana.GetComponent<TextMesh>().text="Promise";
					}else{
						precioVentana.GetComponent<TextMesh>().text="Promesa";
					}
			
		}
			if(PlayerPrefs.GetInt("jovenPromesa")==0){
				// Color is a struct: the copy gets alpha 0.4 and is assigned back, keeping its
				// RGB.
				Color mat=ob.renderer.material.color;
				mat.a=0.4f;
				ob.renderer.material.color=mat;
					if(Idiomas.idioma!="Spanish"){
				precioVentana.GetComponent<TextMesh>().text="Promise";
					}else{
						precioVentana.GetComponent<TextMesh>().text="Promesa";					}
				
			}
		
		
	}

    void OnGUI()
    {

    }
	void OnMouseDown(){
		// Acts only while the shared lock is clear. The lock is set at once, so a second click is
		// ignored; this class never clears it.
		if(!SemaforosMandoTrofeo.bloquearTienda){
			audio.PlayOneShot(clickamos);
			SemaforosMandoTrofeo.bloquearTienda=true;
			SemaforosMandoTrofeo.canceloCompra=true;
			SemaforosMandoTrofeo.comprarOk=true;
			    // The earned flag chooses the text: 0 gives the requirement and 1 gives the earned
			    // sentence, at the same index in either table.
			    if (posicionActual == 1 && PlayerPrefs.GetInt("jovenPromesa") == 0)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);

                }


			    if (posicionActual == 1 && PlayerPrefs.GetInt("jovenPromesa") == 1)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
					mensajeCompra.SetActive(true);
					
                }


			    // Index 4 pairs with the shinobiExperto key, and the tables hold the all-stars
			    // text at that index.
			    if (posicionActual == 4 && PlayerPrefs.GetInt("shinobiExperto") == 0)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);

                }


			    if (posicionActual == 4 && PlayerPrefs.GetInt("shinobiExperto") == 1)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
					mensajeCompra.SetActive(true);
					
                }

				
				
				
			}
		
		

			
		}
	// Update is called once per frame
	void Update () {
	    // The same handling as OnMouseDown, triggered by Fire3 instead of a click. It is kept
	    // behind the same lock, so only the first input opens the message.
	    if(!SemaforosMandoTrofeo.bloquearTienda){
			if(Input.GetButtonDown("Fire3")){
				audio.PlayOneShot(clickamos);
				SemaforosMandoTrofeo.bloquearTienda=true;
				SemaforosMandoTrofeo.canceloCompra=true;
				SemaforosMandoTrofeo.comprarOk=true;
					if (posicionActual == 1 && PlayerPrefs.GetInt("jovenPromesa") == 0)
					{
						PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
						mensajeCompra.SetActive(true);

					}


			    if (posicionActual == 1 && PlayerPrefs.GetInt("jovenPromesa") == 1)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
					mensajeCompra.SetActive(true);
					
                }


			    if (posicionActual == 4 && PlayerPrefs.GetInt("shinobiExperto") == 0)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);

                }


			    if (posicionActual == 4 && PlayerPrefs.GetInt("shinobiExperto") == 1)
                {
					PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
					mensajeCompra.SetActive(true);
					
                }
				
				
				
			}
					
		}
	
	    // Runs once per change of posicion. posicionActual is synced first so the following frames
	    // skip this block.
	    if(posicionActual!=posicion){
			posicionActual=posicion;
			// The old model is destroyed before the range check, so an index at or beyond
			// objetos.Length clears the slot and spawns nothing.
			Destroy(ob);
			
			
			if(posicionActual<objetos.Length){
				if(ob!=objetos[posicionActual]){
				
				
				Vector3 posicionObjeto=new Vector3(transform.position.x, transform.position.y+0.7f,transform.position.z);
				ob=Instantiate(objetos[posicionActual],posicionObjeto, Quaternion.identity ) as GameObject;
				
				Debug.Log("Posicion "+posicionActual);
				
					// The fade and label are reapplied for the fresh clone, which starts with the
					// prefab's colour.
					if(posicionActual==1 && PlayerPrefs.GetInt("jovenPromesa")==1){
						if(Idiomas.idioma!="Spanish"){
							precioVentana.GetComponent<TextMesh>().text="Promise";
						}else{
							precioVentana.GetComponent<TextMesh>().text="Promesa";
						}
					
					}
				
					if(posicionActual==1 && PlayerPrefs.GetInt("jovenPromesa")==0){
						Color mat=ob.renderer.material.color;
						mat.a=0.4f;
						ob.renderer.material.color=mat;
						if(Idiomas.idioma!="Spanish"){
							precioVentana.GetComponent<TextMesh>().text="Promise";
						}else{
							precioVentana.GetComponent<TextMesh>().text="Promesa";
						}
				
					}
				
					// Index 4 uses a two-line label, with the word order swapped between English
					// and Spanish.
					if(posicionActual==4 && PlayerPrefs.GetInt("shinobiExperto")==1){
						if(Idiomas.idioma!="Spanish"){
							precioVentana.GetComponent<TextMesh>().text="Expert\nShinobi";
						}else{
							precioVentana.GetComponent<TextMesh>().text="Shinobi\nExperto";
						}
					
					}
				
					if(posicionActual==4 && PlayerPrefs.GetInt("shinobiExperto")==0){
						Color mat=ob.renderer.material.color;
						mat.a=0.4f;
						ob.renderer.material.color=mat;
						if(Idiomas.idioma!="Spanish"){
							precioVentana.GetComponent<TextMesh>().text="Expert\nShinobi";
						}else{
							precioVentana.GetComponent<TextMesh>().text="Shinobi\nExperto";
						}
				
					}
				}
				
				
			
				
			}
		}
	}
}
