/*
 * Runs one slot of an in-game shop. It shows the model for the selected item above itself and
 * shows the item's price text. On a jump-button press or a mouse click it decides what buying that
 * item means. The static posicion is the shared selection index, and Update rebuilds the model and
 * price whenever it differs from posicionActual. permitirComprarObjeto turns an item name into
 * "ok", a "tiendaN" coin-pack code or an error message. Coin purchases reach the confirmation
 * dialog through PlayerPrefs keys, coin packs go to a store call, and errors go to the error
 * dialog. SemaforosMando.bloquearTienda blocks further input once a choice is made.
 */
using UnityEngine;
using System.Linq;


public class MostrarObjeto3TiendaRevive : MonoBehaviour {
	/// <summary>
	/// Prefabs indexed in step with nombreObjetos, descripcionObjetos and precioObjetos; the
	/// selection index picks the one to instantiate.
	/// </summary>
	public GameObject[] objetos;
	/// <summary>
	/// Coin price per slot, rebuilt in Start; -1 means the slot has no coin price and its price
	/// text is left blank.
	/// </summary>
	public static int[] precioObjetos;
	public static string[] nombreObjetos;
	public static string[] descripcionObjetos;
	/// <summary>
	/// Set to objetos.Length in Start, so code that moves posicion can bound it by the prefab
	/// count.
	/// </summary>
	public static int longitudObjetos;
	/// <summary>
	/// Index currently on display; starts at 2 and is compared with the static posicion every frame
	/// to detect a selection change.
	/// </summary>
	int posicionActual = 2;
	/// <summary>
	/// Live instance of the displayed model; destroyed and replaced when the selection changes.
	/// </summary>
	GameObject ob;

	public GameObject mensajeCompra;
	public GameObject precioVentana;
	public GameObject mensajeError;
	public GameObject numContadorMonedas;
	public AudioClip clickamos;
	/// <summary>
	/// Cached copies of the "huecos" and "monedas" prefs; Update compares them with the stored
	/// values to know when to refresh the tint.
	/// </summary>
	int huecosLibresActuales;
	int monedasActuales;

	/// <summary>
	/// Selection index shared through a static field; whatever writes it, this component follows it
	/// on its next Update.
	/// </summary>
	public static int posicion = 0;

	/// <summary>
	/// Last store event text written by the handlers below; purchases copy it into the
	/// "mensajecompra" pref at the moment the purchase is started.
	/// </summary>
	public static string m_Log;
	
	private string m_note;


	private static System.Collections.Generic.Dictionary<string, int> ct;

	/// <summary>
	/// The handlers are attached to static events, which keep this instance reachable and callable
	/// until they are removed in OnDisable.
	/// </summary>
	void OnEnable() {
		// Listen to all events for illustration purposes
		IAPSamsungManager.retrieveItemInfoSuccessEvent += retrieveItemInfoSuccessEvent;
		IAPSamsungManager.retrieveItemInfoFailureEvent += retrieveItemInfoFailureEvent;
		IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent += retrievePurchasedItemInfoSuccessEvent;
		IAPSamsungManager.retrievePurchasedItemInfoFailureEvent += retrievePurchasedItemInfoFailureEvent;
		IAPSamsungManager.purchasedItemSuccessEvent += purchasedItemSuccessEvent;
		IAPSamsungManager.purchasedItemFailureEvent += purchasedItemFailureEvent;
	}
	
	/// <summary>
	/// Removes exactly the set added in OnEnable, so a disabled or destroyed shop slot receives no
	/// store callbacks.
	/// </summary>
	void OnDisable() {
		// Remove all event handlers
		IAPSamsungManager.retrieveItemInfoSuccessEvent -= retrieveItemInfoSuccessEvent;
		IAPSamsungManager.retrieveItemInfoFailureEvent -= retrieveItemInfoFailureEvent;
		IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent -= retrievePurchasedItemInfoSuccessEvent;
		IAPSamsungManager.retrievePurchasedItemInfoFailureEvent -= retrievePurchasedItemInfoFailureEvent;
		IAPSamsungManager.purchasedItemSuccessEvent -= purchasedItemSuccessEvent;
		IAPSamsungManager.purchasedItemFailureEvent -= purchasedItemFailureEvent;
		
	}
	
