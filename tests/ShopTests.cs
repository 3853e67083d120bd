/*
 * Runs the shop scene: buying, errors, paging and leaving. Shop<T1, T2, T3> stores coins and free
 * slots in PlayerPrefs and resets the statics the stands share. It loads the models "Objeto0"
 * onward and wires three stand components to the same models, the buy, bought and error dialog
 * objects, the coin and page texts and the exit. Dialogs adds the accept and cannot-buy
 * components, then hides the three dialogs and runs one frame. Tests press buttons and check which
 * dialog is active, the saved counts and each stand's static posicion.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Scene
{
	/// <summary>
	/// Shared by every stand and dialog component, so the asserts read the same objects the game
	/// writes.
	/// </summary>
	GameObject compra, error, comprado, pagina, monedas;

	/// <summary>The shop scene: three stands, the buy, bought and error dialogs, paging, exit.</summary>
	void Shop<T1, T2, T3> (int prefabs, int coins, int slots) where T1 : Component where T2 : Component where T3 : Component
	{
		Idiomas.idioma = "English";
		PlayerPrefs.SetInt ("monedas", coins);
		PlayerPrefs.SetInt ("huecos", slots);
		// These statics are reset here as well as by Scene's constructor, so each shop starts with
		// none of these flags set and every stand on its first item.
		SemaforosMando.comprarOk = SemaforosMando.compradoOk = SemaforosMando.errorOk = false;
		MostrarObjeto.posicion = MostrarObjetoTiendaRevive.posicion = 0;
		Obj ("Semaforos").AddComponent<SemaforosMando> ();
		GameObject[] modelos = new GameObject[prefabs];
		for (int i = 0; i < prefabs; i++)
		{
			// Loads "Objeto0" up to "Objeto" + (prefabs - 1); the normal shop uses 30, the revive
			// shop 4 or 6.
			modelos[i] = (GameObject)Resources.Load ("Objeto" + i);
			modelos[i].AddComponent<MeshRenderer> ();
		}
		compra = Obj ("Compra"); error = Obj ("Error"); comprado = Obj ("Comprado");
		monedas = Texto ("Monedas");
		pagina = Texto ("Pagina");
		Stand<T1> (modelos); Stand<T2> (modelos); Stand<T3> (modelos);
		compra.AddComponent<DialogoDescripcion> ().descripcionCompra = Texto ("Descripcion", compra);
		compra.GetComponent<DialogoDescripcion> ().textoComprar = Texto ("Comprar", compra);
		Obj ("Cancelar", parent: compra).AddComponent<CancelarCompraObjeto> ().mensajeCancelar = compra;
		comprado.AddComponent<DialogoComprado> ().descripcionObjeto = Texto ("TextoComprado", comprado);
		Obj ("Ok", parent: comprado).AddComponent<OkCompraObjeto> ().mensajeCancelar = comprado;
		error.AddComponent<DialogoError> ().errorCompra = Texto ("TextoError", error);
		GameObject sonidos = Obj ("Sonidos");
		sonidos.AddComponent<AudioSource> ();
		sonidos.AddComponent<ManagerSonido> ();
		Obj ("Salir").AddComponent<AudioSource> ().gameObject.AddComponent<SalirDeTienda> ();
	}

	void Stand<T> (GameObject[] modelos) where T : Component
	{
		GameObject g = Obj (typeof (T).Name);
		g.AddComponent<AudioSource> ();
		T stand = g.AddComponent<T> ();
		Set (stand, "objetos", modelos);
		Set (stand, "mensajeCompra", compra);
		Set (stand, "mensajeError", error);
		// Each stand has its own price text, named after its type, but all stands share the coin
		// counter.
		GameObject precio = Texto ("Precio" + typeof (T).Name);
		precio.AddComponent<MeshRenderer> ();
		Set (stand, "precioVentana", precio);
		Set (stand, "numContadorMonedas", monedas);
	}

	void Dialogs<TAccept, TCannot> () where TAccept : Component where TCannot : Component
	{
		TAccept aceptar = Obj ("Aceptar", parent: compra).AddComponent<TAccept> ();
		Set (aceptar, "mensajeCompra", compra);
		Set (aceptar, "mensajeCompradoOK", comprado);
		Set (aceptar, "numContadorMonedas", monedas);
		TCannot noPoder = Obj ("NoPoder", parent: error).AddComponent<TCannot> ();
		Set (noPoder, "mensajeCancelar", error);
		Set (noPoder, "pagina", pagina);
		// The dialogs are hidden after every component is added. One frame then runs, so each test
		// starts with no dialog showing.
		foreach (GameObject g in new[] { compra, error, comprado }) g.SetActive (false);
		Run ();
	}

	void Paging ()
	{
		Obj ("Avanzar").AddComponent<AudioSource> ().gameObject.AddComponent<AvanzarListaObjetos> ().pagina = pagina;
		Obj ("Atras").AddComponent<AudioSource> ().gameObject.AddComponent<HaciaAtrasListaobjetos> ().pagina = pagina;
	}

	void Shop (int coins, int slots)
	{
		Shop<MostrarObjeto, MostrarObjeto2, MostrarObjeto3> (30, coins, slots);
		Paging ();
		Dialogs<AceptarCompraObjeto, NoPoderComprar> ();
	}

	static GameObject Texto (string name, GameObject parent = null)
	{
		GameObject g = Obj (name, parent: parent);
		g.AddComponent<TextMesh> ();
		return g;
	}

	static string Text (GameObject g) { return g.GetComponent<TextMesh> ().text; }

	/// <summary>
	/// A single press, then the given number of frames for the dialogs to react.
	/// </summary>
	static void Press (string button, int frames = 1) { Input.Press (button); Run (frames); }

	[Fact]
	public void BuyAnAffordableItemThenLeaveToTheSavedLevel ()
	{
		PlayerPrefs.SetString ("Escena", "A1");
		Shop (1000, 3);
		// The first Fire2 opens the buy dialog for the first stand's item, "3Escudos".
		Press ("Fire2", 2);
		Assert.True (compra.activeSelf);
		Assert.Equal ("3Escudos", PlayerPrefs.GetString ("objetoActualCompra"));

		Press ("Fire2", 2);
		// The purchase costs 1000 - 700 = 300, gives 3 shields and uses all 3 free slots.
		Assert.Equal (700, PlayerPrefs.GetInt ("monedas"));
		Assert.Equal (3, PlayerPrefs.GetInt ("3Escudos"));
		Assert.Equal (0, PlayerPrefs.GetInt ("huecos"));
		Assert.Equal ("700", Text (monedas));
		Assert.False (compra.activeSelf);
		Assert.True (comprado.activeSelf);

		// Closing the bought dialog unlocks the shop and only then counts the purchase in
		// "numCompras".
		Press ("Fire2");
		Seconds (1);
		Assert.False (comprado.activeSelf);
		Assert.False (SemaforosMando.bloquearTienda);
		Assert.Equal (1, PlayerPrefs.GetInt ("numCompras"));

		// Start leaves for the level saved under "Escena".
		Press ("Start");
		Seconds (2);
		Assert.Equal ("A1", Application.loadedLevelName);
	}

	[Fact]
	public void OneFire2MakesOneStepOnceTheDialogsHaveRun ()
	{
		Shop (2000, 3);
		for (int round = 1; round <= 2; round++)
		{
			// Slots are refilled each round. Coins drop by 300 per round (2000, then 1700), and
			// numCompras rises only after the bought dialog closes.
			PlayerPrefs.SetInt ("huecos", 3);
			Press ("Fire2");
			Assert.True (compra.activeSelf);
			Assert.Equal (2000 - 300 * (round - 1), PlayerPrefs.GetInt ("monedas"));
			Press ("Fire2");
			Assert.True (comprado.activeSelf);
			Assert.Equal (round - 1, PlayerPrefs.GetInt ("numCompras"));
			Press ("Fire2");
			Seconds (1);
			Assert.False (comprado.activeSelf);
			Assert.Equal (round, PlayerPrefs.GetInt ("numCompras"));
		}
	}

	[Fact]
	public void TooFewCoinsShowsTheErrorThenTheCoinPacks ()
	{
		Shop (100, 3);
		Press ("Fire2", 2);
		Assert.False (compra.activeSelf);
		Assert.True (error.activeSelf);
		Assert.Contains ("Not enough currencies", Text (error.transform.GetChild (0).gameObject));

		// Closing the error moves all three stands to the last page (27, 28, 29), shown as
		// "30/30", the coin packs the test name refers to.
		Press ("Fire2");
		Assert.Equal (new[] { 27, 28, 29 }, new[] { MostrarObjeto.posicion, MostrarObjeto2.posicion, MostrarObjeto3.posicion });
		Assert.Equal ("30/30", Text (pagina));
		Seconds (1);
		Assert.False (error.activeSelf);
		Assert.Equal (100, PlayerPrefs.GetInt ("monedas"));
	}

	[Fact]
	public void NoFreeSlotOrLevelNotPassedShowsItsError ()
	{
		Shop (20000, 0);
		Press ("Fire2", 2);
		Assert.Equal ("You don´t have free holes.", PlayerPrefs.GetString ("errorActualCompra"));
		Press ("Fire2");
		Seconds (1);

		// R moves to the next page, where the third stand shows the A0L1 level item. Jump then
		// tries to buy it and gets the not-passed error with no coins spent.
		Press ("R", 2);
		Assert.Equal ("NIVEL A0L1", MostrarObjeto3.nombreObjetos[MostrarObjeto3.posicion]);
		Press ("Jump", 2);
		Assert.True (error.activeSelf);
		Assert.Equal (20000, PlayerPrefs.GetInt ("monedas"));
		Assert.Equal ("you haven´t exceeded this level yet.", PlayerPrefs.GetString ("errorActualCompra"));
		Assert.False (compra.activeSelf);
	}

	[Fact]
	public void PagingWrapsAtBothEnds ()
	{
		Shop (0, 3);
		// Paging back from the first page wraps to 27, shown as "30/30". Paging forward from there
		// wraps to 0, 1 and 2, shown as "3/30".
		Press ("L");
		Assert.Equal ("30/30", Text (pagina));
		Assert.Equal (27, MostrarObjeto.posicion);
		Press ("R");
		Assert.Equal ("3/30", Text (pagina));
		Assert.Equal (new[] { 0, 1, 2 }, new[] { MostrarObjeto.posicion, MostrarObjeto2.posicion, MostrarObjeto3.posicion });
	}

	[Fact]
	public void TouchingTheExitLeavesTheShopForTheSavedLevel ()
	{
		Shop (0, 3);
		PlayerPrefs.SetString ("Escena", "A2L3");
		Obj ("Camara", "MainCamera").AddComponent<Camera> ();
		GameObject salir = Obj ("BotonSalir", "BSalir");
		// The exit is at z 5 with a box collider, so a touch at the screen centre reaches it
		// through the main camera.
		salir.transform.position = new Vector3 (0, 0, 5);
		salir.AddComponent<BoxCollider> ();
		Obj ("Touch").AddComponent<ComprobarTouch> ().pagina = pagina;
		Input.AddTouch (new Vector2 (Screen.width / 2, Screen.height / 2));
		Run ();
		Assert.Equal ("A2L3", Application.loadedLevelName);
		Assert.Equal (0, MostrarObjeto.posicion);
	}

	[Fact]
	public void CoinPackGoesToTheStoreAndStaysUnpaid ()
	{
		Shop (0, 3);
		// On the last page the first stand holds a coin pack. Its OnMouseDown goes to the store,
		// which reports it unpaid, and coins stay at 0.
		Press ("L", 2);
		foreach (Component c in GameObject.Find ("MostrarObjeto").GetComponents<Component> ()) Call (c, "OnMouseDown");
		Run ();
		Assert.True (Printed ("[store] BuyItem shinobi_coins_1000: unpaid"));
		Assert.Equal (0, PlayerPrefs.GetInt ("monedas"));
		Assert.False (SemaforosMando.bloquearTienda);
	}

	[Fact]
	public void ReviveShopSellsARevivalForCoins ()
	{
		// One revival bought for all 1000 coins raises "Resucitar" from 1 to 2.
		PlayerPrefs.SetInt ("Resucitar", 1);
		Shop<MostrarObjetoTiendaRevive, MostrarObjeto2TiendaRevive, MostrarObjeto3TiendaRevive> (6, 1000, 3);
		Dialogs<AceptarCompraObjetoTiendaRevive, NoPoderComprarTiendaRevive> ();
		Press ("Fire2", 2);
		Assert.True (compra.activeSelf);
		Press ("Fire2", 2);
		Assert.Equal (2, PlayerPrefs.GetInt ("Resucitar"));
		Assert.Equal (0, PlayerPrefs.GetInt ("monedas"));
		Assert.True (comprado.activeSelf);
	}

	[Fact]
	public void ReviveShopPagesBackPastTheFirstPageWithoutLeavingTheList ()
	{
		Shop<MostrarObjetoTiendaRevive, MostrarObjeto2TiendaRevive, MostrarObjeto3TiendaRevive> (4, 1000, 3);
		Obj ("Atras").AddComponent<AudioSource> ().gameObject.AddComponent<HaciaAtrasListaobjetosTiendaRevive> ().pagina = pagina;
		Dialogs<AceptarCompraObjetoTiendaRevive, NoPoderComprarTiendaRevive> ();
		// With 4 models, paging back moves the first revive stand to 1, then to 0, and writes no
		// "[error]" event.
		Press ("L");
		Assert.Equal (1, MostrarObjetoTiendaRevive.posicion);
		Press ("L", 2);
		Assert.Equal (0, MostrarObjetoTiendaRevive.posicion);
		Assert.DoesNotContain (UnityEngine.StandIn.Engine.Events, e => e.StartsWith ("[error]"));
		GameObject irAMonedas = Obj ("IrAMonedas");
		irAMonedas.AddComponent<AudioSource> ();
		IrAComprarMonedasTiendaRevive ir = irAMonedas.AddComponent<IrAComprarMonedasTiendaRevive> ();
		ir.pagina = pagina;
		// The go-to-coins button moves the revive stands to 3, 4 and 5.
		Call (ir, "OnMouseDown");
		Assert.Equal (new[] { 3, 4, 5 }, new[] { MostrarObjetoTiendaRevive.posicion, MostrarObjeto2TiendaRevive.posicion, MostrarObjeto3TiendaRevive.posicion });
	}

	[Fact]
	public void ReviveShopRefusesARevivalWithTooFewCoins ()
	{
		// 999 coins is one short of the 1000 the revival cost above, so the error shows and no
		// coins are spent.
		Shop<MostrarObjetoTiendaRevive, MostrarObjeto2TiendaRevive, MostrarObjeto3TiendaRevive> (6, 999, 3);
		Dialogs<AceptarCompraObjetoTiendaRevive, NoPoderComprarTiendaRevive> ();
		Press ("Fire2", 2);
		Assert.True (error.activeSelf);
		Press ("Fire2");
		Seconds (1);
		Assert.False (error.activeSelf);
		Assert.Equal (0, MostrarObjetoTiendaRevive.posicion);
		Assert.Equal (999, PlayerPrefs.GetInt ("monedas"));
	}
}
