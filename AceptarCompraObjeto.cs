/*
 * Confirms a coin purchase in the in-game store, started either by the Fire2 button while
 * SemaforosMando.comprarOk is set or by a mouse click on this object. Both paths read the pending
 * item name and price from PlayerPrefs and check the pair against the parallel arrays in
 * MostrarObjeto. If the player has enough coins, addObjetoAHueco grants the item, the price is
 * deducted, the coin counter is refreshed and the purchase prompt is replaced by the confirmation
 * message. While enabled, the component also listens to the IAPSamsungManager events, whose
 * handlers write a text summary into the static m_Log that comprarMonedas inspects. Coins,
 * inventory counts and level unlocks all live in PlayerPrefs keys shared with other scripts.
 */
using UnityEngine;
using System.Collections.Generic;

public class AceptarCompraObjeto : MonoBehaviour
{

    /// <summary>
    /// Purchase prompt; both purchase paths hide it at the end whether or not the purchase went
    /// through.
    /// </summary>
    public GameObject mensajeCompra;
    /// <summary>
    /// Object whose TextMesh shows the coin balance; it needs a TextMesh component, because the
    /// text is written straight through GetComponent after every balance change.
    /// </summary>
    public GameObject numContadorMonedas;
    /// <summary>
    /// Confirmation shown only after a successful coin purchase.
    /// </summary>
    public GameObject mensajeCompradoOK;
    public AudioClip clickamos;

    private string m_note;

    /// <summary>
    /// Static, so it is shared by every instance of this class. It stays null until one of the IAP
    /// handlers runs, and each handler replaces its whole text.
    /// </summary>
    public static string m_Log = null;
    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable keeps the static events from calling this
    /// component after it is disabled or destroyed.
    /// </summary>
    void OnEnable()
    {

        IAPSamsungManager.retrieveItemInfoSuccessEvent += retrieveItemInfoSuccessEvent;
        IAPSamsungManager.retrieveItemInfoFailureEvent += retrieveItemInfoFailureEvent;

        IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent += retrievePurchasedItemInfoSuccessEvent;
        IAPSamsungManager.retrievePurchasedItemInfoFailureEvent += retrievePurchasedItemInfoFailureEvent;

        IAPSamsungManager.purchasedItemSuccessEvent += purchasedItemSuccessEvent;
        IAPSamsungManager.purchasedItemFailureEvent += purchasedItemFailureEvent;
    }