	// Use this for initialization
	void Start () {
		// The static keeps its value across scenes and starts at 0, so Start publishes the initial
		// index; otherwise the first Update would see 0 != 2 and switch slots.
		posicion = posicionActual;
		longitudObjetos = objetos.Length;
		// ob is still null here, so the model is always created, 0.7 units above this object.
		if (ob != objetos[posicionActual])
		{
			Vector3 posInstancia = new Vector3(transform.position.x,transform.position.y + 0.7f,transform.position.z);
			ob = Instantiate(objetos[posicionActual],posInstancia,Quaternion.identity) as GameObject;
		}
		// Seeded with 3 rather than read, so the first Update refreshes the display whenever the
		// stored "huecos" value is anything else.
		huecosLibresActuales = 3;
		monedasActuales = PlayerPrefs.GetInt("monedas");
		PlayerPrefs.SetString("mensajecompra","nadadedada");
		// Names double as keys for permitirComprarObjeto; "vacio" marks an empty slot that is
		// never instantiated on a selection change and is ignored on input.
		nombreObjetos = new string[6];
		nombreObjetos[0] = "Resucitar";
		nombreObjetos[1] = "1000M";
		nombreObjetos[2] = "5000M";
		nombreObjetos[3] = "10000M";
		nombreObjetos[4] = "vacio";
		nombreObjetos[5] = "vacio";

		// Only slot 0's description depends on the language; the others are the same in both
		// branches.
		if (Idiomas.idioma != "Spanish")
		{
			descripcionObjetos = new string[6];
			descripcionObjetos[0] = "Revive";
			descripcionObjetos[1] = "1000M";
			descripcionObjetos[2] = "5000M";
			descripcionObjetos[3] = "10000M";
			descripcionObjetos[4] = "5000M";
			descripcionObjetos[5] = "10000M";
		}
		else
		{
			descripcionObjetos = new string[6];
			descripcionObjetos[0] = "Pergamino de resurreccion";
			descripcionObjetos[1] = "1000M";
			descripcionObjetos[2] = "5000M";
			descripcionObjetos[3] = "10000M";
			descripcionObjetos[4] = "5000M";
			descripcionObjetos[5] = "10000M";
		}
		
		// Only slot 0 has a coin price (1000). The coin-pack and empty slots use -1, so any
		// non-negative balance counts as enough for them.
		precioObjetos = new int[] {1000,-1,-1,-1,-1,-1};
		
		// Zeroing the blue channel marks the price as unaffordable and 1 restores it. With 500
		// coins on slot 0, 500 < 1000 sets blue to 0; on the starting slot 2, the price of -1
		// keeps blue at 1.
		if (monedasActuales < precioObjetos[posicionActual])
		{
			Color c = precioVentana.renderer.material.color;
			c.b = 0f;
			precioVentana.renderer.material.color = c;
		}
		else
		{
			Color c = precioVentana.renderer.material.color;
			c.b = 1f;
			precioVentana.renderer.material.color = c;
		}
		if (precioObjetos[posicionActual] != -1)
		{
			precioVentana.GetComponent<TextMesh>().text = precioObjetos[posicionActual].ToString();
		}
		else
		{
			precioVentana.GetComponent<TextMesh>().text = string.Empty;
		}
		// Items that are neither "ok" nor a coin pack are faded to 40% alpha. "Resucitar" and the
		// three coin packs stay opaque.
		string quieroObj = permitirComprarObjeto(nombreObjetos[posicionActual]);
		if (ob != null && !quieroObj.Equals("ok") && !quieroObj.Contains("tienda"))
		{
			Color c = ob.renderer.material.color;
			c.a = 0.4f;
			ob.renderer.material.color = c;
		}
		// These fixed labels run after the generic price text, so they win for slots 2 and 5.
		if (posicionActual == 2)
		{
			precioVentana.GetComponent<TextMesh>().text = "1.25 €";
		}
		if (posicionActual == 5)
		{
			precioVentana.GetComponent<TextMesh>().text = " ";
		}
	}
	
