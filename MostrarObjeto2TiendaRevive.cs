/*
 * Drives one slot of an in-game shop. It shows a 3D preview of the item at the selected index,
 * shows that item's price, and tints the price label and preview by affordability and eligibility.
 * A "Fire3" press or a mouse click starts a purchase. Other code moves the selection by writing
 * the static posicion; Update sees that it differs from posicionActual, destroys the old preview
 * and spawns the new one. permitirComprarObjeto decides each purchase and returns "ok", a
 * "tiendaN" code for a Soomla coin pack, or an error text; coin purchases are handed off through
 * PlayerPrefs keys, SemaforosMando flags and activated message objects.
 */
using UnityEngine;

public class MostrarObjeto2TiendaRevive : MonoBehaviour {
	/// <summary>
	/// Preview prefabs indexed by shop position, parallel to nombreObjetos and precioObjetos; Start
	/// copies the count into the static longitudObjetos.
	/// </summary>
	public GameObject[] objetos;
	/// <summary>
	/// Coin price per position, filled in Start; -1 marks entries with no coin price (coin packs
	/// and empty slots), and such entries never count as unaffordable because no balance of zero or
	/// more is below -1.
	/// </summary>
	public static int[] precioObjetos;
	/// <summary>
	/// Index this instance currently shows; Update compares it with the static posicion every frame
	/// and rebuilds the preview when they differ.
	/// </summary>
	private int posicionActual = 1;
	/// <summary>
	/// Shared selected index written by other code; Start seeds it with posicionActual so no
	/// rebuild happens on the first frame.
	/// </summary>
	public static int posicion=0;
	public GameObject mensajeCompra;
	public GameObject precioVentana;
	public GameObject mensajeError;
	public GameObject numContadorMonedas;
	/// <summary>
	/// Item keys passed to permitirComprarObjeto; "vacio" marks an empty slot that gets no preview
	/// and no error message.
	/// </summary>
	public static string[] nombreObjetos;
	public static string[] descripcionObjetos;
	public static int longitudObjetos;
	public AudioClip clickamos;

	/// <summary>
	/// The spawned preview instance, destroyed whenever the selection changes.
	/// </summary>
	private GameObject ob;

	/// <summary>
	/// Cached copies of the "huecos" and "monedas" PlayerPrefs values; when either differs from
	/// storage, Update re-tints the label and re-checks eligibility.
	/// </summary>
	private int huecosLibresActuales;
	private int monedasActuales;

	/// <summary>
	/// Static, so every instance shares it; it holds the text of the most recent IAP callback and
	/// is copied into "mensajecompra" when a coin pack is bought.
	/// </summary>
	public static string m_Log;
	private string m_note;

	/// <summary>
	/// Handlers stay attached only while the component is enabled, and OnDisable detaches the same
	/// set.
	/// </summary>
	private void OnEnable() {
		IAPSamsungManager.retrieveItemInfoSuccessEvent += retrieveItemInfoSuccessEvent;
		IAPSamsungManager.retrieveItemInfoFailureEvent += retrieveItemInfoFailureEvent;
		IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent += retrievePurchasedItemInfoSuccessEvent;
		IAPSamsungManager.retrievePurchasedItemInfoFailureEvent += retrievePurchasedItemInfoFailureEvent;
		IAPSamsungManager.purchasedItemSuccessEvent += purchasedItemSuccessEvent;
		IAPSamsungManager.purchasedItemFailureEvent += purchasedItemFailureEvent;
	}
	
	private void OnDisable() {
		IAPSamsungManager.retrieveItemInfoSuccessEvent -= retrieveItemInfoSuccessEvent;
		IAPSamsungManager.retrieveItemInfoFailureEvent -= retrieveItemInfoFailureEvent;
		IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent -= retrievePurchasedItemInfoSuccessEvent;
		IAPSamsungManager.retrievePurchasedItemInfoFailureEvent -= retrievePurchasedItemInfoFailureEvent;
		IAPSamsungManager.purchasedItemSuccessEvent -= purchasedItemSuccessEvent;
		IAPSamsungManager.purchasedItemFailureEvent -= purchasedItemFailureEvent;
	}
	
