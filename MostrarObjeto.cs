/*
 * Runs one shop slot that shows a single item at a time. It clones the prefab at the current
 * position above this object, prints its price on precioVentana, tints that price by whether the
 * stored coins cover it, and fades the clone when the item can't be bought yet. Start must run
 * first, because it builds the static parallel name, description and price tables that Update,
 * OnMouseDown and permitirComprarObjeto all index by posicionActual. A purchase from Fire2 or a
 * click goes through permitirComprarObjeto. Its result picks the path: an in-game purchase
 * request, a coin-pack store call, or an error message, each handed on through PlayerPrefs keys
 * and SemaforosMando flags.
 */
using UnityEngine;

public class MostrarObjeto : MonoBehaviour {

	/// <summary>
	/// Prefabs set in the inspector, one per shop position. Start clones index 0, so the array must
	/// not be empty.
	/// </summary>
	public GameObject[] objetos;
	/// <summary>
	/// Price in coins per position. A value of -1 marks a coin pack bought with real money rather
	/// than with coins.
	/// </summary>
	public static int[] precioObjetos;
	public static string[] nombreObjetos;
	public static string[] descripcionObjetos;
	/// <summary>
	/// Set to objetos.Length in Start. It can differ from the 30 entries of the static tables.
	/// </summary>
	public static int longitudObjetos;
	/// <summary>
	/// Index of the item currently shown. It follows the static posicion one frame later, inside
	/// Update.
	/// </summary>
	private int posicionActual;
	/// <summary>
	/// The live clone of the current prefab. It is destroyed and replaced whenever the position
	/// changes.
	/// </summary>
	private GameObject ob;
	public GameObject mensajeCompra;
	public GameObject precioVentana;
	public GameObject mensajeError;
	public GameObject numContadorMonedas;
	public AudioClip clickamos;
	/// <summary>
	/// Cached copies of the "huecos" and "monedas" prefs. Update compares them with the stored
	/// values each frame, so the visuals refresh only when one of them changes.
	/// </summary>
	private int huecosLibresActuales;
	private int monedasActuales;

	/// <summary>
	/// The IAP manager events are attached while the component is enabled and detached in
	/// OnDisable, so a disabled or destroyed shop slot no longer receives the callbacks that write
	/// m_Log.
	/// </summary>
	void OnEnable () {
		IAPSamsungManager.retrieveItemInfoSuccessEvent += retrieveItemInfoSuccessEvent;
		IAPSamsungManager.retrieveItemInfoFailureEvent += retrieveItemInfoFailureEvent;
		IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent += retrievePurchasedItemInfoSuccessEvent;
		IAPSamsungManager.retrievePurchasedItemInfoFailureEvent += retrievePurchasedItemInfoFailureEvent;
		IAPSamsungManager.purchasedItemSuccessEvent += purchasedItemSuccessEvent;
		IAPSamsungManager.purchasedItemFailureEvent += purchasedItemFailureEvent;
	}

	void OnDisable () {
		IAPSamsungManager.retrieveItemInfoSuccessEvent -= retrieveItemInfoSuccessEvent;
		IAPSamsungManager.retrieveItemInfoFailureEvent -= retrieveItemInfoFailureEvent;
		IAPSamsungManager.retrievePurchasedItemInfoSuccessEvent -= retrievePurchasedItemInfoSuccessEvent;
		IAPSamsungManager.retrievePurchasedItemInfoFailureEvent -= retrievePurchasedItemInfoFailureEvent;
		IAPSamsungManager.purchasedItemSuccessEvent -= purchasedItemSuccessEvent;
		IAPSamsungManager.purchasedItemFailureEvent -= purchasedItemFailureEvent;
	}
	/// <summary>
	/// Shared by every instance. Changing it from any code makes each slot's Update destroy its
	/// clone and show the item at the new index. Start resets it to posicionActual, which is 0 on a
	/// fresh component.
	/// </summary>
	public static int posicion = 0;