	void OnGUI(){

	}

	
	// Update is called once per frame
	void Update () {
		// The jump button acts like a click. Setting bloquearTienda first makes every later press
		// and click wait until some other code clears the flag.
		if (Input.GetButtonDown("Jump") && SemaforosMando.bloquearTienda == false)
		{
			audio.PlayOneShot(clickamos);
			SemaforosMando.bloquearTienda = true;
			SemaforosMando.canceloCompra = true;
			SemaforosMando.comprarOk = true;
			string quieroObj = permitirComprarObjeto(nombreObjetos[posicionActual]);
			if (quieroObj.Equals("ok") )
			{
				// The balance is re-read from prefs at the moment of buying, not taken from the
				// cached value.
				monedasActuales = PlayerPrefs.GetInt("monedas");
				if (monedasActuales >= precioObjetos[posicionActual])
				{
					// The confirmation dialog enabled next gets its name, price and description
					// through these three pref keys.
					PlayerPrefs.SetString("objetoActualCompra",nombreObjetos[posicionActual]);
					PlayerPrefs.SetInt("objetoPrecioActualCompra",precioObjetos[posicionActual]);
					PlayerPrefs.SetString("objetoDescripcionActualCompra",descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);
				}
				else
				{
					// The insufficient-coins message is stored under "errorActualCompra" for the
					// error dialog, in English unless the language is Spanish.
					mensajeError.SetActive(true);
					SemaforosMando.errorOk = true;
					if (Idiomas.idioma != "Spanish")
					{
						PlayerPrefs.SetString("errorActualCompra","Not enough currencies");
					}
					else
					{
						PlayerPrefs.SetString("errorActualCompra","Monedas insuficientes");
					}
				}
			}
			//------------------------------tiendas--------------------------------
			else if (quieroObj.Equals("tienda1"))
			{
				// A coin pack bought with real money starts a store purchase and records the pack
				// number (1 to 3) in "paquetemonedas". The message text uses m_Log as it stands
				// when the purchase is started. On this path bloquearTienda stays set.
				SemaforosMando.heIdoATienda = true;
				IAPSamsung.purchaseProduct(
					0,				// 1 is for product(item) type and 2 is for game type.
					"YOUR_IAP_GROUP_ID",	// 12-digit number assigned to sellers when they register on Seller Portal as "IAP Group ID"
					"000001017768");	// 12-digit number assigned to Items (Group's products) when they are registered to Seller Portal as "IAP Product ID"

				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas",1);
			}
			else if (quieroObj.Equals("tienda2"))
			{
				SemaforosMando.heIdoATienda = true;
				IAPSamsung.purchaseProduct(
					0,				// 1 is for product(item) type and 2 is for game type.
					"YOUR_IAP_GROUP_ID",	// 12-digit number assigned to sellers when they register on Seller Portal as "IAP Group ID"
					"000001017769");	// 12-digit number assigned to Items (Group's products) when they are registered to Seller Portal as "IAP Product ID"
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas",2);
			}
			else if (quieroObj.Equals("tienda3"))
			{
				SemaforosMando.heIdoATienda = true;
				IAPSamsung.purchaseProduct(
										0,				// 1 is for product(item) type and 2 is for game type.
										"YOUR_IAP_GROUP_ID",	// 12-digit number assigned to sellers when they register on Seller Portal as "IAP Group ID"
										"000001017770");	// 12-digit number assigned to Items (Group's products) when they are registered to Seller Portal as "IAP Product ID"
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas",3);
			}
			//----------------------------------------------
			else if (!nombreObjetos[posicionActual].Equals("vacio"))
			{
				Debug.Log(quieroObj);
				SemaforosMando.errorOk = true;
				mensajeError.SetActive(true);
				PlayerPrefs.SetString("errorActualCompra",quieroObj);
			}
		}


		// Reapplied every frame, so after a selection change writes a generic price, the fixed
		// label comes back on the next frame.
		if (posicionActual == 2)
		{
			precioVentana.GetComponent<TextMesh>().text = "1.25 €";
		}
		if (posicionActual == 5)
		{
			precioVentana.GetComponent<TextMesh>().text = " ";
		}
		// On a selection change the old model is always destroyed. An in-range, non-empty slot
		// gets a new model, price text and tint. An out-of-range index clears the price text. An
		// in-range "vacio" slot leaves no model and the previous price text in place.
		if (posicionActual != posicion)
		{
			posicionActual = posicion;
			
			Destroy(ob);
			if (posicionActual < objetos.Length)
			{
				if (ob != objetos[posicionActual] && !nombreObjetos[posicionActual].Equals("vacio"))
				{
					Vector3 posInstancia = new Vector3(transform.position.x,transform.position.y + 0.7f,transform.position.z);
					ob = Instantiate(objetos[posicionActual],posInstancia,Quaternion.identity) as GameObject;
					// A -1 price means no coin price, so the text is blanked and the affordability
					// tint is left as it was.
					if (precioObjetos[posicionActual]==-1)
					{
						precioVentana.GetComponent<TextMesh>().text = string.Empty;
					}
					else
					{
						if (monedasActuales < precioObjetos[posicionActual])
						{
							Color c = precioVentana.renderer.material.color;
							c.b = 0f;
							precioVentana.renderer.material.color = c;
						}
						else
						{
							Color c = precioVentana.renderer.material.color;
							c.b = 1f;
							precioVentana.renderer.material.color = c;
						}
						precioVentana.GetComponent<TextMesh>().text = precioObjetos[posicionActual].ToString();
					}

					string quieroObj = permitirComprarObjeto(nombreObjetos[posicionActual]);
					if (ob != null && !quieroObj.Equals("ok") && !quieroObj.Contains("tienda"))
					{
						Color c = ob.renderer.material.color;
						c.a = 0.4f;
						ob.renderer.material.color = c;
					}
				}
			}
			else
			{
				precioVentana.GetComponent<TextMesh>().text = string.Empty;
			}
			
		}
		// Polls the prefs each frame, so coins or free slots changed elsewhere update the blue
		// tint and the fading. The alpha is only ever lowered here, to 0.4.
		if (monedasActuales != PlayerPrefs.GetInt("monedas") || huecosLibresActuales != PlayerPrefs.GetInt("huecos") )
		{
			monedasActuales = PlayerPrefs.GetInt("monedas");
			huecosLibresActuales = PlayerPrefs.GetInt("huecos");
			if (monedasActuales < precioObjetos[posicionActual])
			{
				Color c = precioVentana.renderer.material.color;
				c.b = 0f;
				precioVentana.renderer.material.color = c;
			}
			else
			{
				Color c = precioVentana.renderer.material.color;
				c.b = 1f;
				precioVentana.renderer.material.color = c;
			}

			string quieroObj = permitirComprarObjeto(nombreObjetos[posicionActual]);
			if (ob != null && !quieroObj.Equals("ok")&& !quieroObj.Contains("tienda"))
			{
				Color c = ob.renderer.material.color;
				c.a = 0.4f;
				ob.renderer.material.color = c;
			}
		}
	}
	void OnMouseDown()

