/*
 * Shows one shop item at a time and handles attempts to buy it. Start fills three parallel
 * 30-entry tables (package name, description, price) and spawns the prefab at the current index
 * above this object. Each frame, Update listens for the Jump button, notices when the shared
 * static `posicion` differs from the index on display, and watches the "monedas" and "huecos"
 * PlayerPrefs values so it can retint the price and fade the item. A purchase attempt, by Jump or
 * by mouse click, asks permitirComprarObjeto for a verdict string that selects one of three
 * outcomes: the confirmation panel, a Soomla coin-pack purchase, or the error panel. The state
 * shared with other scripts lives in SemaforosMando static flags, PlayerPrefs keys, and the static
 * m_Log text written by the Samsung IAP event handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Unity raises OnMouseDown only when this GameObject has a Collider. Both purchase paths call
/// GetComponent&lt;AudioSource&gt;() and use the result directly, so they need an AudioSource on
/// the same object.
/// </summary>
public class MostrarObjeto3 : MonoBehaviour
{

    /// <summary>
    /// Prefabs are indexed the same way as nombreObjetos, precioObjetos and descripcionObjetos.
    /// Entry i of this array is the model for entry i of the tables, so reordering one without the
    /// others mismatches price and item. This array may be shorter than the 30-entry tables, which
    /// is why Update checks the index against objetos.Length.
    /// </summary>
    public GameObject[] objetos;
    /**
	 * Precio de cada uno de los objetos
	 * 
	 * */
    public static int[] precioObjetos;
    /**
	 * Nombre paquete de cada objeto
	 * 
	 * */
    public static string[] nombreObjetos;
    /// <summary>
    /// Filled in Start in English, or in Spanish when Idiomas.idioma is exactly "Spanish". The
    /// entry for the current index is copied into PlayerPrefs under "objetoDescripcionActualCompra"
    /// when a purchase is attempted.
    /// </summary>
    public static string[] descripcionObjetos;
    /// <summary>
    /// Set once in Start from objetos.Length. Because it is static, it can be read without a
    /// reference to this component.
    /// </summary>
    public static int longitudObjetos;
    /// <summary>
    /// The instance currently on display. Update destroys it and spawns a replacement whenever the
    /// index changes. Its material alpha is lowered to 0.4 when the verdict says the item cannot be
    /// bought.
    /// </summary>
    private GameObject ob;
    /// <summary>
    /// Static selected index, shared by every instance of this component and writable from
    /// anywhere. Update compares it with posicionActual each frame, so assigning a new value here
    /// is enough to switch the displayed item. Start resets it to posicionActual's initial value.
    /// </summary>
    public static int posicion = 0;
    /// <summary>
    /// Index this instance last displayed. It starts at 2, so the third prefab and table entry are
    /// shown first.
    /// </summary>
    private int posicionActual = 2;
    /// <summary>
    /// Panel activated when the verdict is "ok" and the player has enough coins. It is activated
    /// only after the selected item's name, price and description have been written to PlayerPrefs.
    /// </summary>
    public GameObject mensajeCompra;
    /// <summary>
    /// Price label. Its TextMesh shows the price, and the blue channel of its material color is set
    /// to 0 when the coins fall short and to 1 otherwise.
    /// </summary>
    public GameObject precioVentana;
    /// <summary>
    /// Panel activated when a purchase is refused. The refusal text is stored under the PlayerPrefs
    /// key "errorActualCompra" just before or after activation.
    /// </summary>
    public GameObject mensajeError;
    public GameObject numContadorMonedas;
    /// <summary>
    /// Played once at the start of every accepted purchase attempt, before the verdict is known.
    /// </summary>
    public AudioClip clickamos;
    /// <summary>
    /// Cached copy of PlayerPrefs "huecos" used to detect changes in Update. Start sets it to 3
    /// rather than reading the stored value, so the first frame where the stored value differs
    /// triggers a refresh.
    /// </summary>
    private int huecosLibresActuales;
    /// <summary>
    /// Cached copy of PlayerPrefs "monedas". Update compares it with the stored value to detect a
    /// change in coins, and both purchase paths reread it right before the price check.
    /// </summary>
    private int monedasActuales;

    /// <summary>
    /// Subscribes to static events and is paired with OnDisable. Because the events are static, a
    /// subscription left in place would keep this component referenced after it is disabled or
    /// destroyed.
    /// </summary>
    private void OnEnable()
    {
        //Associates methods to events
        IAPSamsungManager.retrieveItemInfoSuccessEvent += retrieveItemInfoSuccessEvent;
        IAPSamsungManager.retrieveItemInfoFailureEvent += retrieveItemInfoFailureEvent;
        IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent += retrievePurchasedItemInfoSuccessEvent;
        IAPSamsungManager.retrievePurchasedItemInfoFailureEvent += retrievePurchasedItemInfoFailureEvent;
        IAPSamsungManager.purchasedItemSuccessEvent += purchasedItemSuccessEvent;
        IAPSamsungManager.purchasedItemFailureEvent += purchasedItemFailureEvent;
    }

    private void OnDisable()
    {
        //Remove callback method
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
        // Writing the static index to match posicionActual means Update's first comparison finds
        // no change and does not respawn the item Start just created.
        posicion = posicionActual;
        longitudObjetos = objetos.Length;

        // ob is still null here, so the comparison with the prefab is true and one instance is
        // spawned 0.7 units above this object.
        if (ob != objetos[posicionActual])
        {
            // This local Vector3 shadows the static field `posicion` only inside this block; the
            // field itself is not changed.
            Vector3 posicion = new Vector3(transform.position.x, transform.position.y + 0.7f, transform.position.z);
            ob = (GameObject)Instantiate(objetos[posicionActual], posicion, Quaternion.identity);
        }

        // A fixed 3 rather than the stored value; see the field comment for the effect on Update's
        // change check.
        huecosLibresActuales = 3;
        monedasActuales = PlayerPrefs.GetInt("monedas");
        // Resets the "mensajecompra" key to a fixed text each time this component starts, before
        // any purchase branch can write a new message.
        PlayerPrefs.SetString("mensajecompra", "nadadedada");

        // Indices 0-4 are consumables (LISTA 1), 5-26 level rewards (LISTA 2) and 27-29 coin packs
        // (LISTA 3). Each string is also a case label in permitirComprarObjeto, so renaming one
        // without its case makes the verdict fall to the default error.
        nombreObjetos = new string[30];
        //LISTA 1
        nombreObjetos[0] = "3Escudos";
        nombreObjetos[1] = "Escudo5M";
        nombreObjetos[2] = "Invisible5M";
        nombreObjetos[3] = "Arsenal";
        nombreObjetos[4] = "Resucitar";
        //LISTA 2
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
        //LISTA 3
        nombreObjetos[27] = "1000M";
        nombreObjetos[28] = "5000M";
        nombreObjetos[29] = "10000M";

        // Any language value other than exactly "Spanish" receives the English texts.
        if (Idiomas.idioma != "Spanish")
        {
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
        }
        else
        {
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


        // Prices in coins for indices 0-26. The packs at 27-29 are marked with -1: Update shows a
        // fixed currency label for them instead of a number, and a -1 price passes any coin
        // comparison against a non-negative balance.
        precioObjetos = new int[30];
        //LISTA 1
        precioObjetos[0] = 300;
        precioObjetos[1] = 500;
        precioObjetos[2] = 500;
        precioObjetos[3] = 100;
        precioObjetos[4] = 1000;
        //LISTA 2
        precioObjetos[5] = 10000;
        precioObjetos[6] = 10000;
        precioObjetos[7] = 10000;
        precioObjetos[8] = 10000;
        precioObjetos[9] = 10000;
        precioObjetos[10] = 10000;
        precioObjetos[11] = 10000;
        precioObjetos[12] = 10000;
        precioObjetos[13] = 10000;
        precioObjetos[14] = 10000;
        precioObjetos[15] = 10000;
        precioObjetos[16] = 10000;
        precioObjetos[17] = 10000;
        precioObjetos[18] = 10000;
        precioObjetos[19] = 10000;
        precioObjetos[20] = 10000;
        precioObjetos[21] = 10000;
        precioObjetos[22] = 10000;
        precioObjetos[23] = 10000;
        precioObjetos[24] = 10000;
        precioObjetos[25] = 10000;
        precioObjetos[26] = 10000;
        //LISTA 3
        precioObjetos[27] = -1;
        precioObjetos[28] = -1;
        precioObjetos[29] = -1;

        // With the starting index 2 the price is 500. A balance of 300 takes the first branch and
        // sets blue to 0; a balance of 500 or more sets blue to 1.
        if (monedasActuales < precioObjetos[posicionActual])
        {
            Color c = precioVentana.renderer.material.color;
            c.b = 0;
            precioVentana.renderer.material.color = c;
        }
        else
        {
            Color c = precioVentana.renderer.material.color;
            c.b = 1;
            precioVentana.renderer.material.color = c;
        }

        // Start writes the numeric price for any index. Only Update swaps in the fixed label for
        // -1 prices.
        precioVentana.GetComponent<TextMesh>().text = precioObjetos[posicionActual].ToString();
        // In Start every verdict other than "ok" fades the item, including the "tienda" verdicts.
        // Update's refreshes, by contrast, leave coin packs at full opacity.
        string permisoCompra = permitirComprarObjeto(nombreObjetos[posicionActual]);
        if (ob != null)
        {
            if (!permisoCompra.Equals("ok"))
            {
                // renderer.material returns a material instance owned by this renderer, so the
                // fade affects only this spawned object and not the prefab. Nothing here raises
                // alpha back; only spawning a new instance shows the item opaque again.
                Color c = ob.renderer.material.color;
                c.a = 0.4f;
                ob.renderer.material.color = c;
            }
        }
    }

    void OnGUI()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The Jump button repeats the click path with a few differences.
        // SemaforosMando.bloquearTienda gates every attempt, and this path sets it to true. No
        // branch in Update clears it, so further attempts wait until something resets the flag.
        if (Input.GetButtonDown("Jump") && SemaforosMando.bloquearTienda == false)
        {
            GetComponent<AudioSource>().PlayOneShot(clickamos);
            // These flags are set before the verdict is computed, so they end up true whatever the
            // outcome.
            SemaforosMando.bloquearTienda = true;
            SemaforosMando.canceloCompra = true;
            SemaforosMando.comprarOk = true;
            string permisoCompra = permitirComprarObjeto(nombreObjetos[posicionActual]);

            if (permisoCompra.Equals("ok"))
            {
                // Coins are reread right before the comparison so that a change made since the
                // last frame counts.
                monedasActuales = PlayerPrefs.GetInt("monedas");

                // Example: "Resucitar" costs 1000. With 999 coins the error panel opens with the
                // localized "not enough" text; with 1000 the confirmation panel opens.
                if (monedasActuales >= precioObjetos[posicionActual])
                {
                    // These three keys are written before mensajeCompra is activated, so the
                    // values are already stored when the panel becomes active.
                    PlayerPrefs.SetString("objetoActualCompra", nombreObjetos[posicionActual]);
                    PlayerPrefs.SetInt("objetoPrecioActualCompra", precioObjetos[posicionActual]);
                    PlayerPrefs.SetString("objetoDescripcionActualCompra", descripcionObjetos[posicionActual]);

                    mensajeCompra.SetActive(true);
                }
                else
                {
                    // Unlike the matching branch in OnMouseDown, this insufficient-coins branch
                    // also sets SemaforosMando.errorOk.
                    mensajeError.SetActive(true);
                    SemaforosMando.errorOk = true;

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
            else if (permisoCompra.Equals("tienda1"))
            {
                // Coin packs are bought through Soomla with a fixed item ID per pack. m_Log is
                // read right after BuyItem returns, so the stored message holds whatever text the
                // most recent IAP event handler had left there at that moment.
                SemaforosMando.heIdoATienda = true;
                Soomla.StoreInventory.BuyItem("shinobi_coins_1000");

                PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);

                // Records which pack was requested: 1, 2 or 3 for tienda1, tienda2 or tienda3.
                PlayerPrefs.SetInt("paquetemonedas", 1);
            }
            else if (permisoCompra.Equals("tienda2"))
            {
                SemaforosMando.heIdoATienda = true;
                Soomla.StoreInventory.BuyItem("shinobi_coins_5000");

                PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);

                PlayerPrefs.SetInt("paquetemonedas", 2);
            }
            else if (permisoCompra.Equals("tienda3"))
            {
                SemaforosMando.heIdoATienda = true;
                Soomla.StoreInventory.BuyItem("shinobi_coins_10000");

                PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);

                PlayerPrefs.SetInt("paquetemonedas", 3);
            }
            else
            {
                // Any other verdict is itself the message text. It is logged, stored as the error
                // text and shown, for example the localized "level not yet passed" text for a
                // locked level reward.
                Debug.Log(permisoCompra);
                SemaforosMando.errorOk = true;
                mensajeError.SetActive(true);
                PlayerPrefs.SetString("errorActualCompra", permisoCompra);
            }
        }

        // Detects an index change made through the static field. Note that ob is destroyed before
        // the bounds check, so an out-of-range index leaves nothing on display.
        if (posicionActual != posicion)
        {
            posicionActual = posicion;

            // Unity carries out Destroy at the end of the frame. The old instance and the new one
            // therefore coexist for the rest of this frame.
            Destroy(ob);

            // Indices at or past objetos.Length blank the price label and spawn nothing.
            if (posicionActual < objetos.Length)
            {
                // After Destroy the field still points at the old instance until it is reassigned,
                // so this comparison with the prefab is true and a new instance is spawned.
                if (ob != objetos[posicionActual])
                {
                    Vector3 posicion = new Vector3(transform.position.x, transform.position.y + 0.7f, transform.position.z);
                    ob = (GameObject)Instantiate(objetos[posicionActual], posicion, Quaternion.identity);

                    // A -1 price marks a coin pack. It gets a fixed currency label and blue set to
                    // 1, and the coin comparison is skipped.
                    if (precioObjetos[posicionActual] == -1)
                    {
                        precioVentana.GetComponent<TextMesh>().text = "2.0 €";
                        Color c = precioVentana.renderer.material.color;
                        c.b = 1;
                        precioVentana.renderer.material.color = c;
                    }
                    else
                    {
                        // The same coin-based tint as in Start, using the cached balance rather
                        // than a fresh read.
                        if (monedasActuales < precioObjetos[posicionActual])
                        {
                            Color c = precioVentana.renderer.material.color;
                            c.b = 0;
                            precioVentana.renderer.material.color = c;
                        }
                        else
                        {
                            Color c = precioVentana.renderer.material.color;
                            c.b = 1;
                            precioVentana.renderer.material.color = c;
                        }

                        precioVentana.GetComponent<TextMesh>().text = precioObjetos[posicionActual].ToString();
                    }


                    string permisoCompra = permitirComprarObjeto(nombreObjetos[posicionActual]);
                    if (ob != null)
                    {
                        // Unlike Start, this leaves both "ok" and any verdict containing "tienda"
                        // at full opacity.
                        if (!permisoCompra.Equals("ok") && !permisoCompra.Contains("tienda"))
                        {
                            Color c = ob.renderer.material.color;
                            c.a = 0.4f;
                            ob.renderer.material.color = c;
                        }
                    }
                }
            }
            else
            {
                // The old instance was already destroyed above, so only the label needs clearing
                // here.
                precioVentana.GetComponent<TextMesh>().text = String.Empty;
            }
        }

        // PlayerPrefs are polled every frame, so a purchase or a change in free slots made by
        // other code refreshes the display. Example: buying "3Escudos" can drop "huecos" from 3 to
        // 0, after which its verdict becomes the "no free holes" text and the item fades.
        if ((monedasActuales != PlayerPrefs.GetInt("monedas")) || (huecosLibresActuales != PlayerPrefs.GetInt("huecos")))
        {
            monedasActuales = PlayerPrefs.GetInt("monedas");
            huecosLibresActuales = PlayerPrefs.GetInt("huecos");


            // For a pack price of -1, any non-negative balance takes the else branch and sets blue
            // to 1.
            if (monedasActuales < precioObjetos[posicionActual])
            {
                Color c = precioVentana.renderer.material.color;
                c.b = 0;
                precioVentana.renderer.material.color = c;
            }
            else
            {
                Color c = precioVentana.renderer.material.color;
                c.b = 1;
                precioVentana.renderer.material.color = c;
            }


            string permisoCompra = permitirComprarObjeto(nombreObjetos[posicionActual]);
            if (ob != null)
            {
                if (!permisoCompra.Equals("ok") && !permisoCompra.Contains("tienda"))
                {
                    Color c = ob.renderer.material.color;
                    c.a = 0.4f;
                    ob.renderer.material.color = c;
                }
            }
        }


    }

    /// <summary>
    /// Same flow as the Jump path in Update, with three differences. The description is stored
    /// before the verdict. The insufficient-coins branch does not set errorOk. All three coin-pack
    /// branches clear bloquearTienda.
    /// </summary>
    void OnMouseDown()
    {
        if (SemaforosMando.bloquearTienda == false)
        {
            GetComponent<AudioSource>().PlayOneShot(clickamos);
            SemaforosMando.bloquearTienda = true;
            SemaforosMando.canceloCompra = true;
            SemaforosMando.comprarOk = true;
            string permisoCompra = permitirComprarObjeto(nombreObjetos[posicionActual]);

            // Stored whatever the verdict is, so the key holds the current item's description even
            // when the attempt is refused.
            PlayerPrefs.SetString("objetoDescripcionActualCompra", descripcionObjetos[posicionActual]);

            if (permisoCompra.Equals("ok"))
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
            else if (permisoCompra.Equals("tienda1"))
            {
                SemaforosMando.heIdoATienda = true;
                // Clearing the gate here means a following click or Jump is accepted again right
                // after the pack purchase is started.
                SemaforosMando.bloquearTienda = false;
                Soomla.StoreInventory.BuyItem("shinobi_coins_1000");

                PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);

                PlayerPrefs.SetInt("paquetemonedas", 1);
            }
            else if (permisoCompra.Equals("tienda2"))
            {
                // Here the gate is cleared before BuyItem and heIdoATienda is set after it; the
                // end state of both flags is the same as in the tienda1 branch.
                SemaforosMando.bloquearTienda = false;
                Soomla.StoreInventory.BuyItem("shinobi_coins_5000");

                SemaforosMando.heIdoATienda = true;
                PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);

                PlayerPrefs.SetInt("paquetemonedas", 2);
            }
            else if (permisoCompra.Equals("tienda3"))
            {
                SemaforosMando.bloquearTienda = false;
                Soomla.StoreInventory.BuyItem("shinobi_coins_10000");

                SemaforosMando.heIdoATienda = true;
                PlayerPrefs.SetString("mensajecompra", "Acaba de comprar: " + m_Log);

                PlayerPrefs.SetInt("paquetemonedas", 3);
            }
            else
            {
                // Same handling of an unrecognised or refusing verdict as in the Jump path.
                Debug.Log(permisoCompra);
                SemaforosMando.errorOk = true;
                mensajeError.SetActive(true);
                PlayerPrefs.SetString("errorActualCompra", permisoCompra);
            }
        }
    }

    /**
	 * Devuelve un String que indica si un objeto se puede comprar o no segun unos criterios
	 * 
	 * */
    private string permitirComprarObjeto(string objeto)
    {
        // The verdict is "ok", one of "tienda1"/"tienda2"/"tienda3", or a localized refusal
        // message shown to the player. Callers compare it exactly with "ok" and the "tiendaN"
        // values, and Update also uses Contains("tienda"). PlayerPrefs.GetInt returns 0 for a
        // missing key, so with no "huecos" stored every slot-limited item is refused.
        int huecosLibres = PlayerPrefs.GetInt("huecos");
        int nivelActual = 0;
        // Defaults to "ok", so a case that does not refuse simply leaves the value as is.
        string resultado = "ok";
        switch (objeto)
        {
            //LISTA 1
            case "3Escudos":
                // "3Escudos" and "Arsenal" need at least 3 free slots, while "Escudo5M" and
                // "Invisible5M" need at least 1. Example: with huecos = 2, "Escudo5M" is "ok" but
                // "Arsenal" is refused.
                if (huecosLibres < 3)
                {
                    if (Idiomas.idioma != "Spanish")
                    {
                        resultado = "You don´t have free holes.";
                    }
                    else
                    {
                        resultado = "No tienes huecos libres";
                    }
                }
                break;
            case "Escudo5M":
                if (huecosLibres < 1)
                {
                    if (Idiomas.idioma != "Spanish")
                    {
                        resultado = "You don´t have free holes.";
                    }
                    else
                    {
                        resultado = "No tienes huecos libres";
                    }
                }
                break;
            case "Invisible5M":
                if (huecosLibres < 1)
                {
                    if (Idiomas.idioma != "Spanish")
                    {
                        resultado = "You don´t have free holes.";
                    }
                    else
                    {
                        resultado = "No tienes huecos libres";
                    }
                }
                break;
            case "Arsenal":
                if (huecosLibres < 3)
                {
                    if (Idiomas.idioma != "Spanish")
                    {
                        resultado = "You don´t have free holes.";
                    }
                    else
                    {
                        resultado = "No tienes huecos libres";
                    }
                }
                break;
            // "Resucitar" has no slot or level requirement; the price is checked later by the
            // caller.
            case "Resucitar":
                resultado = "ok";
                break;

            //LISTA 2
            case "NIVEL A0L1":
                // Entry "NIVEL AkLn" is allowed when the integer stored under key "Ak" is at least
                // n. Example: A1 = 4 unlocks A1L1 through A1L4 and refuses A1L5. A missing key
                // reads 0 and refuses all of them.
                nivelActual = PlayerPrefs.GetInt("A0");
                if (nivelActual >= 1)
                {
                    resultado = "ok";
                }
                else
                {
                    // This Spanish text, without a final period, acts as a marker that the block
                    // after the switch replaces with the localized message.
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A0L2":
                nivelActual = PlayerPrefs.GetInt("A0");
                if (nivelActual >= 2)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A1L1":
                nivelActual = PlayerPrefs.GetInt("A1");
                if (nivelActual >= 1)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A1L2":
                nivelActual = PlayerPrefs.GetInt("A1");
                if (nivelActual >= 2)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A1L3":
                nivelActual = PlayerPrefs.GetInt("A1");
                if (nivelActual >= 3)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A1L4":
                nivelActual = PlayerPrefs.GetInt("A1");
                if (nivelActual >= 4)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A1L5":
                nivelActual = PlayerPrefs.GetInt("A1");
                if (nivelActual >= 5)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A1L6":
                nivelActual = PlayerPrefs.GetInt("A1");
                if (nivelActual >= 6)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A1L7":
                nivelActual = PlayerPrefs.GetInt("A1");
                if (nivelActual >= 7)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A1L8":
                nivelActual = PlayerPrefs.GetInt("A1");
                if (nivelActual >= 8)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A1L9":
                nivelActual = PlayerPrefs.GetInt("A1");
                if (nivelActual >= 9)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A2L1":
                nivelActual = PlayerPrefs.GetInt("A2");
                if (nivelActual >= 1)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A2L2":
                nivelActual = PlayerPrefs.GetInt("A2");
                if (nivelActual >= 2)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A2L3":
                nivelActual = PlayerPrefs.GetInt("A2");
                if (nivelActual >= 3)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A2L4":
                nivelActual = PlayerPrefs.GetInt("A2");
                if (nivelActual >= 4)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A2L5":
                nivelActual = PlayerPrefs.GetInt("A2");
                if (nivelActual >= 5)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A3L1":
                nivelActual = PlayerPrefs.GetInt("A3");
                if (nivelActual >= 1)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A3L2":
                nivelActual = PlayerPrefs.GetInt("A3");
                if (nivelActual >= 2)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A3L3":
                nivelActual = PlayerPrefs.GetInt("A3");
                if (nivelActual >= 3)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A3L4":
                nivelActual = PlayerPrefs.GetInt("A3");
                if (nivelActual >= 4)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A3L5":
                nivelActual = PlayerPrefs.GetInt("A3");
                if (nivelActual >= 5)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;
            case "NIVEL A3L6":
                nivelActual = PlayerPrefs.GetInt("A3");
                if (nivelActual >= 6)
                {
                    resultado = "ok";
                }
                else
                {
                    resultado = "Nivel aún no superado";
                }
                break;

            //LISTA 3
            case "1000M":
                // Coin packs skip every check and return a tag that tells the caller to start a
                // store purchase.
                resultado = "tienda1";
                break;
            case "5000M":
                resultado = "tienda2";
                break;
            case "10000M":
                resultado = "tienda3";
                break;

            // Names not listed fall here, and this text reaches the player through the error
            // panel.
            default:
                resultado = "Error: objeto no encontrado";
                break;
        }

        // Matches only the exact marker text. The replacement adds a period, so the final Spanish
        // message differs from the marker.
        if (resultado.Equals("Nivel aún no superado"))
        {
            if (Idiomas.idioma != "Spanish")
            {
                resultado = "you haven´t exceeded this level yet.";
            }
            else
            {
                resultado = "Nivel aún no superado.";
            }
        }

        return resultado;
    }

    /// <summary>
    /// Takes no state: returns one of three fixed ID strings for positions 0, 1 and 2, and any
    /// other value, including negatives, gets the same string as 2.
    /// </summary>
    public string devolverIdObjetoSegunPosicion(int pos)
    {
        string resultado;
        switch (pos)
        {
            case 0:
                resultado = "000001016329";
                break;
            case 1:
                resultado = "000001016330";
                break;
            case 2:
                resultado = "000001016332";
                break;

            default:
                resultado = "000001016332";
                break;
        }

        return resultado;

    }

    //FUNCIONES SERVICIO

    public static string m_Log;
    private string m_note;

    /// <summary>
    /// All six handlers overwrite the static m_Log, which is shared across instances. The coin-pack
    /// branches copy it into "mensajecompra" right after calling BuyItem.
    /// </summary>
    public void retrieveItemInfoSuccessEvent(List<IAPSamsungItem> ItemList)
    {
        // Starts with the item count, then appends one block per item with ID, name, description
        // and price. This handler is the only one that also writes the result to the Unity log.
        m_Log = "retrieveItemInfoSuccess: " + ItemList.Count;

        foreach (IAPSamsungItem TempItem in ItemList)
        {
            m_Log += "\n########################";
            m_Log += "\nItemID: " + TempItem.ProductID;
            m_Log += "\nItemName: " + TempItem.Name;
            m_Log += "\nItemDescription: " + TempItem.Description;
            m_Log += "\nItemPrice: " + TempItem.Price;
        }
        Debug.Log(m_Log);
    }

    /// <summary>
    /// Replaces any earlier text with the error string.
    /// </summary>
    public void retrieveItemInfoFailureEvent(string Error)
    {
        m_Log = "retrieveItemInfoFailure: " + Error;
    }

    public void retrievePurchasedItemInfoSuccessEvent(List<IAPSamsungItem> PurchasedItemList)
    {
       
        // Builds the same per-item text as retrieveItemInfoSuccessEvent, but only stores it in
        // m_Log without logging it.
        m_Log = "retrievePurchasedItemInfoSuccess: " + PurchasedItemList.Count;

        foreach (IAPSamsungItem TempItem in PurchasedItemList)
        {
            m_Log += "\n########################";
            m_Log += "\nItemID: " + TempItem.ProductID;
            m_Log += "\nItemName: " + TempItem.Name;
            m_Log += "\nItemDescription: " + TempItem.Description;
            m_Log += "\nItemPrice: " + TempItem.Price;
        }


    }

    public void retrievePurchasedItemInfoFailureEvent(string Error)
    {
        // Replaces any earlier text with the error string.
        m_Log = "retrievePurchasedItemInfoFailureEvent: " + Error;
    }

    public void purchasedItemSuccessEvent(string ProductID)
    {
        // After a successful purchase event, m_Log holds only the purchased product ID with its
        // prefix.
        m_Log = "purchasedItemSuccessEvent: " + ProductID;
    }

    public void purchasedItemFailureEvent(string Error)
    {
        // Replaces any earlier text with the purchase error string.
        m_Log = "purchasedItemFailureEvent: " + Error;
    }

}