	// Use this for initialization
	void Start () {
		posicion = posicionActual;
		longitudObjetos = (int)objetos.Length;	
		// ob holds a clone, never the prefab itself, so this comparison normally differs and a
		// clone is created. It is placed 0.7 units above this object's position.
		if(ob != objetos[posicionActual]){

			Vector3 posicionAux = new Vector3(transform.position.x, transform.position.y+0.7f, transform.position.z);
			ob = Instantiate(objetos [posicionActual], posicionAux, Quaternion.identity) as GameObject;

		}
		// Seeded with 3 instead of the stored value. If the pref "huecos" holds something else,
		// for example 1, the change check in the first Update sees 3 != 1 and refreshes the tint
		// and the fade at once.
		huecosLibresActuales = 3;
		monedasActuales=PlayerPrefs.GetInt ("monedas");

		// Overwrites the stored purchase message every time the shop starts, so an earlier "Acaba
		// de comprar" text does not carry over.
		PlayerPrefs.SetString ("mensajecompra", "nadadedada");
		// The names double as keys for the switch in permitirComprarObjeto. Renaming an entry
		// without renaming its case makes that item return the "objeto no encontrado" error.
		nombreObjetos = new string[30];
		nombreObjetos[0]="3Escudos";
		nombreObjetos[1]="Escudo5M";
		nombreObjetos[2]="Invisible5M";
		nombreObjetos[3]="Arsenal";
		nombreObjetos[4]="Resucitar";
		nombreObjetos[5]="NIVEL A0L1";
		nombreObjetos[6]="NIVEL A0L2";
		nombreObjetos[7]="NIVEL A1L1";
		nombreObjetos[8]="NIVEL A1L2";
		nombreObjetos[9]="NIVEL A1L3";
		nombreObjetos[10]="NIVEL A1L4";
		nombreObjetos[11]="NIVEL A1L5";
		nombreObjetos[12]="NIVEL A1L6";
		nombreObjetos[13]="NIVEL A1L7";
		nombreObjetos[14]="NIVEL A1L8";
		nombreObjetos[15]="NIVEL A1L9";
		nombreObjetos[16]="NIVEL A2L1";
		nombreObjetos[17]="NIVEL A2L2";
		nombreObjetos[18]="NIVEL A2L3";
		nombreObjetos[19]="NIVEL A2L4";
		nombreObjetos[20]="NIVEL A2L5";
		nombreObjetos[21]="NIVEL A3L1";
		nombreObjetos[22]="NIVEL A3L2";
		nombreObjetos[23]="NIVEL A3L3";
		nombreObjetos[24]="NIVEL A3L4";
		nombreObjetos[25]="NIVEL A3L5";
		nombreObjetos[26]="NIVEL A3L6";
		nombreObjetos[27]="1000M";
		nombreObjetos[28]="5000M";
		nombreObjetos[29]="10000M";
		// The language is read once here. Descriptions keep whichever language was active when
		// Start ran, while the messages from permitirComprarObjeto check Idiomas.idioma on every
		// call.
		if(Idiomas.idioma!="Spanish"){
			descripcionObjetos = new string[30];
			descripcionObjetos[0]="Shields of protection";
			descripcionObjetos[1]="Shield 5 minutes.";
			descripcionObjetos[2]="invisibility 5 minutes.";
			descripcionObjetos[3]="1 shuriken, 1 say and 1 exploding scroll. You need three free holes";
			descripcionObjetos[4]="Revive";
			descripcionObjetos[5]="Get 3 stars of LEVEL 1 of Tsukiyaki Village";
			descripcionObjetos[6]="Get 3 stars of LEVEL 2 of Tsukiyaki Village";
			descripcionObjetos[7]="Get 3 stars of LEVEL 1 of Buda´s Labyrinth";
			descripcionObjetos[8]="Get 3 stars of LEVEL 2 of Buda´s Labyrinth";
			descripcionObjetos[9]="Get 3 stars of LEVEL 3 of Buda´s Labyrinth";
			descripcionObjetos[10]="Get 3 stars of LEVEL 4 of Buda´s Labyrinth";
			descripcionObjetos[11]="Get 3 stars of LEVEL 5 of Buda´s Labyrinth";
			descripcionObjetos[12]="Get 3 stars of LEVEL 6 of Buda´s Labyrinth";
			descripcionObjetos[13]="Get 3 stars of LEVEL 7 of Buda´s Labyrinth";
			descripcionObjetos[14]="Get 3 stars of LEVEL 8 of Buda´s Labyrinth";
			descripcionObjetos[15]="Get 3 stars of LEVEL 9 of Buda´s Labyrinth";
			descripcionObjetos[16]="Get 3 stars of LEVEL 1 of Mystic Abyss";
			descripcionObjetos[17]="Get 3 stars of LEVEL 2 of Mystic Abyss";
			descripcionObjetos[18]="Get 3 stars of LEVEL 3 of Mystic Abyss";
			descripcionObjetos[19]="Get 3 stars of LEVEL 4 of Mystic Abyss";
			descripcionObjetos[20]="Get 3 stars of LEVEL 5 ofMystic Abyss";
			descripcionObjetos[21]="Get 3 stars of LEVEL 1 of Over Clouds";
			descripcionObjetos[22]="Get 3 stars of Over Clouds Boss";
			descripcionObjetos[23]="Get 3 stars of LEVEL 2 of Sensei´s Castle";
			descripcionObjetos[24]="Get 3 stars of Sensei´s Castle Boss";
			descripcionObjetos[25]="Get 3 stars of LEVEL 3 ofSensei´s Castle";
			descripcionObjetos[26]="Get 3 stars in the final battle against Bad Guy Sensei";
			descripcionObjetos[27]="1000M";
			descripcionObjetos[28]="5000M";
			descripcionObjetos[29]="10000M";
		}else{
			descripcionObjetos = new string[30];
			descripcionObjetos[0]="3 Escudos de protección";
			descripcionObjetos[1]="Escudo de 5 minutos de duración.";
			descripcionObjetos[2]="Invisibilidad de 5 minutos de duración.";
			descripcionObjetos[3]="Contiene 1 shuriken, 1 say y 1 pergamino de fuego. Necesita 3 huecos libres.";
			descripcionObjetos[4]="Pergamino de resurreccion";
			descripcionObjetos[5]="Consigue las 3 estrellas del NIVEL 1 del Tsukiyaki Village";
			descripcionObjetos[6]="Consigue las 3 estrellas del NIVEL 2 del Tsukiyaki Village";
			descripcionObjetos[7]="Consigue las 3 estrellas del NIVEL 1 del Buda´s Labyrinth";
			descripcionObjetos[8]="Consigue las 3 estrellas del NIVEL 2 del Buda´s Labyrinth";
			descripcionObjetos[9]="Consigue las 3 estrellas del NIVEL 3 del Buda´s Labyrinth";
			descripcionObjetos[10]="Consigue las 3 estrellas del NIVEL 4 del Buda´s Labyrinth";
			descripcionObjetos[11]="Consigue las 3 estrellas del NIVEL 5 del Buda´s Labyrinth";
			descripcionObjetos[12]="Consigue las 3 estrellas del NIVEL 6 del Buda´s Labyrinth";
			descripcionObjetos[13]="Consigue las 3 estrellas del NIVEL 7 del Buda´s Labyrinth";
			descripcionObjetos[14]="Consigue las 3 estrellas del NIVEL 8 del Buda´s Labyrinth";
			descripcionObjetos[15]="Consigue las 3 estrellas del NIVEL 9 del Buda´s Labyrinth";
			descripcionObjetos[16]="Consigue las 3 estrellas del NIVEL 1 de Mystic Abyss";
			descripcionObjetos[17]="Consigue las 3 estrellas del NIVEL 2 de Mystic Abyss";
			descripcionObjetos[18]="Consigue las 3 estrellas del NIVEL 3 de Mystic Abyss";
			descripcionObjetos[19]="Consigue las 3 estrellas del NIVEL 4 de Mystic Abyss";
			descripcionObjetos[20]="Consigue las 3 estrellas del NIVEL 5 de Mystic Abyss";
			descripcionObjetos[21]="Consigue las 3 estrellas del NIVEL 1 de Over Clouds";
			descripcionObjetos[22]="Consigue las 3 estrellas de Over Clouds Boss";
			descripcionObjetos[23]="Consigue las 3 estrellas del NIVEL 2 de Sensei´s Castle";
			descripcionObjetos[24]="Consigue las 3 estrellas de Sensei´s Castle Boss";
			descripcionObjetos[25]="Consigue las 3 estrellas del NIVEL 3 de Sensei´s Castle";
			descripcionObjetos[26]="Consigue las 3 estrellas de la Batalla final contra Bad Guy Sensei";
			descripcionObjetos[27]="1000M";
			descripcionObjetos[28]="5000M";
			descripcionObjetos[29]="10000M";
		}
		// Prices share their index with nombreObjetos and descripcionObjetos. Entries 27–29 hold
		// -1, which Update treats as a money-priced pack.
		precioObjetos = new int[30];
		precioObjetos[0]=300;
		precioObjetos[1]=500;
		precioObjetos[2]=500;
		precioObjetos[3]=100;
		precioObjetos[4]=1000;
		precioObjetos[5]=10000;
		precioObjetos[6]=10000;
		precioObjetos[7]=10000;
		precioObjetos[8]=10000;
		precioObjetos[9]=10000;
		precioObjetos[10]=10000;
		precioObjetos[11]=10000;
		precioObjetos[12]=10000;
		precioObjetos[13]=10000;
		precioObjetos[14]=10000;
		precioObjetos[15]=10000;
		precioObjetos[16]=10000;
		precioObjetos[17]=10000;
		precioObjetos[18]=10000;
		precioObjetos[19]=10000;
		precioObjetos[20]=10000;
		precioObjetos[21]=10000;
		precioObjetos[22]=10000;
		precioObjetos[23]=10000;
		precioObjetos[24]=10000;
		precioObjetos[25]=10000;
		precioObjetos[26]=10000;
		precioObjetos[27]=-1;
		precioObjetos[28]=-1;
		precioObjetos[29]=-1;
		// Only the blue channel signals affordability. With 250 coins and item 0 priced at 300,
		// 250 < 300 sets blue to 0; with 300 or more it is set to 1.
		if(monedasActuales<precioObjetos[posicionActual]){
			Color c = precioVentana.renderer.material.color;
			c.b = 0f;
			precioVentana.renderer.material.color = c;
		}else{
			Color c = precioVentana.renderer.material.color;
			c.b = 1f;
			precioVentana.renderer.material.color = c;
		}
		precioVentana.GetComponent<TextMesh>().text = precioObjetos[posicionActual].ToString();

		// Here any result other than "ok" fades the clone to alpha 0.4. The alpha is only ever
		// lowered in this class, and a new clone made on a position change starts from the
		// prefab's colour.
		string a = permitirComprarObjeto (nombreObjetos [posicionActual]);
		if(ob != null){
			if(!a.Equals("ok")){
				Color c = ob.renderer.material.color;
				c.a = 0.4f;
				ob.renderer.material.color = c;
			}
		}
	}


