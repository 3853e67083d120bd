/*
 * Runs a shop shelf that shows one item at a time, prices it, checks whether the player may buy
 * it, and then opens a confirm window, an error message or a real-money coin purchase. Start fills
 * parallel name, description and price arrays that share one index, and spawns the model for the
 * current index. The public static posicion holds the selection; Update compares it every frame
 * with posicionActual and swaps the model and price when it differs. Both purchase inputs are
 * gated by SemaforosMando.bloquearTienda and branch on the string from permitirComprarObjeto.
 * Samsung IAP callbacks, subscribed only while enabled, write status text to m_Log.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
using Soomla;

public class MostrarObjeto2 : MonoBehaviour {

	/// <summary>
	/// Prefabs, one per shelf slot, indexed like nombreObjetos, descripcionObjetos and
	/// precioObjetos; Update only spawns when posicion is below objetos.Length.
	/// </summary>
	public GameObject[] objetos;
	/// <summary>
	/// Coin price per slot; -1 marks the real-money coin packs at indices 27 to 29, which Update
	/// shows with a fixed price text instead of the number.
	/// </summary>
	public static int[] precioObjetos;
	public static string[] nombreObjetos;
	public static string[] descripcionObjetos;
	/// <summary>
	/// Set from objetos.Length in Start and exposed as static so other code can read the shelf
	/// size.
	/// </summary>
	public static int longitudObjetos;
	/// <summary>
	/// Shared selected index; setting it is how the selection changes, because Update reacts
	/// whenever it differs from posicionActual. Start overwrites the initial 0 with posicionActual.
	/// </summary>
	public static int posicion = 0;
	/// <summary>
	/// Index currently on display; starting at 1 means the first item shown is "Escudo5M" at 500
	/// coins.
	/// </summary>
	private int posicionActual = 1;
	/// <summary>
	/// Cached free-slot count; a mismatch with PlayerPrefs "huecos" makes Update recolour the price
	/// and re-fade the model.
	/// </summary>
	private int huecosLibresActuales;
	/// <summary>
	/// Cached coin balance from PlayerPrefs "monedas", compared against the price to colour the
	/// price text.
	/// </summary>
	private int monedasActuales;
	/// <summary>
	/// Instance of the model now on display; destroyed and replaced whenever the selection changes.
	/// </summary>
	private GameObject ob;
	public GameObject mensajeCompra;
	public GameObject precioVentana;
	public GameObject mensajeError;
	public GameObject numContadorMonedas;
	public AudioClip clickamos;
	
	/// <summary>
	/// Last status text written by the IAP handlers; static, so every shelf instance shares it, and
	/// the coin-pack branches copy it into PlayerPrefs "mensajecompra".
	/// </summary>
	public static string m_Log;
    private string m_note;
	
	/// <summary>
	/// Subscribes the six IAP handlers; OnDisable removes the same six, so a disabled or destroyed
	/// shelf stops receiving callbacks.
	/// </summary>
	void OnEnable() {
        IAPSamsungManager.retrieveItemInfoSuccessEvent += retrieveItemInfoSuccessEvent;
        IAPSamsungManager.retrieveItemInfoFailureEvent += retrieveItemInfoFailureEvent;
        IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent += retrievePurchasedItemInfoSuccessEvent;
        IAPSamsungManager.retrievePurchasedItemInfoFailureEvent += retrievePurchasedItemInfoFailureEvent;
        IAPSamsungManager.purchasedItemSuccessEvent += purchasedItemSuccessEvent;
        IAPSamsungManager.purchasedItemFailureEvent += purchasedItemFailureEvent;
    }
    
    void OnDisable() {
        IAPSamsungManager.retrieveItemInfoSuccessEvent -= retrieveItemInfoSuccessEvent;
        IAPSamsungManager.retrieveItemInfoFailureEvent -= retrieveItemInfoFailureEvent;
        IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent -= retrievePurchasedItemInfoSuccessEvent;
        IAPSamsungManager.retrievePurchasedItemInfoFailureEvent -= retrievePurchasedItemInfoFailureEvent;
        IAPSamsungManager.purchasedItemSuccessEvent -= purchasedItemSuccessEvent;
        IAPSamsungManager.purchasedItemFailureEvent -= purchasedItemFailureEvent;
    }
	
	// Use this for initialization
	void Start () {
		
		// Syncs the shared index to the local one so Update does not see a change on its first
		// frame and respawn the model.
		posicion = posicionActual;

		longitudObjetos = objetos.Length;

		// ob is still unset here, so the model for posicionActual is spawned 0.7 units above this
		// object.
		if(ob != objetos[posicionActual]){
			Vector3 asw = new Vector3(this.transform.position.x, this.transform.position.y + 0.7f, this.transform.position.z);
			ob = Instantiate(objetos[posicionActual], asw, Quaternion.identity) as GameObject;
		}

		// A baseline of 3 free slots; if PlayerPrefs "huecos" holds another value, the first
		// Update takes the refresh branch.
		huecosLibresActuales = 3;
		monedasActuales = PlayerPrefs.GetInt("monedas");

		// Resets the purchase-message key before any coin-pack purchase writes to it.
		PlayerPrefs.SetString("mensajecompra", "nadadedada");

		// These strings are the exact keys matched by the switch in permitirComprarObjeto; a name
		// without a matching case ends in "Error: objeto no encontrado".
		nombreObjetos = new string[30];
        nombreObjetos[0] = "3Escudos";
        nombreObjetos[1] = "Escudo5M";
        nombreObjetos[2] = "Invisible5M";
        nombreObjetos[3] = "Arsenal";
        nombreObjetos[4] = "Resucitar";
        nombreObjetos[5] = "NIVEL A0L1";
        nombreObjetos[6] = "NIVEL A0L2";
        nombreObjetos[7] = "NIVEL A1L1";
        nombreObjetos[8] = "NIVEL A1L2";
        nombreObjetos[9] = "NIVEL A1L3";
        nombreObjetos[10] = "NIVEL A1L4";
        nombreObjetos[11] = "NIVEL A1L5";
        nombreObjetos[12] = "NIVEL A1L6";
        nombreObjetos[13] = "NIVEL A1L7";
        nombreObjetos[14] = "NIVEL A1L8";
        nombreObjetos[15] = "NIVEL A1L9";
        nombreObjetos[16] = "NIVEL A2L1";
        nombreObjetos[17] = "NIVEL A2L2";
        nombreObjetos[18] = "NIVEL A2L3";
        nombreObjetos[19] = "NIVEL A2L4";
        nombreObjetos[20] = "NIVEL A2L5";
        nombreObjetos[21] = "NIVEL A3L1";
        nombreObjetos[22] = "NIVEL A3L2";
        nombreObjetos[23] = "NIVEL A3L3";
        nombreObjetos[24] = "NIVEL A3L4";
		nombreObjetos[25] = "NIVEL A3L5";
		nombreObjetos[26] = "NIVEL A3L6";
        nombreObjetos[27] = "1000M";
        nombreObjetos[28] = "5000M";
        nombreObjetos[29] = "10000M";

        // Descriptions are picked once, here in Start; any language other than "Spanish" gets
        // English, and a later language change takes effect only when Start runs again.
        if(Idiomas.idioma != "Spanish"){
        	descripcionObjetos = new string[30];
	        descripcionObjetos[0] = "Shields of protection";
	        descripcionObjetos[1] = "Shield 5 minutes.";
	        descripcionObjetos[2] = "invisibility 5 minutes.";
	        descripcionObjetos[3] = "1 shuriken, 1 say and 1 exploding scroll. You need three free holes";
	        descripcionObjetos[4] = "Revive";
	        descripcionObjetos[5] = "Get 3 stars of LEVEL 1 of Tsukiyaki Village";
	        descripcionObjetos[6] = "Get 3 stars of LEVEL 2 of Tsukiyaki Village";
	        descripcionObjetos[7] = "Get 3 stars of LEVEL 1 of Buda´s Labyrinth";
	        descripcionObjetos[8] = "Get 3 stars of LEVEL 2 of Buda´s Labyrinth";
	        descripcionObjetos[9] = "Get 3 stars of LEVEL 3 of Buda´s Labyrinth";
	        descripcionObjetos[10] = "Get 3 stars of LEVEL 4 of Buda´s Labyrinth";
	        descripcionObjetos[11] = "Get 3 stars of LEVEL 5 of Buda´s Labyrinth";
	        descripcionObjetos[12] = "Get 3 stars of LEVEL 6 of Buda´s Labyrinth";
	        descripcionObjetos[13] = "Get 3 stars of LEVEL 7 of Buda´s Labyrinth";
	        descripcionObjetos[14] = "Get 3 stars of LEVEL 8 of Buda´s Labyrinth";
	        descripcionObjetos[15] = "Get 3 stars of LEVEL 9 of Buda´s Labyrinth";
	        descripcionObjetos[16] = "Get 3 stars of LEVEL 1 of Mystic Abyss";
	        descripcionObjetos[17] = "Get 3 stars of LEVEL 2 of Mystic Abyss";
	        descripcionObjetos[18] = "Get 3 stars of LEVEL 3 of Mystic Abyss";
	        descripcionObjetos[19] = "Get 3 stars of LEVEL 4 of Mystic Abyss";
	        descripcionObjetos[20] = "Get 3 stars of LEVEL 5 ofMystic Abyss";
	        descripcionObjetos[21] = "Get 3 stars of LEVEL 1 of Over Clouds";
	        descripcionObjetos[22] = "Get 3 stars of Over Clouds Boss";
	        descripcionObjetos[23] = "Get 3 stars of LEVEL 2 of Sensei´s Castle";
	        descripcionObjetos[24] = "Get 3 stars of Sensei´s Castle Boss";
	        descripcionObjetos[25] = "Get 3 stars of LEVEL 3 ofSensei´s Castle";
	        descripcionObjetos[26] = "Get 3 stars in the final battle against Bad Guy Sensei";
	        descripcionObjetos[27] = "1000M";
	        descripcionObjetos[28] = "5000M";
	        descripcionObjetos[29] = "10000M";
        }else{
        	descripcionObjetos = new string[30];
	        descripcionObjetos[0] = "3 Escudos de protección";
	        descripcionObjetos[1] = "Escudo de 5 minutos de duración.";
	        descripcionObjetos[2] = "Invisibilidad de 5 minutos de duración.";
	        descripcionObjetos[3] = "Contiene 1 shuriken, 1 say y 1 pergamino de fuego. Necesita 3 huecos libres.";
	        descripcionObjetos[4] = "Pergamino de resurreccion";
	        descripcionObjetos[5] = "Consigue las 3 estrellas del NIVEL 1 del Tsukiyaki Village";
	        descripcionObjetos[6] = "Consigue las 3 estrellas del NIVEL 2 del Tsukiyaki Village";
	        descripcionObjetos[7] = "Consigue las 3 estrellas del NIVEL 1 del Buda´s Labyrinth";
	        descripcionObjetos[8] = "Consigue las 3 estrellas del NIVEL 2 del Buda´s Labyrinth";
	        descripcionObjetos[9] = "Consigue las 3 estrellas del NIVEL 3 del Buda´s Labyrinth";
	        descripcionObjetos[10] = "Consigue las 3 estrellas del NIVEL 4 del Buda´s Labyrinth";
	        descripcionObjetos[11] = "Consigue las 3 estrellas del NIVEL 5 del Buda´s Labyrinth";
	        descripcionObjetos[12] = "Consigue las 3 estrellas del NIVEL 6 del Buda´s Labyrinth";
	        descripcionObjetos[13] = "Consigue las 3 estrellas del NIVEL 7 del Buda´s Labyrinth";
	        descripcionObjetos[14] = "Consigue las 3 estrellas del NIVEL 8 del Buda´s Labyrinth";
	        descripcionObjetos[15] = "Consigue las 3 estrellas del NIVEL 9 del Buda´s Labyrinth";
	        descripcionObjetos[16] = "Consigue las 3 estrellas del NIVEL 1 de Mystic Abyss";
	        descripcionObjetos[17] = "Consigue las 3 estrellas del NIVEL 2 de Mystic Abyss";
	        descripcionObjetos[18] = "Consigue las 3 estrellas del NIVEL 3 de Mystic Abyss";
	        descripcionObjetos[19] = "Consigue las 3 estrellas del NIVEL 4 de Mystic Abyss";
	        descripcionObjetos[20] = "Consigue las 3 estrellas del NIVEL 5 de Mystic Abyss";
	        descripcionObjetos[21] = "Consigue las 3 estrellas del NIVEL 1 de Over Clouds";
	        descripcionObjetos[22] = "Consigue las 3 estrellas de Over Clouds Boss";
	        descripcionObjetos[23] = "Consigue las 3 estrellas del NIVEL 2 de Sensei´s Castle";
	        descripcionObjetos[24] = "Consigue las 3 estrellas de Sensei´s Castle Boss";
	        descripcionObjetos[25] = "Consigue las 3 estrellas del NIVEL 3 de Sensei´s Castle";
	        descripcionObjetos[26] = "Consigue las 3 estrellas de la Batalla final contra Bad Guy Sensei";
	        descripcionObjetos[27] = "1000M";
	        descripcionObjetos[28] = "5000M";
	        descripcionObjetos[29] = "10000M";
        }

		// preciosObjetos

                                  //0    1    2     3     4    5    6    7
        precioObjetos = new int[30]{300, 500, 500, 100, 1000, 10000, 10000, 10000, 
        							//8    9   10     11     12   13    14   15     16    17   
        							10000,10000,10000,10000,10000,10000,10000,10000,10000,10000, 
        							//18    19     20
        							10000,10000,10000,
        							//21    22    23      24    25     26
        							10000,10000,10000,10000,10000,10000,
        							//27 28 29
        							-1,-1,-1};

		// A zeroed blue channel marks an unaffordable price and a blue of 1 an affordable one;
		// with 400 coins and the item at index 1 priced 500, blue becomes 0.
		if(monedasActuales < precioObjetos[posicionActual]){
			Color cs = precioVentana.renderer.material.color;
			cs.b = 0;
			precioVentana.renderer.material.color = cs;
		}else{
			Color cs = precioVentana.renderer.material.color;
			cs.b = 1;
			precioVentana.renderer.material.color = cs;
		}

		precioVentana.GetComponent<TextMesh>().text = precioObjetos[posicionActual].ToString();



		// A locked item is drawn at alpha 0.4; here any result other than "ok" fades it.
		string resultado = permitirComprarObjeto(nombreObjetos[posicionActual]);
		if(ob != null && !resultado.Equals("ok")){
			Color cs = ob.renderer.material.color;
			cs.a = 0.4f;
			ob.renderer.material.color = cs;
		}
	}

	void OnGUI(){
	}

	// Update is called once per frame
	void Update () {
		// Fire3 is the controller purchase button; bloquearTienda stays true after this handler
		// runs, so it blocks further presses until other code clears it.
		if (Input.GetButtonDown("Fire3")  && !SemaforosMando.bloquearTienda) {
            GetComponent<AudioSource>().PlayOneShot(clickamos);

			// Raises the shop flags before the check, so they are set on every branch below,
			// including the error ones.
			SemaforosMando.bloquearTienda = true;
			SemaforosMando.canceloCompra = true;
			SemaforosMando.comprarOk = true;
			string resultado = permitirComprarObjeto(nombreObjetos[posicionActual]);
			if(resultado.Equals("ok")){
				// Coins are re-read at press time because they may have changed since the last
				// refresh.
				monedasActuales = PlayerPrefs.GetInt("monedas");
				if(monedasActuales >= precioObjetos[posicionActual]){
					// The chosen item's name, price and description go into PlayerPrefs before
					// mensajeCompra is activated, so they are in place when that window appears.
					PlayerPrefs.SetString("objetoActualCompra", nombreObjetos[posicionActual]);
					PlayerPrefs.SetInt("objetoPrecioActualCompra", precioObjetos[posicionActual]);
					PlayerPrefs.SetString("objetoDescripcionActualCompra", descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);
					
				}else{
					// Not enough coins: shows the error object and stores a localized message
					// under "errorActualCompra".
					mensajeError.SetActive(true);
					SemaforosMando.errorOk = true;
					if(Idiomas.idioma != "Spanish"){
			        	PlayerPrefs.SetString("errorActualCompra", "Not enough currencies");
			        }else{
			        	PlayerPrefs.SetString("errorActualCompra", "Monedas insuficientes");
			        }
				}
			}else if(resultado.Equals("tienda1")){
				// Coin pack 1 goes through Soomla's StoreInventory.BuyItem with its item id. m_Log
				// is read right after the call returns, so it holds whatever status the IAP
				// handlers last wrote. "paquetemonedas" records which pack (1, 2 or 3) was
				// requested.
				SemaforosMando.heIdoATienda = true;
				StoreInventory.BuyItem("shinobi_coins_1000");
				PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas", 1);
			}
			else if(resultado.Equals("tienda2")){
				StoreInventory.BuyItem("shinobi_coins_5000");
				SemaforosMando.heIdoATienda = true;
				PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas", 2);
			}
			else if(resultado.Equals("tienda3")){
				StoreInventory.BuyItem("shinobi_coins_10000");
				SemaforosMando.heIdoATienda = true;
				PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas", 3);
			}
			else{
				// Any other result is already a localized error message, so it is logged and
				// stored as is.
				Debug.Log(resultado);
				SemaforosMando.errorOk = true;
				mensajeError.SetActive(true);
				PlayerPrefs.SetString("errorActualCompra", resultado);
			}
		}

		// Selection changed: adopt the new index and replace the displayed model.
		if(posicionActual != posicion){
			posicionActual = posicion;
			// The old model is destroyed before the bounds check, so an index past the prefab list
			// leaves nothing on display.
			Destroy(ob);

			if(posicionActual < objetos.Length){
				if(ob != objetos[posicionActual]){
					Vector3 zs = new Vector3(this.transform.position.x, this.transform.position.y + 0.7f, this.transform.position.z);
					ob = Instantiate(objetos[posicionActual], zs, Quaternion.identity) as GameObject;

					// A price of -1 is a real-money pack: it shows a fixed price string and the
					// affordable colour, whatever the coin balance.
					if(precioObjetos[posicionActual] == -1){
						precioVentana.GetComponent<TextMesh>().text = "1.25 €";
						Color cs = precioVentana.renderer.material.color;
						cs.b = 1;
						precioVentana.renderer.material.color = cs;
					}else{
						if(monedasActuales < precioObjetos[posicionActual]){
							Color cs = precioVentana.renderer.material.color;
							cs.b = 0;
							precioVentana.renderer.material.color = cs;
						}else{
							Color cs = precioVentana.renderer.material.color;
							cs.b = 1;
							precioVentana.renderer.material.color = cs;
						}
						precioVentana.GetComponent<TextMesh>().text = precioObjetos[posicionActual].ToString();
					}
					// Unlike Start, this fade skips coin packs, so a "tienda" result keeps the
					// model fully opaque.
					string resultado = permitirComprarObjeto(nombreObjetos[posicionActual]);
					if(ob != null && !resultado.Equals("ok") && !resultado.Contains("tienda")){
						Color cs = ob.renderer.material.color;
						cs.a = 0.4f;
						ob.renderer.material.color = cs;
					}
					
				}
			}else{
				// An index with no prefab shows an empty price.
				precioVentana.GetComponent<TextMesh>().text = string.Empty;
			}
		}

		// Refreshes the colour and fade when coins or free slots change elsewhere. For example, if
		// a purchase drops coins from 600 to 100 while a 500-coin item is shown, blue becomes 0.
		if(monedasActuales != PlayerPrefs.GetInt("monedas") || huecosLibresActuales != PlayerPrefs.GetInt("huecos")){
			monedasActuales = PlayerPrefs.GetInt("monedas");
			huecosLibresActuales = PlayerPrefs.GetInt("huecos");
			if(monedasActuales < precioObjetos[posicionActual]){
				Color cs = precioVentana.renderer.material.color;
				cs.b = 0;
				precioVentana.renderer.material.color = cs;
			}else{
				Color cs = precioVentana.renderer.material.color;
				cs.b = 1;
				precioVentana.renderer.material.color = cs;
			}
			string resultado = permitirComprarObjeto(nombreObjetos[posicionActual]);
			if(ob != null && !resultado.Equals("ok") && !resultado.Contains("tienda")){
				Color cs = ob.renderer.material.color;
				cs.a = 0.4f;
				ob.renderer.material.color = cs;
			}
		}
		
	}

	/// <summary>
	/// The mouse-click twin of the Fire3 path. It differs in three ways: it writes the description
	/// before the check, it does not set errorOk on insufficient coins, and it clears
	/// bloquearTienda in the coin-pack branches.
	/// </summary>
	void OnMouseDown(){
		
		if(!SemaforosMando.bloquearTienda){
			GetComponent<AudioSource>().PlayOneShot(clickamos);
			SemaforosMando.bloquearTienda = true;
			SemaforosMando.canceloCompra = true;
			SemaforosMando.comprarOk = true;
			string resultado = permitirComprarObjeto(nombreObjetos[posicionActual]);
			// Written on every click, so the description key is also set for coin packs and
			// refused items.
			PlayerPrefs.SetString("objetoDescripcionActualCompra", descripcionObjetos[posicionActual]);
			if(resultado.Equals("ok")){
				monedasActuales = PlayerPrefs.GetInt("monedas");
				if(monedasActuales >= precioObjetos[posicionActual]){
					PlayerPrefs.SetString("objetoActualCompra", nombreObjetos[posicionActual]);
					PlayerPrefs.SetInt("objetoPrecioActualCompra", precioObjetos[posicionActual]);
					PlayerPrefs.SetString("objetoDescripcionActualCompra", descripcionObjetos[posicionActual]);
					
					mensajeCompra.SetActive(true);
				}else{
					mensajeError.SetActive(true);
					if(Idiomas.idioma != "Spanish"){
			        	PlayerPrefs.SetString("errorActualCompra", "Not enough currencies");
			        }else{
			        	PlayerPrefs.SetString("errorActualCompra", "Monedas insuficientes");
			        }
				}
			}else if(resultado.Equals("tienda1")){
				SemaforosMando.heIdoATienda = true;
				SemaforosMando.bloquearTienda = false;
				StoreInventory.BuyItem("shinobi_coins_1000");
				PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas", 1);
			}
			else if(resultado.Equals("tienda2")){
				SemaforosMando.heIdoATienda = true;
				SemaforosMando.bloquearTienda = false;
				StoreInventory.BuyItem("shinobi_coins_5000");
				PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas", 2);
			}
			else if(resultado.Equals("tienda3")){
				SemaforosMando.bloquearTienda = false;
				StoreInventory.BuyItem("shinobi_coins_10000");
				SemaforosMando.heIdoATienda = true;
				PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas", 3);
			}
			else{
				SemaforosMando.errorOk = true;
				Debug.Log(resultado);
				mensajeError.SetActive(true);
				PlayerPrefs.SetString("errorActualCompra", resultado);
			}
		}
		
	    

	}

	/// <summary>
	/// Returns "ok", one of "tienda1" to "tienda3" for coin packs, or a localized refusal message.
	/// Callers compare against these exact strings, so changing a return value means updating every
	/// comparison as well.
	/// </summary>
	private string permitirComprarObjeto(string objeto){
		// A missing "huecos" key reads as 0, which refuses every item that needs a free slot.
		int huecosLibres = PlayerPrefs.GetInt("huecos");
		int nivelLogrado = 0;
		string resultado = "ok";
		switch(objeto){
			// "3Escudos" and "Arsenal" need at least 3 free slots, and "Escudo5M" and
			// "Invisible5M" need at least 1.
			case "3Escudos":
				if(huecosLibres < 3){
					if(Idiomas.idioma != "Spanish"){
			        	resultado = "You don´t have free holes.";
			        }else{
			        	resultado = "No tienes huecos libres";
			        }
					
				}
				break;
			case "Escudo5M":
				if(huecosLibres < 1){
					if(Idiomas.idioma != "Spanish"){
			        	resultado = "You don´t have free holes.";
			        }else{
			        	resultado = "No tienes huecos libres";
			        }
					
				}
				break;
			case "Invisible5M":
				if(huecosLibres < 1){
					if(Idiomas.idioma != "Spanish"){
			        	resultado = "You don´t have free holes.";
			        }else{
			        	resultado = "No tienes huecos libres";
			        }
					
				}
				break;
			case "Arsenal":
				if(huecosLibres < 3){
					if(Idiomas.idioma != "Spanish"){
			        	resultado = "You don´t have free holes.";
			        }else{
			        	resultado = "No tienes huecos libres";
			        }
					
				}
				break;
			// The revive item has no slot or level requirement.
			case "Resucitar":
				resultado = "ok";
				break;
			//CASO NIVELES
			case "NIVEL A0L1":
				nivelLogrado = PlayerPrefs.GetInt("A0");
				if(nivelLogrado >= 1){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A0L2":
				nivelLogrado = PlayerPrefs.GetInt("A0");
				if(nivelLogrado >= 2){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A1L1":
				nivelLogrado = PlayerPrefs.GetInt("A1");
				if(nivelLogrado >= 1){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A1L2":
				nivelLogrado = PlayerPrefs.GetInt("A1");
				if(nivelLogrado >= 2){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A1L3":
				nivelLogrado = PlayerPrefs.GetInt("A1");
				if(nivelLogrado >= 3){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A1L4":
				nivelLogrado = PlayerPrefs.GetInt("A1");
				if(nivelLogrado >= 4){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A1L5":
				nivelLogrado = PlayerPrefs.GetInt("A1");
				if(nivelLogrado >= 5){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A1L6":
				nivelLogrado = PlayerPrefs.GetInt("A1");
				if(nivelLogrado >= 6){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A1L7":
				nivelLogrado = PlayerPrefs.GetInt("A1");
				if(nivelLogrado >= 7){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A1L8":
				nivelLogrado = PlayerPrefs.GetInt("A1");
				if(nivelLogrado >= 8){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A1L9":
				nivelLogrado = PlayerPrefs.GetInt("A1");
				if(nivelLogrado >= 9){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A2L1":
				nivelLogrado = PlayerPrefs.GetInt("A2");
				if(nivelLogrado >= 1){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A2L2":
				nivelLogrado = PlayerPrefs.GetInt("A2");
				if(nivelLogrado >= 2){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A2L3":
				nivelLogrado = PlayerPrefs.GetInt("A2");
				if(nivelLogrado >= 3){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A2L4":
				nivelLogrado = PlayerPrefs.GetInt("A2");
				if(nivelLogrado >= 4){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A2L5":
				nivelLogrado = PlayerPrefs.GetInt("A2");
				if(nivelLogrado >= 5){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A3L1":
				nivelLogrado = PlayerPrefs.GetInt("A3");
				if(nivelLogrado >= 1){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A3L2":
				nivelLogrado = PlayerPrefs.GetInt("A3");
				if(nivelLogrado >= 2){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A3L3":
				nivelLogrado = PlayerPrefs.GetInt("A3");
				if(nivelLogrado >= 3){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A3L4":
				nivelLogrado = PlayerPrefs.GetInt("A3");
				if(nivelLogrado >= 4){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A3L5":
				nivelLogrado = PlayerPrefs.GetInt("A3");
				if(nivelLogrado >= 5){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			case "NIVEL A3L6":
				nivelLogrado = PlayerPrefs.GetInt("A3");
				if(nivelLogrado >= 6){
					resultado = "ok";
				}else{
					resultado = "Nivel aún no superado";
				}
				break;
			// Coin packs are not checked here; the callers turn these markers into a
			// StoreInventory purchase.
			case "1000M":
				resultado = "tienda1";
				break;
			case "5000M":
				resultado = "tienda2";
				break;
			case "10000M":
				resultado = "tienda3";
				break;
			// A name with no case returns this message without localization.
			default:
				resultado = "Error: objeto no encontrado";
				break;
		}
		// The level marker is replaced after the switch. The Spanish text gains a trailing period,
		// so the returned value never equals the marker.
		if(resultado.Equals("Nivel aún no superado")){
			if(Idiomas.idioma != "Spanish"){
        		resultado = "you haven´t exceeded this level yet.";
        	}else{
        		resultado = "Nivel aún no superado.";
        	}
		}
		return resultado;
	}
	
	 /// <summary>
	 /// Builds a multi-line summary of each product returned by the store, with its id, name,
	 /// description and price, and prints it to the console.
	 /// </summary>
	 public void retrieveItemInfoSuccessEvent(List<IAPSamsungItem> ItemList)
    {
        m_Log = "retrieveItemInfoSuccess: " + ItemList.Count;

        foreach (IAPSamsungItem item in ItemList)
        {
            m_Log += "\n########################";
            m_Log += "\nItemID: " + item.ProductID;
            m_Log += "\nItemName: " + item.Name;
            m_Log += "\nItemDescription: " + item.Description;
            m_Log += "\nItemPrice: " + item.Price;
        }
        Debug.Log(m_Log);
    }

    public void retrieveItemInfoFailureEvent(string Error)
    {
        m_Log = "retrieveItemInfoFailure: " + Error;
    }

    /// <summary>
    /// Builds the same per-item summary for already purchased items, but only stores it in m_Log.
    /// </summary>
    public void retrievePurchasedItemInfoSuccessEvent(List<IAPSamsungItem> PurchasedItemList)
    {
        m_Log = "retrievePurchasedItemInfoSuccess: " + PurchasedItemList.Count;

        foreach (IAPSamsungItem item in PurchasedItemList)
        {
            m_Log += "\n########################";
            m_Log += "\nItemID: " + item.ProductID;
            m_Log += "\nItemName: " + item.Name;
            m_Log += "\nItemDescription: " + item.Description;
            m_Log += "\nItemPrice: " + item.Price;
        }
    }

    public void retrievePurchasedItemInfoFailureEvent(string Error)
    {
        m_Log = "retrievePurchasedItemInfoFailureEvent: " + Error;
    }

    /// <summary>
    /// Stores the purchased product id in m_Log; a coin-pack branch that reads m_Log after this
    /// handler has run shows this line in the purchase message.
    /// </summary>
    public void purchasedItemSuccessEvent(string ProductID)
    {
        m_Log = "purchasedItemSuccessEvent: " + ProductID;
    }

    public void purchasedItemFailureEvent(string Error)
    {
        m_Log = "purchasedItemFailureEvent: " + Error;
    }
}
