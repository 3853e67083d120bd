/*
 * Confirms a coin purchase in the revive store, using the same steps as AceptarCompraObjeto but
 * checking names and prices against the arrays in MostrarObjetoTiendaRevive. The Fire2 button,
 * while SemaforosMando.comprarOk is set, or a mouse click on the object reads the pending item and
 * price from PlayerPrefs, validates them, and if the balance covers the price grants the item,
 * deducts the coins and shows the confirmation. Its IAP event handlers write summaries into this
 * class's own static m_Log, which is separate from AceptarCompraObjeto.m_Log, and comprarMonedas
 * reads it after starting a store purchase. All game state goes through shared PlayerPrefs keys.
 */
using UnityEngine;
using System.Collections.Generic;

public class AceptarCompraObjetoTiendaRevive : MonoBehaviour
{

    /// <summary>
    /// Purchase prompt, hidden after every attempt on either input path.
    /// </summary>
    public GameObject mensajeCompra;
    /// <summary>
    /// Must carry a TextMesh, which shows the coin balance after each deduction or credit.
    /// </summary>
    public GameObject numContadorMonedas;
    /// <summary>
    /// Shown only after a successful purchase.
    /// </summary>
    public GameObject mensajeCompradoOK;
    public AudioClip clickamos;

    private string m_note;

    /// <summary>
    /// Shared by all instances of this class and overwritten by each IAP handler. It is null until
    /// the first handler call.
    /// </summary>
    public static string m_Log = null;
    /// <summary>
    /// The subscriptions here are matched one for one in OnDisable, so the static events stop
    /// reaching this component once it is disabled.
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
        // Button path; it does nothing unless a confirmation is pending in comprarOk.
        if (Input.GetButtonDown("Fire2"))
        {
            if (SemaforosMando.comprarOk == true)
            {
                ManagerSonido.sonarFinal = true;
                // Uses up the pending confirmation, so holding or repeating the button cannot
                // trigger a second purchase.
                SemaforosMando.comprarOk = false;


                // Missing keys come back as an empty name and price 0.
                string objetoCompra = PlayerPrefs.GetString("objetoActualCompra");
                int objetoPrecio = PlayerPrefs.GetInt("objetoPrecioActualCompra");
                string compraMandado = objetoCompra + "," + objetoPrecio;
                Debug.Log(compraMandado);


                // With no pending item, the block is skipped and only the prompt is hidden.
                if (objetoCompra != null && objetoCompra != string.Empty)
                {
                    // Rejects names that are not in the revive catalog and prices that differ from
                    // the catalog entry.
                    if (ComprobarObjetoExiste(objetoCompra,objetoPrecio))
                    {
                        int monedas = PlayerPrefs.GetInt("monedas");

                        // For example, 120 coins with a price of 100 leaves 20 and succeeds, while
                        // a price of 150 would give -30 and is refused.
                        if (monedas - objetoPrecio >= 0)
                        {
                                // The grant runs first and its result is ignored, so the coins are
                                // always deducted once validation has passed.
                                addObjetoAHueco(objetoCompra);

                                monedas = monedas - objetoPrecio;
                                PlayerPrefs.SetInt("monedas", monedas);
                                numContadorMonedas.GetComponent<TextMesh>().text = monedas.ToString();
                                Debug.Log("comprado");
                                mensajeCompra.SetActive(false);  
                                // Shared flag that other scripts read after a completed purchase.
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
                // Reached whether or not the purchase succeeded.
                mensajeCompra.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Click path: the same checks and effects as the button path, without needing comprarOk, and
    /// it clears that flag so a pending button confirmation is dropped.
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
    /// For "1000M", this starts a store purchase and immediately checks m_Log for "SuccessEvent",
    /// which only purchasedItemSuccessEvent writes; on a match it adds 1000 coins, so 0 becomes
    /// 1000. It copies m_Log into "mensajecompra" before the check. "5000M", "10000M" and an
    /// unmatched "1000M" reach the final return "ok" unchanged, and other names get the error
    /// string.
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
    /// Updates the item's count, the slot count or level keys in PlayerPrefs according to the item
    /// name, then returns "ok" or an error for names with no case.
    /// </summary>
    private string addObjetoAHueco(string objeto)
    {

        int huecos = PlayerPrefs.GetInt("huecos");
        // Reads 0 when the item has never been bought.
        int objetoCantidad = PlayerPrefs.GetInt(objeto);
        string resultado = "ok";


        switch (objeto)
        {
            // Overwrites the count with 3 and empties the slots.
            case ("3Escudos"):
                PlayerPrefs.SetInt(objeto, 3);
                PlayerPrefs.SetInt("huecos", 0);
                break;
            // Adds one shield and takes one slot; with huecos at 0 the result is -1, since there
            // is no lower bound.
            case ("Escudo5M"):
                PlayerPrefs.SetInt(objeto, objetoCantidad + 1);             
                PlayerPrefs.SetInt("huecos", huecos - 1);
                break;
            case ("Invisible5M"):
                PlayerPrefs.SetInt(objeto, objetoCantidad + 1);
                PlayerPrefs.SetInt("huecos", huecos - 1);
                break;
            // Sets a count of 3, enables the three weapon keys and sets huecos to 0.
            case ("Arsenal"):
                PlayerPrefs.SetInt(objeto, 3);
                PlayerPrefs.SetInt("ArsenalBallesta", 1);
                PlayerPrefs.SetInt("ArsenalCuchillo", 1);
                PlayerPrefs.SetInt("ArsenalBomba", 1);
                PlayerPrefs.SetInt("huecos", 0);
                break;
            // Adds one revive without using a slot.
            case ("Resucitar"):
                PlayerPrefs.SetInt(objeto, objetoCantidad + 1);
                break;
              // Level purchases set the t, a and c keys for that level to 1 and do not touch
              // huecos.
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
            // Leaves PlayerPrefs unchanged and only changes the returned text.
            default:
                resultado = "Error: objeto no encontrado";
                break;
        }
        Debug.Log(PlayerPrefs.GetInt("huecos"));
        return resultado;
    }

    /// <summary>
    /// Searches the revive catalog's name array for the first match, then compares the price stored
    /// at the same index. Both arrays must therefore list items in the same order.
    /// </summary>
    private bool ComprobarObjetoExiste (string objeto, int precio)
    {
        string[] nombreObjetos = MostrarObjetoTiendaRevive.nombreObjetos;
        int[] precioObjetos = MostrarObjetoTiendaRevive.precioObjetos;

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

        // When the search fails, contador has reached the array length, and the short-circuit on
        // existeObjeto keeps that index from being read.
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
    /// Writes the item count and each item's ID, name, description and price into m_Log, then
    /// prints it to the console.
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
    /// Same summary format for purchased items, without printing it.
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
    /// The "SuccessEvent" text written here is what comprarMonedas treats as a completed purchase.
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