	/// <summary>
	/// Static text filled by the IAP callbacks below and shared by every instance. Purchases append
	/// its current contents to the stored "mensajecompra" text.
	/// </summary>
	public static string m_Log;
	string m_note;

	void OnGUI () {
	}
		

	// Update is called once per frame
	void Update () {
		// bloquearTienda works as a lock. The first press sets it, and later presses are ignored
		// until other code clears it. canceloCompra and comprarOk are raised before the item is
		// even checked.
		if (Input.GetButtonDown ("Fire2") && !SemaforosMando.bloquearTienda) {
			audio.PlayOneShot(clickamos);
			
			SemaforosMando.bloquearTienda = true;
			SemaforosMando.canceloCompra = true;
			SemaforosMando.comprarOk = true;
			string a = permitirComprarObjeto (nombreObjetos [posicionActual]);
			if (a.Equals ("ok")) { //si es un objeto ingame
				// Coins are re-read from prefs at the moment of the click, instead of trusting the
				// cached value from the last change check.
				monedasActuales = PlayerPrefs.GetInt("monedas");
				if(monedasActuales>=precioObjetos[posicionActual]){
					// The chosen item's name, price and description reach mensajeCompra only
					// through these PlayerPrefs keys. Nothing in this class subtracts coins.
					PlayerPrefs.SetString("objetoActualCompra",nombreObjetos[posicionActual]);
					PlayerPrefs.SetInt("objetoPrecioActualCompra",precioObjetos[posicionActual]);
					PlayerPrefs.SetString("objetoDescripcionActualCompra",descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);
				}else{
					// errorOk is raised together with the error panel, and the panel's text is
					// stored under "errorActualCompra" in the current language.
					SemaforosMando.errorOk=true;
					mensajeError.SetActive(true);
					if(Idiomas.idioma!="Spanish"){
						PlayerPrefs.SetString("errorActualCompra","Not enough currencies");
					}else{
						PlayerPrefs.SetString("errorActualCompra","Monedas insuficientes");
					}
				}
			}else if(a.Equals("tienda1")){
				SemaforosMando.heIdoATienda=true;
				Soomla.StoreInventory.BuyItem("shinobi_coins_1000");
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt("paquetemonedas",1);
			}else if(a.Equals("tienda2")){
				SemaforosMando.heIdoATienda=true;
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt("paquetemonedas",2);
			}else if(a.Equals("tienda3")){
				SemaforosMando.heIdoATienda=true;
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt("paquetemonedas",3);
			}else{	//si es un mensaje de error
				print (a);
				SemaforosMando.errorOk=true;
				mensajeError.SetActive(true);
				PlayerPrefs.SetString("errorActualCompra",a);
			}
		}

		// Position change: the old clone is always destroyed first. An index past objetos.Length
		// leaves no clone and blanks the price text.
		if (this.posicionActual != posicion) {
			this.posicionActual = posicion;
			Destroy(ob);
			if(posicionActual<objetos.Length){
				if(ob != objetos[posicionActual]){
					Vector3 posicionAux = new Vector3(transform.position.x, transform.position.y+0.7f, transform.position.z);
					ob = Instantiate(objetos [posicionActual], posicionAux, Quaternion.identity) as GameObject;
					// Money-priced packs skip the coin comparison. Blue is forced to 1 and a fixed
					// text replaces the -1. For position 28, price -1 takes this branch.
					if(precioObjetos[posicionActual]==-1){
						Color c = precioVentana.renderer.material.color;
						c.b = 1f;
						precioVentana.renderer.material.color = c;
						precioVentana.GetComponent<TextMesh>().text = "0.89 €";
					}else{
						if(monedasActuales<precioObjetos[posicionActual]){
							Color c = precioVentana.renderer.material.color;
							c.b = 0f;
							precioVentana.renderer.material.color = c;
						}else{
							Color c = precioVentana.renderer.material.color;
							c.b = 1f;
							precioVentana.renderer.material.color = c;
						}
						precioVentana.GetComponent<TextMesh>().text = precioObjetos[posicionActual].ToString();
					}
					string a = permitirComprarObjeto (nombreObjetos [posicionActual]);
					if(ob != null){
						// Unlike Start, "tienda" results are excluded here, so coin-pack clones
						// stay fully opaque.
						if(!a.Equals("ok") && !a.Contains("tienda")){
							Color c = ob.renderer.material.color;
							c.a = 0.4f;
							ob.renderer.material.color = c;
						}
					}
				}

			}else{
				precioVentana.GetComponent<TextMesh>().text = string.Empty;
			}


		}
		// Polls the prefs every frame. A purchase or slot change made elsewhere, for example coins
		// going from 500 to 200, re-tints the price and may fade the clone without any position
		// change.
		if(monedasActuales!=PlayerPrefs.GetInt("monedas") || huecosLibresActuales != PlayerPrefs.GetInt("huecos")){
			monedasActuales=PlayerPrefs.GetInt("monedas");
			huecosLibresActuales = PlayerPrefs.GetInt("huecos");
			if(monedasActuales<precioObjetos[posicionActual]){
				Color c = precioVentana.renderer.material.color;
				c.b = 0f;
				precioVentana.renderer.material.color = c;
			}else{
				Color c = precioVentana.renderer.material.color;
				c.b = 1f;precioVentana.renderer.material.color = c;
			}

			string a = permitirComprarObjeto (nombreObjetos [posicionActual]);
			if(ob != null){
				if(!a.Equals("ok") && !a.Contains("tienda")){
					Color c = ob.renderer.material.color;
					c.a = 0.4f;
					ob.renderer.material.color = c;
				}
			}
		}
	}