    void OnDisable()
    {
        IAPSamsungManager.retrieveItemInfoSuccessEvent -= retrieveItemInfoSuccessEvent;
        IAPSamsungManager.retrieveItemInfoFailureEvent -= retrieveItemInfoFailureEvent;

        IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent -= retrievePurchasedItemInfoSuccessEvent;
        IAPSamsungManager.retrievePurchasedItemInfoFailureEvent -= retrievePurchasedItemInfoFailureEvent;

        IAPSamsungManager.purchasedItemSuccessEvent -= purchasedItemSuccessEvent;
        IAPSamsungManager.purchasedItemFailureEvent -= purchasedItemFailureEvent;
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Controller path: it only acts while the comprarOk flag is set.
        if (Input.GetButtonDown("Fire2"))
        {
            if (SemaforosMando.comprarOk == true)
            {
                ManagerSonido.sonarFinal = true;
                // Clearing the flag before the purchase makes one press use up one confirmation,
                // so a second press buys nothing until something sets comprarOk again.
                SemaforosMando.comprarOk = false;


                // PlayerPrefs returns an empty string and 0 for missing keys, so when no item is
                // pending the name check below rejects the attempt.
                string objetoCompra = PlayerPrefs.GetString("objetoActualCompra");
                int objetoPrecio = PlayerPrefs.GetInt("objetoPrecioActualCompra");
                string compraMandado = objetoCompra + "," + objetoPrecio;
                Debug.Log(compraMandado);


                // If the name is empty, nothing is bought, but the prompt is still hidden after
                // this block.
                if (objetoCompra != null && objetoCompra != string.Empty)
                {
                    // Both the name and the stored price must match the catalog. A price in
                    // PlayerPrefs that differs from the catalog price rejects the purchase.
                    if (ComprobarObjetoExiste(objetoCompra,objetoPrecio))
                    {
                        int monedas = PlayerPrefs.GetInt("monedas");

                        // Worked example: 500 coins and a price of 300 leaves 200, so the purchase
                        // goes through. A price of 600 gives -100 and is refused. An exact balance
                        // of 300 is allowed and ends at 0.
                        if (monedas - objetoPrecio >= 0)
                        {
                                // The item is granted before the coins are deducted, and the
                                // string this call returns is not checked.
                                addObjetoAHueco(objetoCompra);

                                monedas = monedas - objetoPrecio;
                                PlayerPrefs.SetInt("monedas", monedas);
                                numContadorMonedas.GetComponent<TextMesh>().text = monedas.ToString();
                                Debug.Log("comprado");
                                mensajeCompra.SetActive(false);  
                                // Tells other scripts through the shared flag that a purchase has
                                // completed.
                                SemaforosMando.compradoOk = true;
                                mensajeCompradoOK.SetActive(true);
                        }
                        else
                        {
                            Debug.Log("no comprado: insuficientes monedas");
                        }
                    }
                    else
                    {
                        Debug.Log("no comprado");
                    }

                }
                // Runs on every path once comprarOk was set, including refusals.
                mensajeCompra.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Unity calls this when the object's collider is clicked. It follows the same steps as the
    /// controller path but has no comprarOk gate, and clearing comprarOk here also cancels any
    /// pending controller confirmation.
    /// </summary>
    void OnMouseDown()
    {
        ManagerSonido.sonarFinal = true;
        SemaforosMando.comprarOk = false;
        string objetoCompra = PlayerPrefs.GetString("objetoActualCompra");
        int objetoPrecio = PlayerPrefs.GetInt("objetoPrecioActualCompra");

        string compraMandado = objetoCompra + "," + objetoPrecio;
        Debug.Log(compraMandado);

            if (objetoCompra != null && objetoCompra != string.Empty)
            {
                if (ComprobarObjetoExiste(objetoCompra,objetoPrecio))
                {
                int monedas = PlayerPrefs.GetInt("monedas");

                if (monedas - objetoPrecio >= 0)
                {
                    addObjetoAHueco(objetoCompra);

                    monedas = monedas - objetoPrecio;
                    PlayerPrefs.SetInt("monedas", monedas);
                    numContadorMonedas.GetComponent<TextMesh>().text = monedas.ToString();
                    Debug.Log("comprado");
                    mensajeCompra.SetActive(false);
                    SemaforosMando.compradoOk = true;
                    mensajeCompradoOK.SetActive(true);
                }
                else
                {
                    Debug.Log("no comprado: insuficientes monedas");
                }
            }
            else
                {
                    Debug.Log("no comprado");
                }

            }
        mensajeCompra.SetActive(false);
    }


    /// <summary>
    /// Only "1000M" does any work: it starts a store purchase and then, right away, stores m_Log
    /// under "mensajecompra" and adds 1000 coins if m_Log contains "SuccessEvent". Among the
    /// handlers, only purchasedItemSuccessEvent writes that text. For example, with 2500 coins and
    /// a matching m_Log the balance becomes 3500. Otherwise "1000M", "5000M" and "10000M" fall
    /// through and return "ok" with no change, and any other name returns the error string.
    /// </summary>
    private string comprarMonedas(string objeto)
    {
        switch (objeto)
        {
          case ("1000M"):
                
                   IAPSamsung.purchaseProduct(1, "YOUR_ITEM_GROUP_ID", "YOUR_ITEM_ID");
                    PlayerPrefs.SetString("mensajecompra", m_Log);
                    if (m_Log.Contains("SuccessEvent") == true)
                    {
                        int monedasNow = PlayerPrefs.GetInt("monedas");
                        monedasNow = monedasNow + 1000;
                        PlayerPrefs.SetInt("monedas", monedasNow);
                        numContadorMonedas.GetComponent<TextMesh>().text = monedasNow.ToString();
              
                     return "ok";

                    }
            break;
          case ("5000M"):
            break;
           case ("10000M"):
            break;
    default:
                return "Error: objeto no encontrado";
}
            return "ok";
        

    }

    /// <summary>
    /// Applies the item's effect to PlayerPrefs and returns "ok", or an error string for unknown
    /// names. Shield and invisibility purchases add one item and use up one slot; for example,
    /// huecos 2 and a count of 0 become 1 and 1. Nothing here stops huecos from going below zero.
    /// </summary>
    private string addObjetoAHueco(string objeto)
    {

        int huecos = PlayerPrefs.GetInt("huecos");
        // For a missing key this reads 0, so a first purchase starts from 0.
        int objetoCantidad = PlayerPrefs.GetInt(objeto);
        string resultado = "ok";


        switch (objeto)
        {
            // Sets a fixed count of 3 rather than adding to it, and sets the slot count to 0.
            case ("3Escudos"):
                PlayerPrefs.SetInt(objeto, 3);
                PlayerPrefs.SetInt("huecos", 0);
                break;
            case ("Escudo5M"):
                PlayerPrefs.SetInt(objeto, objetoCantidad + 1);             
                PlayerPrefs.SetInt("huecos", huecos - 1);
                break;
            case ("Invisible5M"):
                PlayerPrefs.SetInt(objeto, objetoCantidad + 1);
                PlayerPrefs.SetInt("huecos", huecos - 1);
                break;
            // Sets the item count to 3, flags the three weapon keys and sets huecos to 0.
            case ("Arsenal"):
                PlayerPrefs.SetInt(objeto, 3);
                PlayerPrefs.SetInt("ArsenalBallesta", 1);
                PlayerPrefs.SetInt("ArsenalCuchillo", 1);
                PlayerPrefs.SetInt("ArsenalBomba", 1);
                PlayerPrefs.SetInt("huecos", 0);
                break;
            // Adds one without changing huecos.
            case ("Resucitar"):
                PlayerPrefs.SetInt(objeto, objetoCantidad + 1);
                break;
              // Each level case sets the three keys with that level's prefix and the suffixes t, a
              // and c to 1. These cases leave huecos and the item-name key alone.
              case ("NIVEL A0L1"):
                PlayerPrefs.SetInt("a0l1t", 1);
                PlayerPrefs.SetInt("a0l1a", 1);
                PlayerPrefs.SetInt("a0l1c", 1);
                break;
            case ("NIVEL A0L2"):
                PlayerPrefs.SetInt("a0l2t", 1);
                PlayerPrefs.SetInt("a0l2a", 1);
                PlayerPrefs.SetInt("a0l2c", 1);
                break;
            case ("NIVEL A1L1"):
                PlayerPrefs.SetInt("a1l1t", 1);
                PlayerPrefs.SetInt("a1l1a", 1);
                PlayerPrefs.SetInt("a1l1c", 1);
                break;
            case ("NIVEL A1L2"):
                PlayerPrefs.SetInt("a1l2t", 1);
                PlayerPrefs.SetInt("a1l2a", 1);
                PlayerPrefs.SetInt("a1l2c", 1);
                break;
            case ("NIVEL A1L3"):
                PlayerPrefs.SetInt("a1l3t", 1);
                PlayerPrefs.SetInt("a1l3a", 1);
                PlayerPrefs.SetInt("a1l3c", 1);
                break;
            case ("NIVEL A1L4"):
                PlayerPrefs.SetInt("a1l4t", 1);
                PlayerPrefs.SetInt("a1l4a", 1);
                PlayerPrefs.SetInt("a1l4c", 1);
                break;
            case ("NIVEL A1L5"):
                PlayerPrefs.SetInt("a1l5t", 1);
                PlayerPrefs.SetInt("a1l5a", 1);
                PlayerPrefs.SetInt("a1l5c", 1);
                break;
            case ("NIVEL A1L6"):
                PlayerPrefs.SetInt("a1l6t", 1);
                PlayerPrefs.SetInt("a1l6a", 1);
                PlayerPrefs.SetInt("a1l6c", 1);
                break;
            case ("NIVEL A1L7"):
                PlayerPrefs.SetInt("a1l7t", 1);
                PlayerPrefs.SetInt("a1l7a", 1);
                PlayerPrefs.SetInt("a1l7c", 1);
                break;
            case ("NIVEL A1L8"):
                PlayerPrefs.SetInt("a1l8t", 1);
                PlayerPrefs.SetInt("a1l8a", 1);
                PlayerPrefs.SetInt("a1l8c", 1);
                break;
            case ("NIVEL A1L9"):
                PlayerPrefs.SetInt("a1l9t", 1);
                PlayerPrefs.SetInt("a1l9a", 1);
                PlayerPrefs.SetInt("a1l9c", 1);
                break;
            case ("NIVEL A2L1"):
                PlayerPrefs.SetInt("a2l1t", 1);
                PlayerPrefs.SetInt("a2l1a", 1);
                PlayerPrefs.SetInt("a2l1c", 1);
                break;
            case ("NIVEL A2L2"):
                PlayerPrefs.SetInt("a2l2t", 1);
                PlayerPrefs.SetInt("a2l2a", 1);
                PlayerPrefs.SetInt("a2l2c", 1);
                break;
            case ("NIVEL A2L3"):
                PlayerPrefs.SetInt("a2l3t", 1);
                PlayerPrefs.SetInt("a2l3a", 1);
                PlayerPrefs.SetInt("a2l3c", 1);
                break;
            case ("NIVEL A2L4"):
                PlayerPrefs.SetInt("a2l4t", 1);
                PlayerPrefs.SetInt("a2l4a", 1);
                PlayerPrefs.SetInt("a2l4c", 1);
                break;
            case ("NIVEL A2L5"):
                PlayerPrefs.SetInt("a2l5t", 1);
                PlayerPrefs.SetInt("a2l5a", 1);
                PlayerPrefs.SetInt("a2l5c", 1);
                break;
            case ("NIVEL A3L1"):
                PlayerPrefs.SetInt("a3l1t", 1);
                PlayerPrefs.SetInt("a3l1a", 1);
                PlayerPrefs.SetInt("a3l1c", 1);
                break;
            case ("NIVEL A3L2"):
                PlayerPrefs.SetInt("a3l2t", 1);
                PlayerPrefs.SetInt("a3l2a", 1);
                PlayerPrefs.SetInt("a3l2c", 1);
                break;
            case ("NIVEL A3L3"):
                PlayerPrefs.SetInt("a3l3t", 1);
                PlayerPrefs.SetInt("a3l3a", 1);
                PlayerPrefs.SetInt("a3l3c", 1);
                break;
            case ("NIVEL A3L4"):
                PlayerPrefs.SetInt("a3l4t", 1);
                PlayerPrefs.SetInt("a3l4a", 1);
                PlayerPrefs.SetInt("a3l4c", 1);
                break;
            case ("NIVEL A3L5"):
                PlayerPrefs.SetInt("a3l5t", 1);
                PlayerPrefs.SetInt("a3l5a", 1);
                PlayerPrefs.SetInt("a3l5c", 1);
                break;
            case ("NIVEL A3L6"):
                PlayerPrefs.SetInt("a3l6t", 1);
                PlayerPrefs.SetInt("a3l6a", 1);
                PlayerPrefs.SetInt("a3l6c", 1);
                break;
            // Unknown names change nothing. Only the result string reports them, and the callers
            // ignore it.
            default:
                resultado = "Error: objeto no encontrado";
                break;
        }
        // Logs the slot count after the change.
        Debug.Log(PlayerPrefs.GetInt("huecos"));
        return resultado;
    }

    /// <summary>
    /// Does a linear search for the first entry equal to the name, then compares the price at the
    /// same index, so the two catalog arrays must stay aligned. Example: names {"A","B"} with
    /// prices {100,200} accept ("B",200) and reject ("B",100) and ("C",100). With duplicate names,
    /// only the first entry's price counts.
    /// </summary>
    private bool ComprobarObjetoExiste (string objeto, int precio)
    {
        string[] nombreObjetos = MostrarObjeto.nombreObjetos;
        int[] precioObjetos = MostrarObjeto.precioObjetos;

        int contador = 0;

        bool existeObjeto = false;
        bool precioOk = false;


        while(contador < nombreObjetos.Length && !existeObjeto)
        {
            if (nombreObjetos[contador].Equals(objeto))
            {
                existeObjeto = true;
            }
            else
            {
                contador++;
            }
        }

        // If the name is not found, contador equals the array length, and the existeObjeto test
        // short-circuits before that index is read.
        if(existeObjeto && precioObjetos[contador] == precio)
        {
            precioOk = true;
        }
       
        if(existeObjeto && precioOk)
        {
            return true;
        }
        else
        {
            return false;
        }

      
    }



    /// <summary>
    /// Builds a multi-line summary, with the item count followed by one block per item, and logs it
    /// to the console.
    /// </summary>
    public void retrieveItemInfoSuccessEvent(List<IAPSamsungItem> ItemList)
    {
        m_Log = "retrieveItemInfoSuccess: " + ItemList.Count;
        foreach (IAPSamsungItem Item in ItemList)
        {
            m_Log += "\n########################";
            m_Log += "\nItemID: " + Item.ProductID;
            m_Log += "\nItemName: " + Item.Name;
            m_Log += "\nItemDescription: " + Item.Description;
            m_Log += "\nItemPrice: " + Item.Price;
        }
        Debug.Log(m_Log);
    }

    public void retrieveItemInfoFailureEvent(string Error)
    {
        m_Log = "retrieveItemInfoFailure: " + Error;
    }

    /// <summary>
    /// Builds the same kind of summary for already purchased items but does not log it.
    /// </summary>
    public void retrievePurchasedItemInfoSuccessEvent(List<IAPSamsungItem> PurchasedItemList)
    {
        m_Log = "retrievePurchasedItemInfoSuccess: " + PurchasedItemList.Count;
        foreach (IAPSamsungItem Item in PurchasedItemList)
        {
            m_Log += "\n########################";
            m_Log += "\nItemID: " + Item.ProductID;
            m_Log += "\nItemName: " + Item.Name;
            m_Log += "\nItemDescription: " + Item.Description;
            m_Log += "\nItemPrice: " + Item.Price;
        }
    }

    public void retrievePurchasedItemInfoFailureEvent(string Error)
    {
        m_Log = "retrievePurchasedItemInfoFailureEvent: " + Error;
    }

    /// <summary>
    /// This is the only handler text that contains "SuccessEvent", the marker comprarMonedas looks
    /// for.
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