	void Start () {
		posicion=posicionActual;
		longitudObjetos=objetos.Length;
		// ob is still unassigned on the first Start, so this test passes and the preview is
		// spawned 0.7 units above this object.
		if(ob!=objetos[posicionActual]){
			Vector3 positionObjeto = new Vector3 (this.transform.position.x, this.transform.position.y + (0.7f), this.transform.position.z);
			ob = Instantiate(objetos[posicionActual], positionObjeto, Quaternion.identity) as GameObject;
		}

		// Fixed at 3 rather than read from storage, so if "huecos" holds another value, the first
		// Update takes the refresh branch and re-evaluates the slot.
		huecosLibresActuales = 3;
		monedasActuales = PlayerPrefs.GetInt ("monedas");
		PlayerPrefs.SetString ("mensajecompra", "nadadedada");
		// Six fixed entries: index 0 is the revive item, indices 1–3 are coin packs and 4–5 are
		// empty; only the description text depends on Idiomas.idioma.
		nombreObjetos = new string[]{ "Resucitar", "1000M", "5000M", "10000M", "vacio", "vacio" };
		if (Idiomas.idioma != "Spanish") { 
			descripcionObjetos = new string[] {"Revive", "1000M",  "5000M", "10000M",  "5000M", "10000M" };
		}
		else{
			descripcionObjetos = new string[] {"Pergamino de resurreccion",  "1000M",  "5000M", "10000M",  "5000M", "10000M" };
		}

		// Only the revive item has a coin price.
		precioObjetos = new int[]{1000, -1, -1, -1,-1,-1};

		// Blue channel 0 marks an unaffordable price. For example, 800 coins at index 0 gives 800
		// < 1000, so blue becomes 0; at index 1, price -1, blue stays 1.
		if (monedasActuales < precioObjetos [posicionActual]) {
			Color color = precioVentana.renderer.material.color;
			color.b = 0;
			precioVentana.renderer.material.color = color;
		}
		else{
			Color color = precioVentana.renderer.material.color;
			color.b = 1;
			precioVentana.renderer.material.color = color;
		}
		// Coin prices are written as text; other entries keep the label's current text until the
		// position overrides below.
		if (precioObjetos [posicionActual] != -1) {
			precioVentana.GetComponent<TextMesh> ().text = precioObjetos [posicionActual].ToString ();
		} 

		// Position 1 shows a fixed real-money price and position 4 a blank label; Update repeats
		// both assignments every frame.
		if (posicionActual == 1) {
			precioVentana.GetComponent<TextMesh> ().text = "0.89 €" ;
		}
		if (posicionActual == (4)) {
			precioVentana.GetComponent<TextMesh> ().text = " " ;
		}

		string solucionComprarObjeto = permitirComprarObjeto (nombreObjetos [posicionActual]);


		// Items that are neither buyable nor a store pack are drawn at 40% opacity. For example,
		// "vacio" falls to the default case, gets "Error: objeto no encontrado", and would be
		// dimmed.
		if (ob != null) {
			if (!solucionComprarObjeto.Equals ("ok") && !solucionComprarObjeto.Contains ("tienda")) {
				Color color = ob.renderer.material.color;
				color.a = 0.4f;
				ob.renderer.material.color = color;
			}
		}
	}

	void OnGUI() {
	}
	