	/// <summary>
	/// Click handler with the same flow as the Fire2 path. The differences: the description is
	/// stored before the check, all three packs call the Soomla store and release bloquearTienda
	/// right away, and the not-enough-coins branch does not raise errorOk.
	/// </summary>
	void OnMouseDown(){
		if (!SemaforosMando.bloquearTienda) {
			audio.PlayOneShot(clickamos);
			SemaforosMando.bloquearTienda = true;
			SemaforosMando.canceloCompra = true;
			SemaforosMando.comprarOk = true;
			string a = permitirComprarObjeto (nombreObjetos [posicionActual]);
			PlayerPrefs.SetString("objetoDescripcionActualCompra",descripcionObjetos[posicionActual]);
			if (a.Equals ("ok")) { //si es un objeto ingame
				monedasActuales = PlayerPrefs.GetInt("monedas");
				if(monedasActuales>=precioObjetos[posicionActual]){
					PlayerPrefs.SetString("objetoActualCompra",nombreObjetos[posicionActual]);
					PlayerPrefs.SetInt("objetoPrecioActualCompra",precioObjetos[posicionActual]);
					PlayerPrefs.SetString("objetoDescripcionActualCompra",descripcionObjetos[posicionActual]);
					mensajeCompra.SetActive(true);
				}else{
					mensajeError.SetActive(true);
					if(Idiomas.idioma!="Spanish"){
						PlayerPrefs.SetString("errorActualCompra","Not enough currencies");
					}else{
						PlayerPrefs.SetString("errorActualCompra","Monedas insuficientes");
					}
				}
			}else if(a.Equals("tienda1")){
				// The lock is cleared at once for packs, presumably because no in-game
				// confirmation panel is opened that would clear it later.
				SemaforosMando.bloquearTienda=false;
				Soomla.StoreInventory.BuyItem("shinobi_coins_1000");
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt("paquetemonedas",1);
			}else if(a.Equals("tienda2")){
				SemaforosMando.bloquearTienda=false;
				Soomla.StoreInventory.BuyItem("shinobi_coins_5000");
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt("paquetemonedas",2);
			}else if(a.Equals("tienda3")){
				Soomla.StoreInventory.BuyItem("shinobi_coins_10000");
				SemaforosMando.bloquearTienda=false;
				SemaforosMando.heIdoATienda=true;
				PlayerPrefs.SetString("mensajecompra","Acaba de comprar: "+m_Log);
				PlayerPrefs.SetInt("paquetemonedas",3);
			}else{	//si es un mensaje de error
				SemaforosMando.errorOk=true;
				print (a);
				mensajeError.SetActive(true);
				PlayerPrefs.SetString("errorActualCompra",a);
			}
		}
	}