	{
		// Same decision as the jump-button path, with these differences: the description is
		// written before any check, "vacio" is excluded from the "ok" branch, and insufficient
		// coins do not set errorOk.
		if (SemaforosMando.bloquearTienda == false)
		{
			audio.PlayOneShot(clickamos);
			SemaforosMando.bloquearTienda = true;

			SemaforosMando.canceloCompra = true;
			SemaforosMando.comprarOk = true;
			string quieroObj = permitirComprarObjeto(nombreObjetos[posicionActual]);
			PlayerPrefs.SetString("objetoDescripcionActualCompra",descripcionObjetos[posicionActual]);
			if (quieroObj.Equals("ok") && !nombreObjetos[posicionActual].Equals("vacio"))
			{
				monedasActuales = PlayerPrefs.GetInt("monedas");
				if (monedasActuales >= precioObjetos[posicionActual])
				{
					PlayerPrefs.SetString("objetoActualCompra",nombreObjetos[posicionActual]);
					PlayerPrefs.SetInt("objetoPrecioActualCompra",precioObjetos[posicionActual]);
					PlayerPrefs.SetString("objetoDescripcionActualCompra",descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);
				}
				else
				{
					mensajeError.SetActive(true);
					if (Idiomas.idioma != "Spanish")
					{
						PlayerPrefs.SetString("errorActualCompra","Not enough currencies");
					}
					else
					{
						PlayerPrefs.SetString("errorActualCompra","Monedas insuficientes");
					}
				}
			}
			//------------------------------tiendas--------------------------------
			else if (quieroObj.Equals("tienda1"))
			{
				// Coin packs on the click path are bought through the store inventory by item id,
				// and the lock is released right away so the shop accepts input again.
				Soomla.StoreInventory.BuyItem("shinobi_coins_1000");
			
				SemaforosMando.bloquearTienda = false;
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas",1);
			}
			else if (quieroObj.Equals("tienda2"))
			{
				Soomla.StoreInventory.BuyItem("shinobi_coins_5000");
		
				SemaforosMando.bloquearTienda = false;
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas",2);
			}
			else if (quieroObj.Equals("tienda3"))
			{
				Soomla.StoreInventory.BuyItem("shinobi_coins_10000");
			
				SemaforosMando.bloquearTienda = false;
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas",3);
			}
			//----------------------------------------------
			else if (!nombreObjetos[posicionActual].Equals("vacio"))
			{
				SemaforosMando.errorOk = true;
				Debug.Log(quieroObj);
				mensajeError.SetActive(true);
				PlayerPrefs.SetString("errorActualCompra",quieroObj);
			}
		}

	}
	