	// Update is called once per frame
	void Update () {
		// Runs only while bloquearTienda is clear, and sets it at once so a second press is
		// ignored until other code clears it.
		if (Input.GetButtonDown("Fire3") && !SemaforosMando.bloquearTienda) {
			audio.PlayOneShot(clickamos);
			SemaforosMando.bloquearTienda=true;
			SemaforosMando.canceloCompra=true;
			SemaforosMando.comprarOk=true;
			string solucionComprarObjeto = permitirComprarObjeto (nombreObjetos [posicionActual]);
			if (solucionComprarObjeto.Equals ("ok")) {
				// The balance is re-read just before the comparison so the check uses the latest
				// stored coins.
				monedasActuales = PlayerPrefs.GetInt ("monedas");
				// For example, 1200 coins at index 0 gives 1200 ≥ 1000: name, price and
				// description go into PlayerPrefs and the confirmation object is activated.
				if (monedasActuales >= precioObjetos [posicionActual]) {
					PlayerPrefs.SetString ("objetoActualCompra", nombreObjetos [posicionActual]);
					PlayerPrefs.SetInt ("objetoPrecioActualCompra", precioObjetos [posicionActual]);
					PlayerPrefs.SetString ("objetoDescripcionActualCompra", descripcionObjetos [posicionActual]);
					mensajeCompra.SetActive (true);
				} else {		
					// Not enough coins: the error object is shown and the language-dependent text
					// is stored under "errorActualCompra".
					mensajeError.SetActive (true);
					SemaforosMando.errorOk = true;
					if (Idiomas.idioma != "Spanish") { 

						PlayerPrefs.SetString ("errorActualCompra", "Not enough currencies");
					} else {

						PlayerPrefs.SetString ("errorActualCompra", "Monedas insuficientes");
					}
				}
			} else if (solucionComprarObjeto.Equals ("tienda1")) {
				SemaforosMando.heIdoATienda=true;
				Soomla.StoreInventory.BuyItem ("shinobi_coins_1000");
				PlayerPrefs.SetString ("mensajecompra", "Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt ("paquetemonedas", 1);
			}else if (solucionComprarObjeto.Equals ("tienda2")) {
				SemaforosMando.heIdoATienda=true;
				Soomla.StoreInventory.BuyItem ("shinobi_coins_5000");
				PlayerPrefs.SetString ("mensajecompra", "Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt ("paquetemonedas", 2);
			}else if (solucionComprarObjeto.Equals ("tienda3")) {
				SemaforosMando.heIdoATienda=true;
				Soomla.StoreInventory.BuyItem ("shinobi_coins_10000");
				PlayerPrefs.SetString ("mensajecompra", "Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt ("paquetemonedas", 3);
			}else{
					// Any other result is shown as an error, except on empty slots, where nothing
					// is displayed but the lock flags set above remain.
					if (!nombreObjetos[posicionActual].Equals("vacio")) {
					Debug.Log (solucionComprarObjeto);
					SemaforosMando.errorOk = true;
					mensajeError.SetActive (true);
					PlayerPrefs.SetString ("errorActualCompra", solucionComprarObjeto);
				}
			}
		}
		if (posicionActual == 1) {
			precioVentana.GetComponent<TextMesh> ().text = "0.89 €" ;
		}
		if (posicionActual == (4)) {
			precioVentana.GetComponent<TextMesh> ().text = " " ;
		}


		// Selection change: the old preview is destroyed first; an in-range, non-empty index gets
		// a new preview, a price label (empty for -1, otherwise tinted and numeric) and the
		// dimming check.
		if (posicionActual != posicion) {
			posicionActual = posicion;
			Destroy (ob);
			if (posicionActual < objetos.Length) {
				if (ob != objetos [posicionActual]) {
					if (!nombreObjetos [posicionActual].Equals ("vacio")) {
						Vector3 positionObjeto = new Vector3 (this.transform.position.x, this.transform.position.y + (0.7f), this.transform.position.z);
						ob = Instantiate (objetos [posicionActual], positionObjeto, Quaternion.identity) as GameObject;
						
						if (precioObjetos [posicionActual] == -1) {
							precioVentana.GetComponent<TextMesh> ().text = string.Empty;
						} else {
							if (monedasActuales < precioObjetos [posicionActual]) {
								Color color = precioVentana.renderer.material.color;
								color.b = 0;
								precioVentana.renderer.material.color = color;
							} else {
								Color color = precioVentana.renderer.material.color;
								color.b = 1;
								precioVentana.renderer.material.color = color;
							}
							precioVentana.GetComponent<TextMesh> ().text = precioObjetos [posicionActual].ToString ();
						}

						string solucionComprarObjeto = permitirComprarObjeto (nombreObjetos [posicionActual]);
						
						
						if (ob != null) {
							if (!solucionComprarObjeto.Equals ("ok") && !solucionComprarObjeto.Contains ("tienda")) {
								Color color = ob.renderer.material.color;
								color.a = 0.4f;
								ob.renderer.material.color = color;
							}
						}
					}
				}
			} else {
				// An index past the prefab array clears the label and spawns nothing.
				precioVentana.GetComponent<TextMesh>().text = string.Empty;
			}
		}

		// Coins or free slots changed elsewhere, for example after a confirmed purchase, so the
		// price tint and the preview's eligibility are recomputed against the new values.
		if (monedasActuales != PlayerPrefs.GetInt ("monedas") || huecosLibresActuales != PlayerPrefs.GetInt ("huecos")) {
			monedasActuales = PlayerPrefs.GetInt ("monedas");
			huecosLibresActuales= PlayerPrefs.GetInt ("huecos");
			if (monedasActuales < precioObjetos [posicionActual]) {
				Color color = precioVentana.renderer.material.color;
				color.b = 0;
				precioVentana.renderer.material.color = color;
			}
			else{
				Color color = precioVentana.renderer.material.color;
				color.b = 1;
				precioVentana.renderer.material.color = color;
			}
			string solucionComprarObjeto = permitirComprarObjeto (nombreObjetos [posicionActual]);
			if (ob != null) {
				// Only lowers alpha to 0.4 when the item is not eligible; this branch does not
				// raise it back.
				if (!solucionComprarObjeto.Equals ("ok") && !solucionComprarObjeto.Contains ("tienda")) {
					Color color = ob.renderer.material.color;
					color.a = 0.4f;
					ob.renderer.material.color = color;
				} 
			}
		}
	}

	/// <summary>
	/// Same flow as the "Fire3" branch in Update, with these differences: the description is stored
	/// before the check, the insufficient-coins path does not set errorOk, and the store branches
	/// clear bloquearTienda straight away without setting heIdoATienda.
	/// </summary>
	void OnMouseDown() {
		if (!SemaforosMando.bloquearTienda) {
			audio.PlayOneShot(clickamos);
			SemaforosMando.bloquearTienda=true;
			SemaforosMando.canceloCompra=true;
			SemaforosMando.comprarOk=true;
			string solucionComprarObjeto = permitirComprarObjeto (nombreObjetos [posicionActual]);
			PlayerPrefs.SetString ("objetoDescripcionActualCompra", descripcionObjetos [posicionActual]);
			if (solucionComprarObjeto.Equals ("ok")) {
				monedasActuales = PlayerPrefs.GetInt ("monedas");
				if (monedasActuales >= precioObjetos [posicionActual]) {
					PlayerPrefs.SetString ("objetoActualCompra", nombreObjetos [posicionActual]);
					PlayerPrefs.SetInt ("objetoPrecioActualCompra", precioObjetos [posicionActual]);
					PlayerPrefs.SetString ("objetoDescripcionActualCompra", descripcionObjetos [posicionActual]);
					mensajeCompra.SetActive (true);
				} else {
					mensajeError.SetActive (true);
					if (Idiomas.idioma != "Spanish") { 

						PlayerPrefs.SetString ("errorActualCompra", "Not enough currencies");
					} else {

						PlayerPrefs.SetString ("errorActualCompra", "Monedas insuficientes");
					}
				}
			}else if (solucionComprarObjeto.Equals ("tienda1")) {
				Soomla.StoreInventory.BuyItem ("shinobi_coins_1000");
				SemaforosMando.bloquearTienda=false;
				PlayerPrefs.SetString ("mensajecompra", "Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt ("paquetemonedas", 1);
			}else if (solucionComprarObjeto.Equals ("tienda2")) {
				Soomla.StoreInventory.BuyItem ("shinobi_coins_5000");
				SemaforosMando.bloquearTienda=false;
				PlayerPrefs.SetString ("mensajecompra", "Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt ("paquetemonedas", 2);
			}else if (solucionComprarObjeto.Equals ("tienda3")) {
				Soomla.StoreInventory.BuyItem ("shinobi_coins_10000");
				SemaforosMando.bloquearTienda=false;
				PlayerPrefs.SetString ("mensajecompra", "Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt ("paquetemonedas", 3);
			}else{
					if (!nombreObjetos[posicionActual].Equals("vacio")) {
						SemaforosMando.errorOk=true;
						Debug.Log (solucionComprarObjeto);
						mensajeError.SetActive (true);
						PlayerPrefs.SetString ("errorActualCompra", solucionComprarObjeto);
					}
				}
		}

	}
	/// <summary>
	/// Returns "ok" when the item can be bought, "tienda1"–"tienda3" for coin packs, or a message
	/// text; callers tell store codes apart by the substring "tienda". Slot items read "huecos":
	/// for example, 2 free slots and "Arsenal" gives 2 &lt; 3 and returns the no-room message,
	/// while "Escudo5M" needs only 1.
	/// </summary>
	string permitirComprarObjeto(string objeto){
		int huecosActuales= PlayerPrefs.GetInt ("huecos");
		int nivelUnlockActual=0;
		string retorno="ok";
		switch (objeto) {
		case "3Escudos":
			if(huecosActuales<3){
				retorno="No tienes huecos libres para 3 escudos";
			}
			break;
		case "Escudo5M":
			if(huecosActuales<1){
				retorno="No tienes hueco libre para Escudo5m";
			}
			break;
		case "Invisible5M":
			if(huecosActuales<1){
				retorno="No tienes hueco libre para Invisible";
			}
			break;
		case "Arsenal":
			if(huecosActuales<3){
				retorno="No tienes huecos libres para Arsenal";
			}
			break;
		case "Resucitar":
			retorno="ok";
			break;
		// Level entries read the progress count for their group ("A0"–"A3") and pass only when it
		// is at least the level number. For example, "NIVEL A2L4" with A2 = 3 returns "Nivel aun
		// no superado".
		case "NIVEL A0L1":
			nivelUnlockActual=PlayerPrefs.GetInt ("A0");
			if (nivelUnlockActual>=1){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A0L2":
			nivelUnlockActual=PlayerPrefs.GetInt ("A0");
			if (nivelUnlockActual>=2){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
			//////////A1
		case "NIVEL A1L1":
			nivelUnlockActual=PlayerPrefs.GetInt ("A1");
			if (nivelUnlockActual>=1){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A1L2":
			nivelUnlockActual=PlayerPrefs.GetInt ("A1");
			if (nivelUnlockActual>=2){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A1L3":
			nivelUnlockActual=PlayerPrefs.GetInt ("A1");
			if (nivelUnlockActual>=3){
				retorno="ok";
			}else{
				retorno="Nnivel aun no superado";
			}
			break;
		case "NIVEL A1L4":
			nivelUnlockActual=PlayerPrefs.GetInt ("A1");
			if (nivelUnlockActual>=4){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A1L5":
			nivelUnlockActual=PlayerPrefs.GetInt ("A1");
			if (nivelUnlockActual>=5){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A1L6":
			nivelUnlockActual=PlayerPrefs.GetInt ("A1");
			if (nivelUnlockActual>=6){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A1L7":
			nivelUnlockActual=PlayerPrefs.GetInt ("A1");
			if (nivelUnlockActual>=7){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A1L8":
			nivelUnlockActual=PlayerPrefs.GetInt ("A1");
			if (nivelUnlockActual>=8){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
			
		case "NIVEL A1L9":
			nivelUnlockActual=PlayerPrefs.GetInt ("A1");
			if (nivelUnlockActual>=9){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
			//A2
		case "NIVEL A2L1":
			nivelUnlockActual=PlayerPrefs.GetInt ("A2");
			if (nivelUnlockActual>=1){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A2L2":
			nivelUnlockActual=PlayerPrefs.GetInt ("A2");
			if (nivelUnlockActual>=2){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A2L3":
			nivelUnlockActual=PlayerPrefs.GetInt ("A2");
			if (nivelUnlockActual>=3){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A2L4":
			nivelUnlockActual=PlayerPrefs.GetInt ("A2");
			if (nivelUnlockActual>=4){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A2L5":
			nivelUnlockActual=PlayerPrefs.GetInt ("A2");
			if (nivelUnlockActual>=5){
				retorno="ok";
			}else{
				retorno="Nnivel aun no superado";
			}
			break;
			//A3
		case "NIVEL A3L1":
			nivelUnlockActual=PlayerPrefs.GetInt ("A3");
			if (nivelUnlockActual>=1){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A3L2":
			nivelUnlockActual=PlayerPrefs.GetInt ("A3");
			if (nivelUnlockActual>=2){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A3L3":
			nivelUnlockActual=PlayerPrefs.GetInt ("A3");
			if (nivelUnlockActual>=3){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A3L4":
			nivelUnlockActual=PlayerPrefs.GetInt ("A3");
			if (nivelUnlockActual>=4){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A3L5":
			nivelUnlockActual=PlayerPrefs.GetInt ("A3");
			if (nivelUnlockActual>=5){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;
		case "NIVEL A3L6":
			nivelUnlockActual=PlayerPrefs.GetInt ("A3");
			if (nivelUnlockActual>=6){
				retorno="ok";
			}else{
				retorno="Nivel aun no superado";
			}
			break;

		// Pack keys map to the codes the callers turn into Soomla item ids for 1000, 5000 and
		// 10000 coins.
		case "1000M":
			retorno="tienda1";
			break;
		case "5000M":
			retorno="tienda2";
			break;
		case "10000M":
			retorno="tienda3";
			break;
		// Unknown keys, including "vacio", end here, and callers treat the result as an error.
		default:
				retorno="Error: objeto no encontrado";
			break;
		}

		return retorno;
	}
	/// <summary>
	/// Maps positions 0, 1 and 2 to fixed product id strings; any other position, negative ones
	/// included, gets the same id as 2.
	/// </summary>
	public string devolverIdObjetoSegunPosicion(int pos){
		string id="000001016329";
		switch (pos) {
		case 0:
			
			id = "000001016329";
			break;
		case 1:
			
			id = "000001016330";
			break;
		case 2:
			id = "000001016332";
			break;
		default:
			id = "000001016332";

			break;
		}
		return id;
	}
	/// <summary>
	/// Rebuilds m_Log as a count followed by one block per item listing id, name, description and
	/// price, then writes it to the Unity console.
	/// </summary>
	public void retrieveItemInfoSuccessEvent(System.Collections.Generic.List<IAPSamsungItem> ItemList ) {
		m_Log = "retrieveItemInfoSuccess: " + ItemList.Count;
		foreach(IAPSamsungItem obj in ItemList){
			m_Log += "\n########################";
			m_Log += "\nItemID: " + obj.ProductID;
			m_Log += "\nItemName: " + obj.Name;
			m_Log += "\nItemDescription: " + obj.Description;
			m_Log += "\nItemPrice: " + obj.Price;
		}
		Debug.Log(m_Log);
	}
	
	public void retrieveItemInfoFailureEvent(string Error) {
		m_Log = "retrieveItemInfoFailure: " + Error;
	}
	
	/// <summary>
	/// Builds the same per-item text for purchased items but does not log it.
	/// </summary>
	public void retrievePurchasedItemInfoSuccessEvent(System.Collections.Generic.List<IAPSamsungItem> PurchasedItemList) {
		m_Log = "retrievePurchasedItemInfoSuccess: " + PurchasedItemList.Count;
		foreach(IAPSamsungItem obj in PurchasedItemList){
			m_Log += "\n########################";
			m_Log += "\nItemID: " + obj.ProductID;
			m_Log += "\nItemName: " + obj.Name;
			m_Log += "\nItemDescription: " + obj.Description;
			m_Log += "\nItemPrice: " + obj.Price;
		}
		
	}
	
	/// <summary>
	/// Failure and success handlers below only overwrite m_Log; they change no purchase state.
	/// </summary>
	public void retrievePurchasedItemInfoFailureEvent(string Error) {
		m_Log = "retrievePurchasedItemInfoFailureEvent: " + Error;
	}
	
	public void purchasedItemSuccessEvent(string ProductID) {
		m_Log = "purchasedItemSuccessEvent: " + ProductID;
	}
	
	public void purchasedItemFailureEvent(string Error) {
		m_Log = "purchasedItemFailureEvent: " + Error;
	}
}