	/// <summary>
	/// Returns "ok", a "tienda1"–"tienda3" pack code, or a localized error sentence, judged from
	/// stored prefs. PlayerPrefs.GetInt returns 0 for missing keys, so a new player with no
	/// "huecos" stored fails every slot check.
	/// </summary>
	string permitirComprarObjeto(string objeto){
		int huecosLibres = PlayerPrefs.GetInt("huecos");
		int subnivelA;
		string devolver = "ok";
		switch(objeto){
		// Slot items need enough free slots in "huecos": 3 for "3Escudos" and "Arsenal", 1 for
		// "Escudo5M" and "Invisible5M".
		case "3Escudos": if(huecosLibres<3){
				if(Idiomas.idioma!="Spanish"){
					devolver="You don´t have free holes.";
				}else{
					devolver="No tienes huecos libres";
				}
			}
			break;
		case "Escudo5M": if(huecosLibres<1){
				if(Idiomas.idioma!="Spanish"){
					devolver="You don´t have free holes.";
				}else{
					devolver="No tienes huecos libres";
				}
			}
			break;
		case "Invisible5M": if(huecosLibres<1){
				if(Idiomas.idioma!="Spanish"){
					devolver="You don´t have free holes.";
				}else{
					devolver="No tienes huecos libres";
				}
			}
			break;
		case "Arsenal": if(huecosLibres<3){
				if(Idiomas.idioma!="Spanish"){
					devolver="You don´t have free holes.";
				}else{
					devolver="No tienes huecos libres";
				}
			}
			break;
		// "Resucitar" has no precondition, so it always returns "ok".
		case "Resucitar":
			devolver = "ok";
			break;
		// Level rewards compare the area's progress pref ("A0"–"A3") with the level number in the
		// name. For "NIVEL A1L4" with A1 = 3, 3 >= 4 fails and the sentinel error is set.
		case "NIVEL A0L1": subnivelA = PlayerPrefs.GetInt("A0");
			if(subnivelA>=1){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A0L2": subnivelA = PlayerPrefs.GetInt("A0");
			if(subnivelA>=2){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A1L1": subnivelA = PlayerPrefs.GetInt("A1");
			if(subnivelA>=1){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A1L2": subnivelA = PlayerPrefs.GetInt("A1");
			if(subnivelA>=2){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A1L3": subnivelA = PlayerPrefs.GetInt("A1");
			if(subnivelA>=3){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A1L4": subnivelA = PlayerPrefs.GetInt("A1");
			if(subnivelA>=4){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A1L5": subnivelA = PlayerPrefs.GetInt("A1");
			if(subnivelA>=5){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A1L6": subnivelA = PlayerPrefs.GetInt("A1");
			if(subnivelA>=6){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A1L7": subnivelA = PlayerPrefs.GetInt("A1");
			if(subnivelA>=7){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A1L8": subnivelA = PlayerPrefs.GetInt("A1");
			if(subnivelA>=8){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A1L9": subnivelA = PlayerPrefs.GetInt("A1");
			if(subnivelA>=9){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A2L1": subnivelA = PlayerPrefs.GetInt("A2");
			if(subnivelA>=1){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "NIVEL A2L2": subnivelA = PlayerPrefs.GetInt("A2");
			if(subnivelA>=2){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;case "NIVEL A2L3": subnivelA = PlayerPrefs.GetInt("A2");
			if(subnivelA>=3){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;case "NIVEL A2L4": subnivelA = PlayerPrefs.GetInt("A2");
			if(subnivelA>=4){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;case "NIVEL A2L5": subnivelA = PlayerPrefs.GetInt("A2");
			if(subnivelA>=5){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;case "NIVEL A3L1": subnivelA = PlayerPrefs.GetInt("A3");
			if(subnivelA>=1){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;case "NIVEL A3L2": subnivelA = PlayerPrefs.GetInt("A3");
			if(subnivelA>=2){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;case "NIVEL A3L3": subnivelA = PlayerPrefs.GetInt("A3");
			if(subnivelA>=3){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;case "NIVEL A3L4": subnivelA = PlayerPrefs.GetInt("A3");
			if(subnivelA>=4){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;case "NIVEL A3L5": subnivelA = PlayerPrefs.GetInt("A3");
			if(subnivelA>=5){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;case "NIVEL A3L6": subnivelA = PlayerPrefs.GetInt("A3");
			if(subnivelA>=6){
				devolver="ok";
			}else{
				devolver="Nivel aún no superado";
			}
			break;
		case "1000M":
			devolver="tienda1";
			break;
		case "5000M":
			devolver="tienda2";
			break;
		case "10000M":
			devolver="tienda3";
			break;
		// Any name without a case, including a mistyped table entry, ends up here. The message is
		// not translated.
		default: devolver = "Error: objeto no encontrado";
			break;
		}
		// The Spanish sentinel used by the level cases is replaced at the end. English gets a
		// translated sentence, and Spanish gets the same text with a trailing period. The result
		// no longer equals the sentinel, so callers only see it as a message.
		if(devolver.Equals("Nivel aún no superado")){
			if(Idiomas.idioma!="Spanish"){
				devolver="you haven´t exceeded this level yet.";
			}else{
				devolver="Nivel aún no superado.";
			}
		}
		return devolver;
	}

	/// <summary>
	/// Maps shop positions 0–2 to fixed product ID strings. Every other position, negative ones
	/// included, falls back to the same ID as position 2.
	/// </summary>
	public string devolverIdObjetoSegunPosicion(int pos){
		string devolver;
		switch(pos){
		case 0: devolver="000001016329";
			break;
		case 1: devolver="000001016330";
			break;
		case 2: devolver="000001016332";
			break;
		default: devolver="000001016332";
			break;

		}
		return devolver;
	}
	/// <summary>
	/// Replaces m_Log with a count header followed by one block per item (ID, name, description,
	/// price), then writes it to the Unity console.
	/// </summary>
	public void retrieveItemInfoSuccessEvent(System.Collections.Generic.List<IAPSamsungItem> ItemList)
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
	/// Builds the same per-item text as the item-info callback, but for purchased items, and does
	/// not log it to the console.
	/// </summary>
	public void retrievePurchasedItemInfoSuccessEvent(System.Collections.Generic.List<IAPSamsungItem> PurchasedItemList)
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
	/// <summary>
	/// The failure and purchase callbacks only overwrite m_Log with a labelled line. The next
	/// purchase message that reads m_Log shows whichever callback ran last.
	/// </summary>
	public void retrievePurchasedItemInfoFailureEvent(string Error)
	{
		m_Log = "retrievePurchasedItemInfoFailureEvent: " + Error;
	}
	public void purchasedItemSuccessEvent(string ProductID)
	{
		m_Log = "purchasedItemSuccessEvent: " + ProductID;
	}
	public void purchasedItemFailureEvent(string Error)
	{
		m_Log = "purchasedItemFailureEvent: " + Error;
	}
}