	/// <summary>
	/// Returns "ok", "tienda1" to "tienda3" for coin packs, or a player-facing message. Unity's
	/// GetInt returns 0 for a missing key, so with no "huecos" saved, every item that needs a free
	/// slot is refused.
	/// </summary>
	string permitirComprarObjeto(string objeto)
	{
		int huecosLibres = PlayerPrefs.GetInt("huecos");
		int nivelPasado = 0;
		
		string devolver = "ok";
		
		switch(objeto)
		{
		// Multi-item packs need three free slots; single shield or invisibility items need one.
		case "3Escudos":
			
			if (huecosLibres<3)
			{
				devolver = "No tienes huecos libres para 3 escudos";
			}
			break;
			
		case "Escudo5M":
			if (huecosLibres<1)
			{
				devolver = "No tienes hueco libre para Escudo5m";
			}
			break;
		case "Invisible5M":
			if (huecosLibres<1)
			{
				devolver = "No tienes hueco libre para Invisible";
			}
			break;
		case "Arsenal":
			if (huecosLibres<3)
			{
				devolver = "No tienes huecos libres para Arsenal";
			}
			break;
		case "Resucitar":
			devolver = "ok";
			break;
			
		// Level items unlock when the saved progress for that area reaches the level number. For
		// example, "NIVEL A1L4" with A1 = 3 gives 3 >= 4 false and returns the not-passed message.
		case "NIVEL A0L1":
			nivelPasado = PlayerPrefs.GetInt("A0");
			if (nivelPasado >= 1)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A0L2":
			nivelPasado = PlayerPrefs.GetInt("A0");
			if (nivelPasado >= 2)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A1L1":
			nivelPasado = PlayerPrefs.GetInt("A1");
			if (nivelPasado >= 1)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A1L2":
			nivelPasado = PlayerPrefs.GetInt("A1");
			if (nivelPasado >= 2)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A1L3":
			nivelPasado = PlayerPrefs.GetInt("A1");
			if (nivelPasado >= 3)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nnivel aun no superado";
			}
			break;
			
		case "NIVEL A1L4":
			nivelPasado = PlayerPrefs.GetInt("A1");
			if (nivelPasado >= 4)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A1L5":
			nivelPasado = PlayerPrefs.GetInt("A1");
			if (nivelPasado >= 5)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A1L6":
			nivelPasado = PlayerPrefs.GetInt("A1");
			if (nivelPasado >= 6)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A1L7":
			nivelPasado = PlayerPrefs.GetInt("A1");
			if (nivelPasado >= 7)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A1L8":
			nivelPasado = PlayerPrefs.GetInt("A1");
			if (nivelPasado >= 8)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A1L9":
			nivelPasado = PlayerPrefs.GetInt("A1");
			if (nivelPasado >= 9)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A2L1":
			nivelPasado = PlayerPrefs.GetInt("A2");
			if (nivelPasado >= 1)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A2L2":
			nivelPasado = PlayerPrefs.GetInt("A2");
			if (nivelPasado >= 2)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A2L3":
			nivelPasado = PlayerPrefs.GetInt("A2");
			if (nivelPasado >= 3)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A2L4":
			nivelPasado = PlayerPrefs.GetInt("A2");
			if (nivelPasado >= 4)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A2L5":
			nivelPasado = PlayerPrefs.GetInt("A2");
			if (nivelPasado >= 5)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nnivel aun no superado";
			}
			break;
			
