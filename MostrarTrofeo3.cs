/*
 * Shows one trophy model above this object and opens its description window. Start records
 * posicionActual (2) in the shared static posicion, spawns that prefab, fills the static localized
 * text tables, labels precioVentana, and fades the model if the trophy is not yet earned. A click
 * or the Jump button, while SemaforosMandoTrofeo.bloquearTienda is clear, locks input and, for
 * positions 2 and 5, stores the goal text or the earned text in PlayerPrefs before showing
 * mensajeCompra. Update watches posicion so that other scripts can switch the trophy on display.
 */
using UnityEngine;

public class MostrarTrofeo3 : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance; other code writes it to choose a trophy,
    /// and Update compares it with posicionActual to notice the change.
    /// </summary>
    public static int posicion;
	public GameObject[] objetos; 
	/// <summary>
	/// These static tables are rebuilt in Start with six entries each, indexes 0 to 5, and are read
	/// with posicionActual as the index.
	/// </summary>
	public static string[] tituloObjetos;
	public static string[] nombreObjetos;
	public static string[] descripcionObjetos;
	public static string[] descripcionTrofeosConseguidos;
	public static int longitudObjetos;
	/// <summary>
	/// The spawned trophy model currently on screen; it is destroyed and replaced whenever the
	/// position changes.
	/// </summary>
	private GameObject ob;
	public GameObject mensajeCompra;
	public GameObject precioVentana;
	public GameObject mensajeError;
	public GameObject numContadorMonedas;
	public AudioClip clickamos;
	private int huecosLibresActuales;
	private int monedasActuales;
	/// <summary>
	/// Starts at 2, so the trophy at index 2 is the first one shown.
	/// </summary>
	private int posicionActual=2;

	
    void Start()
    {
		posicion=posicionActual;
		longitudObjetos=objetos.Length;
	
		// ob has not been assigned yet, so the model is spawned unless that array slot is also
		// empty.
		if(ob!=objetos[posicionActual])
		{	
			// This local hides the static posicion inside the block; it places the model 0.7 units
			// above this object.
			Vector3 posicion=new Vector3(transform.position.x,transform.position.y+0.7f,transform.position.z);
			ob=Instantiate(objetos[posicionActual],posicion,Quaternion.identity)as GameObject;
		}

		// Any language value other than exactly "Spanish" gets the English tables.
		if(Idiomas.idioma!="Spanish"){
			nombreObjetos=new string[6];
			nombreObjetos[0]="Killer";
			nombreObjetos[1]="Promise";
			nombreObjetos[2]="Cautious";
			nombreObjetos[3]="Shinobi\nMaster";
			nombreObjetos[4]="Shinobi Expert";
			nombreObjetos[5]="Wealthy";

			descripcionObjetos=new string[6];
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

		}
		
		else{
			nombreObjetos=new string[6];
			nombreObjetos[0]="Killer";
			nombreObjetos[1]="Promesa";
			nombreObjetos[2]="Precavido";
			nombreObjetos[3]="Shinobi\nMaster";
			nombreObjetos[4]="Shinobi Experto";
			nombreObjetos[5]="Adinerado";
			
			descripcionObjetos=new string[6];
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
		
		// GetInt returns 0 for a missing key, so a trophy that was never recorded counts as not
		// earned.
		if(PlayerPrefs.GetInt("precavido")==1){
			if(Idiomas.idioma!="Spanish"){
				precioVentana.GetComponent<TextMesh>().text="Cautious";
			}else{
				precioVentana.GetComponent<TextMesh>().text="Precavido";
			}
		}
		
		// Both branches set the same label, so the earned state changes only the model's
		// transparency: alpha 0.4 when not earned.
		if(PlayerPrefs.GetInt("precavido")==0)
		{	
			Color objetoTransparente=ob.renderer.material.color;
			
			objetoTransparente.a=0.4f;
			
			ob.renderer.material.color=objetoTransparente;


			if(Idiomas.idioma!="Spanish"){
				precioVentana.GetComponent<TextMesh>().text="Cautious";
			}else{
				precioVentana.GetComponent<TextMesh>().text="Precavido";
			}
			
		}
		


  
    }

    void OnGUI()
    {
        
    }
	
	/// <summary>
	/// Needs a collider on this object to receive clicks.
	/// </summary>
	void OnMouseDown()
	{
		if(!SemaforosMandoTrofeo.bloquearTienda)
		{
			audio.PlayOneShot(clickamos);
			
			// Setting the lock first stops further clicks and the Jump handler in Update from
			// reopening the window until other code clears it.
			SemaforosMandoTrofeo.bloquearTienda=true;
			
			SemaforosMandoTrofeo.canceloCompra=true;
			SemaforosMandoTrofeo.comprarOk=true;


			// Only positions 2 and 5 have a message; the PlayerPrefs flag picks the goal text (not
			// earned) or the earned text.
			if(posicionActual==2 && PlayerPrefs.GetInt("precavido")==0)
			{

				// The text goes into PlayerPrefs under "descripcionTrofeo" before the window is
				// activated, so it is already stored when the window appears.
				PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
				//mensaje compra
				mensajeCompra.SetActive(true);
			}
			
			if(posicionActual==2 && PlayerPrefs.GetInt("precavido")==1)
			{

				PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
				//mensaje compra
				mensajeCompra.SetActive(true);
			}
			
			
			if(posicionActual==5 && PlayerPrefs.GetInt("shinobiMaster")==0)
			{

				PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);

				//mensaje compra
				mensajeCompra.SetActive(true);

			}
			
			if(posicionActual==5 && PlayerPrefs.GetInt("shinobiMaster")==1)
			{
				
				
				PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);

				//mensaje compra
				mensajeCompra.SetActive(true);
			}
		}
			
		
	}
	
	//Comprueba que objeto esta visible para asignar la función que le corresponde. 
	void Update()
	{

		if(!SemaforosMandoTrofeo.bloquearTienda)
		{

			// Same steps as OnMouseDown, triggered by the Jump button; keep the two in step when
			// changing either.
			if (Input.GetButtonDown("Jump")){
				
				audio.PlayOneShot(clickamos);
				
				SemaforosMandoTrofeo.bloquearTienda=true;
				
				SemaforosMandoTrofeo.canceloCompra=true;
				SemaforosMandoTrofeo.comprarOk=true;
				

				if(posicionActual==2 && PlayerPrefs.GetInt("precavido")==0)
				{
					
					PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
					//mensaje compra
					mensajeCompra.SetActive(true);
				}
				
				if(posicionActual==2 && PlayerPrefs.GetInt("precavido")==1)
				{
					
					PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
					//mensaje compra
					mensajeCompra.SetActive(true);
				}



				
				if(posicionActual==5 && PlayerPrefs.GetInt("shinobiMaster")==0)
				{
					
					PlayerPrefs.SetString("descripcionTrofeo",descripcionObjetos[posicionActual]);
					
					//mensaje compra
					mensajeCompra.SetActive(true);
					
				}
				
				if(posicionActual==5 && PlayerPrefs.GetInt("shinobiMaster")==1)
				{
					
					
					PlayerPrefs.SetString("descripcionTrofeo",descripcionTrofeosConseguidos[posicionActual]);
					
					//mensaje compra
					mensajeCompra.SetActive(true);
				}
			}
		
		}

		// Another script changed the shared posicion. Example: with index 2 shown, setting
		// posicion to 5 destroys that model and spawns objetos[5].
		if(posicionActual!=posicion)
		{

			posicionActual=posicion;
			
			
			// The old model is destroyed before the range check, so an index at or past
			// objetos.Length leaves nothing on screen.
			Destroy(ob);
			
			if(posicionActual<objetos.Length && ob!=objetos[posicionActual])
			{	
				Vector3 posicion=new Vector3(transform.position.x,transform.position.y+0.7f,transform.position.z);
				ob=Instantiate(objetos[posicionActual],posicion,Quaternion.identity)as GameObject;
				
				
				// Positions other than 2 and 5 leave precioVentana showing its previous text.
				if(posicionActual==2 && PlayerPrefs.GetInt("precavido")==1){
					if(Idiomas.idioma!="Spanish"){
						precioVentana.GetComponent<TextMesh>().text="Cautious";
					}else{
						precioVentana.GetComponent<TextMesh>().text="Precavido";
					}
				}
				
				if(posicionActual==2 && PlayerPrefs.GetInt("precavido")==0)
				{	
					Color objetoTransparente=ob.renderer.material.color;
					
					objetoTransparente.a=0.4f;
					
					ob.renderer.material.color=objetoTransparente;

					if(Idiomas.idioma!="Spanish"){
						precioVentana.GetComponent<TextMesh>().text="Cautious";
					}else{
						precioVentana.GetComponent<TextMesh>().text="Precavido";
					}
					
				}
				
				
				// Position 5 uses the same label in both languages; when not earned, the model is
				// faded to alpha 0.4 as for position 2.
				if(posicionActual==5 && PlayerPrefs.GetInt("shinobiMaster")==1)
				{
					
					
					precioVentana.GetComponent<TextMesh>().text="Shinobi\nMaster";
				}
				
				if(posicionActual==5 && PlayerPrefs.GetInt("shinobiMaster")==0)
				{	
					Color objetoTransparente=ob.renderer.material.color;
					
					objetoTransparente.a=0.4f;
					
					ob.renderer.material.color=objetoTransparente;
					precioVentana.GetComponent<TextMesh>().text="Shinobi\nMaster";
					
				}
			}


			
		}
	}
}
