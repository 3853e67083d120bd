/*
 * Shows one shop item at a time floating above this object and handles buying it. Start fills
 * parallel name, description and price tables and spawns the prefab for the current index. Update
 * swaps the prefab when the static posicion changes, reacts to the Fire2 button, and re-tints the
 * price window when the stored coins or slots change. Both input paths (Fire2 in Update, and
 * OnMouseDown) ask permitirComprarObjeto for a verdict string: "ok" leads to a coin purchase,
 * "tienda1" to "tienda3" start a pack purchase, and any other string is shown as an error. State
 * is shared through PlayerPrefs keys and SemaforosMando static flags, and the store callbacks
 * write their result text to the static m_Log.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Soomla;
using Soomla.StoreSamples;

using UnityEngine.SocialPlatforms;


public class MostrarObjetoTiendaRevive : MonoBehaviour
{
	
	/// <summary>
	/// Prefabs indexed by shop position; the index lines up with nombreObjetos, descripcionObjetos
	/// and precioObjetos, which Start builds with six entries.
	/// </summary>
	public GameObject[] objetos;
    /// <summary>
    /// Coin price per position. A value of -1 marks a pack bought with real money: Update then
    /// shows the fixed text "2.0 €" instead of a number.
    /// </summary>
    public static int[] precioObjetos;
	public static string[] nombreObjetos;
    public static string[] descripcionObjetos;
    /// <summary>
    /// Copied from objetos.Length in Start so other code can read the number of positions without a
    /// reference to this component.
    /// </summary>
    public static int longitudObjetos;

    /// <summary>
    /// Index currently on display. Update compares it with the static posicion each frame and
    /// rebuilds the display when they differ.
    /// </summary>
    private int posicionActual;
    /// <summary>
    /// The instance spawned from objetos for the current position; it is destroyed and replaced
    /// whenever the position changes.
    /// </summary>
    private GameObject ob;
    public GameObject mensajeCompra;
	public GameObject precioVentana;
    public GameObject mensajeError;
	public GameObject numContadorMonedas;
    /// <summary>
    /// Selected position, written from outside to move through the shop. Because it is static,
    /// every instance of this component reads the same value.
    /// </summary>
    public static int posicion = 0;

    public AudioClip clickamos;
    /// <summary>
    /// Cached "huecos" value. Start sets it to 3, so if the stored value differs, the first Update
    /// refreshes the tint and fade.
    /// </summary>
    private int huecosLibresActuales;
    /// <summary>
    /// Cached "monedas" value. Update compares it with PlayerPrefs to find out when the balance
    /// changed and the price window needs re-tinting.
    /// </summary>
    private int monedasActuales;

    /// <summary>
    /// Text last written by the store callbacks below. The pack purchase branches copy its current
    /// content into "mensajecompra".
    /// </summary>
    public static string m_Log = "";


    private string m_note = "";

   

    void OnEnable()
    {
        // Subscribing here and removing the same handlers in OnDisable keeps the pairs balanced.
        // Static events keep a reference to each handler, so without the removal a disabled
        // component would still get callbacks and re-enabling would add duplicates.
        IAPSamsungManager.retrieveItemInfoSuccessEvent +=retrieveItemInfoSuccessEvent;
		IAPSamsungManager.retrieveItemInfoFailureEvent +=retrieveItemInfoFailureEvent;
		IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent +=retrievePurchasedItemInfoSuccessEvent;
		IAPSamsungManager.retrievePurchasedItemInfoFailureEvent +=retrievePurchasedItemInfoFailureEvent;
		IAPSamsungManager.purchasedItemSuccessEvent +=purchasedItemSuccessEvent;
		IAPSamsungManager.purchasedItemFailureEvent +=purchasedItemFailureEvent;
    }


	void OnDisable ()
	{
		IAPSamsungManager.retrieveItemInfoSuccessEvent -=retrieveItemInfoSuccessEvent;
		IAPSamsungManager.retrieveItemInfoFailureEvent -=retrieveItemInfoFailureEvent;
		IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent -=retrievePurchasedItemInfoSuccessEvent;
		IAPSamsungManager.retrievePurchasedItemInfoFailureEvent -=retrievePurchasedItemInfoFailureEvent;
		IAPSamsungManager.purchasedItemSuccessEvent -=purchasedItemSuccessEvent;
		IAPSamsungManager.purchasedItemFailureEvent -=purchasedItemFailureEvent;
	}
    /// <summary>
    /// Runs once. It publishes the starting index, spawns the first prefab and builds the tables
    /// before the first Update reads them, so Update can index them freely.
    /// </summary>
    void Start()
    {
        // posicionActual is still 0 here, so this resets the shared selection to the first
        // position and Update sees no change on its first frame.
        posicion = posicionActual;
        longitudObjetos = objetos.Length;
            if (ob != objetos[posicionActual])
            {
                // The prefab is placed 0.7 units above this object, the same offset Update uses
                // when it swaps items.
                Vector3 position = new Vector3(transform.position.x, transform.position.y + 0.7f, transform.position.z);
                ob = Instantiate(objetos[posicionActual], position, Quaternion.identity) as GameObject;

            }


        huecosLibresActuales = 3;
        // PlayerPrefs.GetInt returns 0 when "monedas" has never been stored, so a new player
        // starts with a balance of 0.
        monedasActuales = PlayerPrefs.GetInt("monedas");
        PlayerPrefs.SetString("mensajecompra", "nadadedada");

		// Names are the keys that permitirComprarObjeto switches on. "vacio" marks an empty slot:
		// Update spawns nothing for it, and the verdict for it falls to the default error string.
		nombreObjetos = new string[6];

		nombreObjetos [0] = "Resucitar";
		nombreObjetos[1] = "1000M";
		nombreObjetos[2] = "5000M";
		nombreObjetos[3] = "10000M";
		nombreObjetos[4] = "vacio";
		nombreObjetos[5] = "vacio";

        // Only the description depends on the language; the names stay fixed because they drive
        // the purchase logic.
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

		// Only position 0 costs coins. Positions 1 to 3 are the coin packs, and -1 tells Update to
		// show a money label.
		precioObjetos = new int[6];
        precioObjetos[0] = 1000;
        precioObjetos[1] = -1;
        precioObjetos[2] = -1;
        precioObjetos[3] = -1;
        precioObjetos[4] = -1;
        precioObjetos[5] = -1;

	//En cada escenario ponemos el color de la ventana del precio
	if (monedasActuales < precioObjetos [posicionActual]) {

		// The price window is tinted by its blue channel: 0 when the player cannot afford the
		// item, 1 otherwise. For example, 800 coins against a price of 1000 gives blue 0, and 1000
		// coins gives blue 1.
		Color tempcolor = precioVentana.renderer.material.color;
		tempcolor.b = 0.0f;
		precioVentana.renderer.material.color = tempcolor;
	} else {
		Color tempcolor = precioVentana.renderer.material.color;
		tempcolor.b = 1.0f;
		precioVentana.renderer.material.color = tempcolor;

	}

	 // Shows the coin price as plain text; at start position 0 this is 1000.
	 precioVentana.GetComponent<TextMesh>().text = precioObjetos [posicionActual].ToString();
			
		// The verdict is computed only to decide whether the item should look unavailable.
		string permiso = permitirComprarObjeto (nombreObjetos [posicionActual]);

		//para la tienda y que no es el objeto del nivel
		if (ob != null && !permiso.Equals("ok") && !permiso.Contains("tienda"))
        {
            // Alpha 0.4 dims items the player may not take. Coin purchases ("ok") and packs
            // (strings containing "tienda") keep their look; any error verdict, including the one
            // for "vacio", dims the item.
            Color tempcolor = ob.renderer.material.color;
            tempcolor.a = 0.4f;
            ob.renderer.material.color = tempcolor;
        }
			
     
    }

	/// <summary>
	/// Empty Unity callback; it draws nothing.
	/// </summary>
	void OnGUI()
	{
	}

    /// <summary>
    /// Runs every frame in three independent steps: gamepad purchase, position change, and a
    /// balance or slot refresh.
    /// </summary>
    void Update()
    {
       
        //COMPROBAMOS SI LE DAN CON EL GAMEPAD
        if (Input.GetButtonDown("Fire2") && !SemaforosMando.bloquearTienda)
        {
            // SemaforosMando.bloquearTienda stops a second press from starting another purchase
            // while one is in progress; this path sets it and does not clear it.
            GetComponent<AudioSource>().PlayOneShot(clickamos);

            SemaforosMando.bloquearTienda = true;
            SemaforosMando.canceloCompra = true;
            SemaforosMando.comprarOk = true;

            // The verdict string picks the branch: "ok" for a coin purchase, "tienda1" to
            // "tienda3" for packs, anything else is error text.
            string permiso = permitirComprarObjeto(nombreObjetos[posicionActual]);

            if (permiso.Equals("ok"))
            {

                // The balance is read again here because the cached value may be a frame old.
                monedasActuales = PlayerPrefs.GetInt("monedas");

                if (monedasActuales >= precioObjetos[posicionActual])
                {

                    // The chosen item's name, price and description are handed to the confirmation
                    // panel through PlayerPrefs before it is activated.
                    PlayerPrefs.SetString("objetoActualCompra", nombreObjetos[posicionActual]);
                    PlayerPrefs.SetInt("objetoPrecioActualCompra", precioObjetos[posicionActual]);
                    PlayerPrefs.SetString("objetoDescripcionActualCompra", descripcionObjetos[posicionActual]);

                    mensajeCompra.SetActive(true);
                }
                else
                {
                    // errorOk is set together with the error panel; the message key is localized
                    // the same way as the descriptions.
                    SemaforosMando.errorOk = true;
                    mensajeError.SetActive(true);

                    if (Idiomas.idioma != "Spanish")
                    {
                        PlayerPrefs.SetString("errorActualCompra", "Not enough currencies");
                    }
                    else
                    {
                        PlayerPrefs.SetString("errorActualCompra", "Monedas insuficientes");
                    }
                }
            }
            else if (permiso.Equals("tienda1"))
            {

                // Starts a pack purchase through IAPSamsung. The result arrives later through the
                // subscribed events, so m_Log at this moment still holds whatever an earlier
                // callback wrote.
                IAPSamsung.purchaseProduct(0,"YOUR_ITEM_GROUP_ID", "000001017768");

                PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
                // paquetemonedas records which pack (1, 2 or 3) was requested, matching the tienda
                // number.
                PlayerPrefs.SetInt("paquetemonedas", 1);

            }
            else if (permiso.Equals("tienda2"))
            {

                IAPSamsung.purchaseProduct(0,"YOUR_ITEM_GROUP_ID", "000001017769");

                PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
                PlayerPrefs.SetInt("paquetemonedas", 2);

            }
            else if (permiso.Equals("tienda3"))
            {

                IAPSamsung.purchaseProduct(0, "YOUR_ITEM_GROUP_ID", "000001017770");

                PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
                PlayerPrefs.SetInt("paquetemonedas", 3);
            }

            else if (!(nombreObjetos[posicionActual]).Equals("vacio"))
            {
                // Any other verdict is shown as the error text itself. Empty "vacio" slots are
                // left out here, so pressing on them shows no panel.
                Debug.Log(permiso);
                SemaforosMando.errorOk = true;
                mensajeError.SetActive(true);
                PlayerPrefs.SetString("errorActualCompra", permiso);

            }

        }
        



        // Reacts to an outside change of posicion. The old instance is destroyed first so that
        // only one item is ever displayed.
        if (posicionActual != posicion)
        {
           

            posicionActual = posicion;
            Destroy(ob);
            // A position past the prefab array spawns nothing.
            if (posicionActual < (objetos.Length))
            {
                //se comprueba que no es el objeto que ya esta
                if (ob != objetos[posicionActual] && !nombreObjetos[posicionActual].Equals("vacio"))
                {
                    Vector3 position = new Vector3(transform.position.x, transform.position.y + 0.7f, transform.position.z);
                    ob = Instantiate(objetos[posicionActual], position, Quaternion.identity) as GameObject;


                    // Packs priced -1 always get blue 1 and a fixed money label, because the coin
                    // comparison does not apply to them.
                    if (precioObjetos[posicionActual] == -1)
                    {

                        Color tempcolor = precioVentana.renderer.material.color;
                        tempcolor.b = 1.0f;
                        precioVentana.renderer.material.color = tempcolor;
                        precioVentana.GetComponent<TextMesh>().text = "2.0 €";
                    }
                    else
                    {
                        // Same affordability tint as in Start, but using the cached balance.
                        if (monedasActuales < precioObjetos[posicionActual])
                        {

                            Color tempcolor = precioVentana.renderer.material.color;
                            tempcolor.b = 0.0f;
                            precioVentana.renderer.material.color = tempcolor;
                        }
                        else
                        {
                            Color tempcolor = precioVentana.renderer.material.color;
                            tempcolor.b = 1.0f;
                            precioVentana.renderer.material.color = tempcolor;
                        }

                        precioVentana.GetComponent<TextMesh>().text = precioObjetos[posicionActual].ToString();
                    }




                   
                    //para la tienda y que no es el objeto del nivel
                    string permiso = permitirComprarObjeto(nombreObjetos[posicionActual]);
                    // Same dimming rule as in Start, applied to the new instance.
                    if (ob != null && !permiso.Equals("ok") && !permiso.Contains("tienda"))
                    {
                        Color tempcolor = ob.renderer.material.color;
                        tempcolor.a = 0.4f;
                        ob.renderer.material.color = tempcolor;
                    }
                    
                }
            }
            else if (!nombreObjetos[posicionActual].Equals("vacio"))
            {
                
            }

        }


        // Refreshes the display only when coins or slots change, not on every frame. For a pack
        // priced -1, the check monedasActuales < -1 is false for any balance of 0 or more, so the
        // pack stays at blue 1.
        if (monedasActuales != PlayerPrefs.GetInt("monedas") || huecosLibresActuales != PlayerPrefs.GetInt("huecos"))
        {
            monedasActuales = PlayerPrefs.GetInt("monedas");
            huecosLibresActuales = PlayerPrefs.GetInt("huecos");
            if (monedasActuales < precioObjetos[posicionActual])
            {

                Color tempcolor = precioVentana.renderer.material.color;
                tempcolor.b = 0.0f;
                precioVentana.renderer.material.color = tempcolor;
            }
            else
            {
                Color tempcolor = precioVentana.renderer.material.color;
                tempcolor.b = 1.0f;
                precioVentana.renderer.material.color = tempcolor;
            }

            //para la tienda y que no es el objeto del nivel
            string permiso = permitirComprarObjeto(nombreObjetos[posicionActual]);
            // Slot counts change the verdict for items that need free slots, which is why a change
            // in "huecos" also triggers this step.
            if (ob != null && !permiso.Equals("ok") && !permiso.Contains("tienda"))
            {
                Color tempcolor = ob.renderer.material.color;
                tempcolor.a = 0.4f;
                ob.renderer.material.color = tempcolor;
            }
        }

    }
    /// <summary>
    /// Unity calls this when the object's collider is clicked. It follows the same verdict logic as
    /// the gamepad path, but packs go through Soomla.StoreInventory and the shop lock is released
    /// right after the request.
    /// </summary>
    void OnMouseDown()
    {
        if (!SemaforosMando.bloquearTienda)
        {
            GetComponent<AudioSource>().PlayOneShot(clickamos);

            SemaforosMando.bloquearTienda = true;
            SemaforosMando.canceloCompra = true;
            SemaforosMando.comprarOk = true;

            

            string permiso = permitirComprarObjeto(nombreObjetos[posicionActual]);
            // The description is stored before branching, so even error cases leave it set for the
            // panels.
            PlayerPrefs.SetString("objetoDescripcionActualCompra", descripcionObjetos[posicionActual]);

            if (permiso.Equals("ok"))
            {

                monedasActuales = PlayerPrefs.GetInt("monedas");

                if (monedasActuales >= precioObjetos[posicionActual])
                {

                    PlayerPrefs.SetString("objetoActualCompra", nombreObjetos[posicionActual]);
                    PlayerPrefs.SetInt("objetoPrecioActualCompra", precioObjetos[posicionActual]);
                    PlayerPrefs.SetString("objetoDescripcionActualCompra", descripcionObjetos[posicionActual]);
                    mensajeCompra.SetActive(true);
                }
                else
                {
                    mensajeError.SetActive(true);

                    if (Idiomas.idioma != "Spanish")
                    {
                        PlayerPrefs.SetString("errorActualCompra", "Not enough currencies");
                    }
                    else
                    {
                        PlayerPrefs.SetString("errorActualCompra", "Monedas insuficientes");
                    }
                }
            }
            else if (permiso.Equals("tienda1"))
            {

               // Requests the pack by its Soomla item id. Clearing bloquearTienda right away lets
               // the shop take new input while the store handles the purchase.
               Soomla.StoreInventory.BuyItem("shinobi_coins_1000");
                SemaforosMando.bloquearTienda = false;
				PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas", 1);


            }
            else if (permiso.Equals("tienda2"))
            {

                Soomla.StoreInventory.BuyItem("shinobi_coins_5000");
                SemaforosMando.bloquearTienda = false;
				PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas", 2);
	
			}

            else if (permiso.Equals("tienda3"))
            {

                Soomla.StoreInventory.BuyItem("shinobi_coins_10000");
                SemaforosMando.bloquearTienda = false;
				PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);
				PlayerPrefs.SetInt("paquetemonedas", 3);	

            }
        
            else
            {
                // There is no "vacio" check on this path: empty slots also show the error panel
                // with the not-found text.
                SemaforosMando.errorOk = true;
                Debug.Log(permiso);
                mensajeError.SetActive(true);
                PlayerPrefs.SetString("errorActualCompra", permiso);

            }


        }
    }

   

    /// <summary>
    /// Turns an item name into a verdict string. "ok" means it may be bought with coins, "tienda1"
    /// to "tienda3" mean a coin pack, and any other value is a message shown as is. Unknown names
    /// fall to the default error text.
    /// </summary>
    private string permitirComprarObjeto(string objeto)
    {
        // Free inventory slots; items that need them compare against this count.
        int huecos = PlayerPrefs.GetInt("huecos");
        int veces = 0;
        string permitido = "ok";

        switch (objeto)
        {
            // Three-piece items need three free slots. For example, with huecos 2 the check 2 < 3
            // holds and the error text is returned.
            case "3Escudos":
                if (huecos < 3)
                {

                    permitido = "No tienes huecos libres para 3 escudos";

                }
                break;
            case "Escudo5M":
                if (huecos < 1)
                {
                    permitido = "No tienes hueco libre para Escudo5m";
                }
                break;
            case "Invisible5M":
                if (huecos < 1)
                {
                    permitido = "No tienes hueco libre para Invisible";

                }
                break;
            case "Arsenal":
                if (huecos < 3)
                {
                    permitido = "No tienes huecos libres para Arsenal";
                }
                break;
            // This item has no slot or level requirement.
            case "Resucitar":
                permitido = "ok";
                break;

            // Level items read a per-area counter and unlock the Nth level once the counter
            // reaches N. For example, "NIVEL A1L3" with A1 = 2 fails because 2 >= 3 is false.
            case "NIVEL A0L1":
                veces = PlayerPrefs.GetInt("A0");
                if (veces >= 1)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A0L2":
                veces = PlayerPrefs.GetInt("A0");
                if (veces >= 2)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;

            case "NIVEL A1L1":
                veces = PlayerPrefs.GetInt("A1");
                if (veces >= 1)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;

            case "NIVEL A1L2":
                veces = PlayerPrefs.GetInt("A1");
                if (veces >= 2)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A1L3":
                veces = PlayerPrefs.GetInt("A1");
                if (veces >= 3)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nnivel aun no superado";
                }
                break;
            case "NIVEL A1L4":
                veces = PlayerPrefs.GetInt("A1");
                if (veces >= 4)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A1L5":
                veces = PlayerPrefs.GetInt("A1");
                if (veces >= 5)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;

            case "NIVEL A1L6":
                veces = PlayerPrefs.GetInt("A1");
                if (veces >= 6)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A1L7":
                veces = PlayerPrefs.GetInt("A1");
                if (veces >= 7)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A1L8":
                veces = PlayerPrefs.GetInt("A1");
                if (veces >= 8)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;

            case "NIVEL A1L9":
                veces = PlayerPrefs.GetInt("A1");
                if (veces >= 9)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;

            case "NIVEL A2L1":
                veces = PlayerPrefs.GetInt("A2");
                if (veces >= 1)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;

            case "NIVEL A2L2":
                veces = PlayerPrefs.GetInt("A2");
                if (veces >= 2)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A2L3":
                veces = PlayerPrefs.GetInt("A2");
                if (veces >= 3)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A2L4":
                veces = PlayerPrefs.GetInt("A2");
                if (veces >= 4)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A2L5":
                veces = PlayerPrefs.GetInt("A2");
                if (veces >= 5)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nnivel aun no superado";
                }
                break;
            case "NIVEL A3L1":
                veces = PlayerPrefs.GetInt("A3");
                if (veces >= 1)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;

            case "NIVEL A3L2":
                veces = PlayerPrefs.GetInt("A3");
                if (veces >= 2)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A3L3":
                veces = PlayerPrefs.GetInt("A3");
                if (veces >= 3)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A3L4":
                veces = PlayerPrefs.GetInt("A3");
                if (veces >= 4)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            case "NIVEL A3L5":
                veces = PlayerPrefs.GetInt("A3");
                if (veces >= 5)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;

            case "NIVEL A3L6":
                veces = PlayerPrefs.GetInt("A3");
                if (veces >= 6)
                {
                    permitido = "ok";
                }
                else
                {
                    permitido = "Nivel aun no superado";
                }
                break;
            // Coin packs map to tags that the callers test with Equals, and with
            // Contains("tienda") when deciding what to dim.
            case "1000M":
                permitido = "tienda1";
                break;
            case "5000M":
                permitido = "tienda2";
                break;
            case "10000M":
                permitido = "tienda3";
                break;
            // Any name not listed here, including "vacio", returns this message.
            default:
                permitido = "Error: objeto no encontrado";
                break;
        }

        return permitido;
	}
		
    /// <summary>
    /// Maps positions 0, 1 and 2 to fixed product ids; every other position returns the same id as
    /// position 2.
    /// </summary>
    public string devolverIdObjetoSegunPosicion(int pos)
    {

        switch (pos)
        {
            case 0: return "000001016329";
            case 1: return "000001016330";
            case 2: return "000001016332";

        }

		return "000001016332";
    }








    /// <summary>
    /// Called by IAPSamsungManager with the product list. It rebuilds m_Log as a count header
    /// followed by one block per item, then writes it to the Unity console.
    /// </summary>
    public void retrieveItemInfoSuccessEvent(List<IAPSamsungItem> ItemList)
    {
        m_Log = "retrieveItemInfoSuccess: " + ItemList.Count;

        foreach (IAPSamsungItem Item in ItemList)
        {

            m_Log = m_Log + "\n" + "########################";
            m_Log = m_Log + "\n" + "ItemID: " + Item.ProductID;
            m_Log = m_Log + "\n" + "ItemName: " + Item.Name;
            m_Log = m_Log + "\n" + "ItemDescription: " + Item.Description;
            m_Log = m_Log + "\n" + "ItemPrice: " + Item.Price;
        }

        Debug.Log(m_Log);
    }

    /// <summary>
    /// Failure callbacks replace m_Log with the error, so the next pack purchase message shows that
    /// error text.
    /// </summary>
    public void retrieveItemInfoFailureEvent(string Error)
    {
        m_Log = "retrieveItemInfoFailure: " + Error;
    }

    /// <summary>
    /// Builds the same block layout as retrieveItemInfoSuccessEvent for purchased items, but does
    /// not write it to the console.
    /// </summary>
    public void retrievePurchasedItemInfoSuccessEvent(List<IAPSamsungItem> PurchasedItemList)
    {
        m_Log = "retrievePurchasedItemInfoSuccess: " + PurchasedItemList.Count;

        foreach (IAPSamsungItem Item in PurchasedItemList)
        {

            m_Log = m_Log + "\n" + "########################";
            m_Log = m_Log + "\n" + "ItemID: " + Item.ProductID;
            m_Log = m_Log + "\n" + "ItemName: " + Item.Name;
            m_Log = m_Log + "\n" + "ItemDescription: " + Item.Description;
            m_Log = m_Log + "\n" + "ItemPrice: " + Item.Price;
        }
    }

    public void retrievePurchasedItemInfoFailureEvent(string Error)
    {
        m_Log = "retrievePurchasedItemInfoFailureEvent: " + Error;
    }

    /// <summary>
    /// Replaces m_Log with the purchased product id; the purchase branches read it the next time
    /// they build "mensajecompra".
    /// </summary>
    public void purchasedItemSuccessEvent(string ProductID)
    {
        m_Log = "purchasedItemSuccessEvent: " + ProductID;
    }

    /// <summary>
    /// Replaces m_Log with the store's purchase error text.
    /// </summary>
    public void purchasedItemFailureEvent(string Error)
    {
        m_Log = "purchasedItemFailureEvent: " + Error;
    }

}