		case "NIVEL A3L1":
			nivelPasado = PlayerPrefs.GetInt("A3");
			if (nivelPasado >= 1)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A3L2":
			nivelPasado = PlayerPrefs.GetInt("A3");
			if (nivelPasado >= 2)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A3L3":
			nivelPasado = PlayerPrefs.GetInt("A3");
			if (nivelPasado >= 3)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A3L4":
			nivelPasado = PlayerPrefs.GetInt("A3");
			if (nivelPasado >= 4)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A3L5":
			nivelPasado = PlayerPrefs.GetInt("A3");
			if (nivelPasado >= 5)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		case "NIVEL A3L6":
			nivelPasado = PlayerPrefs.GetInt("A3");
			if (nivelPasado >= 6)
			{
				devolver = "ok";
			}
			else
			{
				devolver = "Nivel aun no superado";
			}
			break;
			
		// Coin-pack names return a code instead of "ok", which the callers use to choose the store
		// purchase instead of the coin purchase.
		case "1000M":
			devolver = "tienda1";			
			break;
		case "5000M":
			devolver = "tienda2";			
			break;
		case "10000M":
			devolver = "tienda3";			
			break;
			
		// Unknown names, including "vacio", end here. The callers test for "vacio" separately so
		// empty slots show no error.
		default:
			devolver = "Error: objeto no encontrado";		
			break;
		}
		return devolver;
	}

	/// <summary>
	/// Maps a slot position to a fixed product id string. Positions 0 and 1 have their own ids.
	/// Position 2 and every other value, including negatives, share the last id.
	/// </summary>
	public string devolverIdObjetoSegunPosicion (int pos)
	{
		string idObjeto;
		switch (pos)
		{
			case 0:
			idObjeto = "000001016329";
			break;
		case 1:
			idObjeto = "000001016330";
			break;
		case 2:
			idObjeto = "000001016332";
			break;
		default:
			idObjeto = "000001016332";
			break;
		}
		return idObjeto;
	}
	
	//para samsung store
	

	public void retrieveItemInfoSuccessEvent(System.Collections.Generic.List<IAPSamsungItem> ItemList) {
		
		// Builds a multi-line report: the item count, then a separator and the id, name,
		// description and price for each item, in list order.
		m_Log = "retrieveItemInfoSuccess: " + ItemList.Count;
		foreach(IAPSamsungItem ii in ItemList) {
			m_Log += "\n########################";
			m_Log += "\nItemID: " + ii.ProductID;
			m_Log += "\nItemName: " + ii.Name;
			m_Log += "\nItemDescription: " + ii.Description;
			m_Log += "\nItemPrice: " + ii.Price;
		}
		Debug.Log(m_Log);
	}
	
	/// <summary>
	/// Overwrites any earlier log with the failure text, so a later purchase message shows this
	/// error.
	/// </summary>
	public void retrieveItemInfoFailureEvent(string Error) {
		m_Log = "retrieveItemInfoFailure: " + Error;
	}
	
	/// <summary>
	/// Same report layout as the item-info handler, built from the already purchased items, and not
	/// printed to the console.
	/// </summary>
	public void retrievePurchasedItemInfoSuccessEvent(System.Collections.Generic.List<IAPSamsungItem> PurchasedItemList) {
		m_Log = "retrievePurchasedItemInfoSuccess: " + PurchasedItemList.Count;
		foreach(IAPSamsungItem ii in PurchasedItemList) {
			m_Log += "\n########################";
			m_Log += "\nItemID: " + ii.ProductID;
			m_Log += "\nItemName: " + ii.Name;
			m_Log += "\nItemDescription: " + ii.Description;
			m_Log += "\nItemPrice: " + ii.Price;
		}
		
	}
	
	public void retrievePurchasedItemInfoFailureEvent(string Error) {
		m_Log = "retrievePurchasedItemInfoFailureEvent: " + Error;
		
	}
	
	/// <summary>
	/// Records only the purchased product id; coins and prefs are not changed here.
	/// </summary>
	public void purchasedItemSuccessEvent(string ProductID) {
		m_Log = "purchasedItemSuccessEvent: " + ProductID;
	}
	
	public void purchasedItemFailureEvent(string Error) {
		m_Log = "purchasedItemFailureEvent: " + Error;
	}

}
