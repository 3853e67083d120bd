/*
 * Checks frame by frame how an A2 or A3 Personaje class fills the three power slots from bought
 * items in PlayerPrefs and from crates, and how it spends them on buttons or touches. It also
 * checks how the class saves stars, coins and progress at the exit and loads the area map. Level
 * builds the player and its objects through Field, which wires public fields by name, so one
 * builder serves every level class. NextRoll seeds Random so a crate's roll lands in a chosen
 * band, and Slot, Clones and Drawn read the results.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The A2 and A3 levels: the player's HUD, pickups, power slots, coins and the exit.
public class LevelA2A3Tests : Scene
{
	GameObject galrero, invisible;

	/// <summary>The player of an A2/A3 level with the objects its Personaje class reads; fields
	/// a class lacks are skipped.</summary>
	T Level<T> () where T : Component
	{
		PlayerPrefs.SetInt ("UsoResucitar", 0);
		galrero = Obj ("Galrero", "Player");
		galrero.AddComponent<Rigidbody> ();
		galrero.AddComponent<managerMonedas> ();
		// Fields are filled after AddComponent but before the first Run, so they are in place when
		// frames start.
		T p = galrero.AddComponent<T> ();
		foreach (string f in new[] { "textPergamino", "textBallesta", "textCuchillo", "textInvisible", "textBomba", "textEscudo", "textEscudo5", "textInvisible5",
			"texturaEstrella", "texturaSiguiente", "texturaMoneda", "texturaIconoLlave", "texturaIconoAbanico", "texturaIconoCaja", "GUIbien" })
			Field (p, f, new Texture2D (100, 100) { name = f });
		foreach (string f in new[] { "referenciaTransicion", "referenciaMensajeEmergente", "referenciaEstrellaTiempo", "referenciaEstrellaAbanico",
			"referenciaEstrellaCajas", "referenciaMoneda", "referenciaInfoMoneda", "sourceCajas", "Arriba", "camara" })
			Field (p, f, Obj (f));
		foreach (string f in new[] { "CajaRota", "ballesta", "cuchillo", "pergamino", "escudo" })
			Field (p, f, (GameObject)Resources.Load (f));
		GameObject.Find ("Arriba").AddComponent<UnityEngine.Animation> ();
		invisible = Obj ("Invisible");
		invisible.AddComponent<DuracionInvisible> ();
		// The invisible object starts inactive, so using the Invisible power shows up as it
		// becoming active.
		invisible.SetActive (false);
		Field (p, "galreroInvisible", invisible);
		return p;
	}

	static void Field (Component p, string name, object value)
	{
		// GetField with only a name finds public fields alone, so a private field with one of
		// these names is skipped as well.
		FieldInfo f = p.GetType ().GetField (name);
		if (f == null) return;
		if (value is GameObject g && f.FieldType != typeof (GameObject))
			value = f.FieldType == typeof (Transform) ? g.transform : g.GetComponent (f.FieldType) ?? g.AddComponent (f.FieldType);
		f.SetValue (p, value);
	}

	/// <summary>
	/// Slots are private strings slot1Cont to slot3Cont; an empty slot reads the text "null", not a
	/// null reference.
	/// </summary>
	static string Slot (Component p, int i) { return (string)p.GetType ().GetField ("slot" + i + "Cont", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (p); }
	static int Clones (string name) { return Engine.Live ().Count (g => g.name == name + "(Clone)"); }
	/// <summary>
	/// Null when nothing was drawn with this texture, which the tests use to check an icon is gone.
	/// </summary>
	static GUI.Item Drawn (string texture) { return GUI.Drawn.LastOrDefault (i => i.texture == texture); }
	/// <summary>Seeds Random so that the next Random.value × 100 falls in [from, to).</summary>
	static void NextRoll (float from, float to)
	{
		// Seeds are tried from 0 upward, so the range must be reachable by some first roll.
		// Reseeding makes the next Random.value repeat the tested roll: NextRoll (0, 5) leaves the
		// next roll below 5.
		for (int s = 0; ; s++)
		{
			Random.Seed (s);
			float v = Random.value * 100;
			if (v >= from && v < to) { Random.Seed (s); return; }
		}
	}
	/// <summary>
	/// GUI rects count y down from the top and touches up from the bottom, so the centre's y is
	/// flipped against Screen.height.
	/// </summary>
	void Touch (GUI.Item icon) { Input.AddTouch (new Vector2 (icon.rect.center.x, Screen.height - icon.rect.center.y)); }

	[Fact]
	public void BoughtShieldAndCrateFillTheSlotsAndTheButtonsUseThem ()
	{
		PlayerPrefs.SetInt ("3Escudos", 1);
		Obj ("Llave", "Llave");
		GameObject caja = Obj ("Caja", "Caja");
		PersonajeA2 p = Level<PersonajeA2> ();
		PersonajeA2.usarPoderes = PersonajeA2.mostrarTiempo = true;
		Run ();
		Assert.Equal ("3Escudo", Slot (p, 1));
		// One bought shield fills slot 1 and leaves 2 free slots in "huecos"; the crate icon is
		// dimmed to 0.3 alpha.
		Assert.Equal (2, PlayerPrefs.GetInt ("huecos"));
		Assert.Equal (0.3f, Drawn ("texturaIconoCaja").color.a, 3);

		// A roll below 5 makes the crate give a Ballesta into slot 2, spawn one CajaRota and light
		// the crate icon.
		NextRoll (0, 5);
		Enter (galrero, caja);
		Run (2);
		Assert.Equal ("Ballesta", Slot (p, 2));
		Assert.Equal (1, Clones ("CajaRota"));
		Assert.Equal (1f, Drawn ("texturaIconoCaja").color.a);
		Assert.Equal (0.3f, Drawn ("texturaIconoLlave").color.a, 3);
		Assert.Contains (GUI.Drawn, i => i.text == "0:00");

		// Fire3 uses slot 1: a shield spawns, the bought count drops to 0 and huecos returns to 3;
		// Jump then uses slot 2.
		Input.Press ("Fire3");
		Run ();
		Assert.Equal (1, Clones ("escudo"));
		Assert.Equal (0, PlayerPrefs.GetInt ("3Escudos"));
		Assert.Equal (3, PlayerPrefs.GetInt ("huecos"));
		Input.Press ("Jump");
		Run ();
		Assert.Equal (1, Clones ("ballesta"));
		Assert.Equal ("null", Slot (p, 2));
		Assert.Null (Drawn ("textBallesta"));
	}

	[Fact]
	public void ExitWithEveryKeyShowsTheStarsCountsTheCoinsAndFire2SavesAndLoadsTheMap ()
	{
		PlayerPrefs.SetInt ("monedas", 40);
		GameObject mapa = Obj ("MapaA3", "A2");
		GameObject llave = Obj ("Llave", "Llave");
		Obj ("Abanico", "Abanico");
		GameObject salida = Obj ("Salida", "Salida");
		GameObject moneda = Obj ("Moneda");
		moneda.AddComponent<DestruirMoneda> ();
		PersonajeA3 p = Level<PersonajeA3> ();
		p.area = 3; p.areaT = "a3l1t"; p.areaA = "a3l1a"; p.areaC = "a3l1c"; p.nivel = "a3l1"; p.muro = "Ma3l1"; p.nivelSuperado = 2;
		PersonajeA3.usarPoderes = true;
		Run ();
		// Without the key, the exit takes no coin and Fire2 neither shows the result nor loads a
		// level.
		Enter (galrero, moneda);
		Enter (galrero, salida);
		Seconds (1);
		Input.Press ("Fire2");
		Run ();
		Assert.Null (Drawn ("GUIbien"));
		Assert.Equal ("", Application.loadedLevelName);
		Assert.Equal (40, PlayerPrefs.GetInt ("monedas"));

		// Leaving, taking the key and entering again counts the coin touched earlier: 40 + 1 = 41.
		Enter (galrero, salida, "OnTriggerExit");
		Enter (galrero, llave);
		Run ();
		Enter (galrero, salida);
		Assert.Equal (41, PlayerPrefs.GetInt ("monedas"));
		Seconds (6);
		// At height 800 the result panel sits at 800 / 16 = 50 and the time star at 800 × 70 / 128
		// = 437.5.
		Assert.Equal (800 / 16f, Drawn ("GUIbien").rect.y, 1);
		Assert.Equal (800 * 70 / 128f, p.referenciaEstrellaTiempo.transform.position.y, 1);
		Assert.Equal (800f, p.referenciaEstrellaAbanico.transform.position.y);
		Assert.Contains (GUI.Drawn, i => i.text == "00041");

		Input.Press ("Fire2");
		Run ();
		Assert.Equal ("A3", Application.loadedLevelName);
		Assert.True (mapa == null);
		Assert.Equal (1, PlayerPrefs.GetInt ("a3l1t"));
		// The untouched Abanico leaves a3l1a unset; the area key A3 takes nivelSuperado, 2.
		Assert.False (PlayerPrefs.HasKey ("a3l1a"));
		Assert.Equal (1, PlayerPrefs.GetInt ("a3l1c"));
		Assert.Equal (1, PlayerPrefs.GetInt ("a3l1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Ma3l1"));
		Assert.Equal (2, PlayerPrefs.GetInt ("A3"));
	}

	[Fact]
	public void PastTheTargetTheClockIsRedAndNextSavesNoTimeStar ()
	{
		PlayerPrefs.SetInt ("A2", 5);
		GameObject mapa = Obj ("MapaA2", "A1");
		GameObject salida = Obj ("Salida", "Salida");
		PersonajeA2L3 p = Level<PersonajeA2L3> ();
		PersonajeA2L3.mostrarTiempo = true;
		p.tiempoObjetivo = 0; p.area = 2; p.areaT = "a2l3t"; p.areaA = "a2l3a"; p.areaC = "a2l3c"; p.nivel = "a2l3"; p.nivelSuperado = 3;
		Run ();
		// A target time of 0 turns the clock red from the start; at the exit it is white.
		Assert.Equal (Color.red, GUI.Drawn.Last (i => i.text == "0:00").color);
		Enter (galrero, salida);
		Seconds (1);
		Assert.Equal (Color.white, GUI.Drawn.Last (i => i.text == "0:00").color);
		GUI.Click (Drawn ("texturaSiguiente").rect.center);
		Run ();
		Assert.Equal ("A2", Application.loadedLevelName);
		Assert.True (mapa == null);
		// No time star is saved, and the area's progress stays 5 rather than dropping to
		// nivelSuperado 3.
		Assert.False (PlayerPrefs.HasKey ("a2l3t"));
		Assert.Equal (1, PlayerPrefs.GetInt ("a2l3a"));
		Assert.Equal (1, PlayerPrefs.GetInt ("a2l3c"));
		Assert.Equal (1, PlayerPrefs.GetInt ("a2l3"));
		Assert.Equal (5, PlayerPrefs.GetInt ("A2"));
	}

	[Fact]
	public void BoughtItemsFillTheSlotsInOrderExtrasAreDroppedAndATouchUsesOne ()
	{
		PlayerPrefs.SetInt ("3Escudos", 2);
		PlayerPrefs.SetInt ("Escudo5M", 1);
		PlayerPrefs.SetInt ("Invisible5M", 1);
		PlayerPrefs.SetInt ("Arsenal", 1);
		PlayerPrefs.SetInt ("ArsenalBallesta", 1);
		PersonajeA3L3 p = Level<PersonajeA3L3> ();
		PersonajeA3L3.usarPoderes = true;
		Run ();
		// Shields come first, then Escudo5; Invisible5M and ArsenalBallesta find no free slot and
		// stay in PlayerPrefs.
		Assert.Equal (new[] { "3Escudo", "3Escudo", "Escudo5" }, new[] { Slot (p, 1), Slot (p, 2), Slot (p, 3) });
		Assert.Equal (0, PlayerPrefs.GetInt ("huecos"));

		// The touch spawns the Escudo5 object, empties slot 3, consumes the purchase and frees one
		// slot.
		Touch (Drawn ("textEscudo5"));
		Run ();
		Assert.Equal (1, Clones ("escudo5M"));
		Assert.Equal ("null", Slot (p, 3));
		Assert.Equal (0, PlayerPrefs.GetInt ("Escudo5M"));
		Assert.Equal (1, PlayerPrefs.GetInt ("huecos"));
		Assert.Equal (new[] { 2, 1, 1 }, new[] { PlayerPrefs.GetInt ("3Escudos"), PlayerPrefs.GetInt ("Invisible5M"), PlayerPrefs.GetInt ("ArsenalBallesta") });
	}

	[Fact]
	public void A2L5IconsFollowItsBossArsenalClosesAndTheCatEmptiesSlots ()
	{
		PlayerPrefs.SetInt ("Arsenal", 1);
		PlayerPrefs.SetInt ("ArsenalCuchillo", 1);
		PlayerPrefs.SetInt ("ArsenalBomba", 2);
		GameObject caja = Obj ("Caja", "Caja");
		Batalla.dialogoBatalla = false;
		Batallaboss2.dialogoBatalla = true;
		PersonajeA2L5 p = Level<PersonajeA2L5> ();
		PersonajeA2L5.usarPoderes = true;
		Run ();
		Assert.NotNull (Drawn ("texturaIconoCaja"));
		Assert.Equal ("ArsenalCuchillo", Slot (p, 1));
		// Slot 2 stays empty although ArsenalBomba was 2.
		Assert.Equal ("null", Slot (p, 2));
		PlayerPrefs.SetInt ("ArsenalBomba", 0);
		Input.Press ("Fire3");
		Run ();
		// The knife from slot 1 spawns at y −1.8 and Arsenal drops to 0.
		Assert.Equal (-1.8f, Engine.Live ().Single (g => g.name == "cuchillo(Clone)").transform.position.y, 3);
		Assert.Equal (0, PlayerPrefs.GetInt ("Arsenal"));

		// A roll in [20, 25) gives a shield to slot 1 on contact, with no frame run; touching the
		// Gato empties it again.
		NextRoll (20, 25);
		Enter (galrero, caja);
		Assert.Equal ("Escudo", Slot (p, 1));
		Enter (galrero, Obj ("Gato", "Gato"));
		Input.Press ("Fire3");
		Run ();
		Assert.Equal ("null", Slot (p, 1));
		Assert.Equal (0, Clones ("escudo"));
	}

	[Fact]
	public void A3L2PowersAnswerOnlyTouchesAndFire2LeavesOnlyAfterTheExit ()
	{
		PlayerPrefs.SetInt ("3Escudos", 1);
		GameObject salida = Obj ("Salida", "Salida");
		PersonajeA3L2 p = Level<PersonajeA3L2> ();
		p.area = 3;
		PersonajeA3L2.usarPoderes = true;
		Run ();
		// Neither button acts here: the shield stays in slot 1 and nothing loads before the exit.
		Input.Press ("Fire3");
		Input.Press ("Fire2");
		Run ();
		Assert.Equal ("3Escudo", Slot (p, 1));
		Assert.Equal ("", Application.loadedLevelName);

		Enter (galrero, salida);
		Seconds (1);
		Input.Press ("Fire2");
		Run ();
		Assert.Equal ("A3", Application.loadedLevelName);

		// A second player that never reached the exit ignores Fire2, so only one load is logged.
		Level<PersonajeA3L2> ();
		Run ();
		Input.Press ("Fire2");
		Run ();
		Assert.Single (Engine.Events, e => e.StartsWith ("[load]"));
	}

	[Fact]
	public void InvisibilityFromACrateIsTouchedOnAndEndsByItself ()
	{
		GameObject caja = Obj ("Caja", "Caja");
		PersonajeA3L5 p = Level<PersonajeA3L5> ();
		PersonajeA3L5.usarPoderes = true;
		DuracionInvisible.contar = true;
		Run ();
		NextRoll (15, 20);
		Enter (galrero, caja);
		Run ();
		Assert.Equal ("Invisible", Slot (p, 1));
		Touch (Drawn ("textInvisible"));
		Run ();
		Assert.True (invisible.activeSelf);
		// Checking half a second before duracion and a tenth after brackets the moment
		// invisibility ends by itself.
		Seconds (invisible.GetComponent<DuracionInvisible> ().duracion - 0.5f);
		Assert.True (invisible.activeSelf);
		Seconds (0.6f);
		Assert.False (invisible.activeSelf);
	}

	[Fact]
	public void AFiveDigitCoinTotalSpinsThenShowsUnpadded ()
	{
		PlayerPrefs.SetInt ("monedas", 99990);
		GameObject salida = Obj ("Salida", "Salida");
		Level<PersonajeA3L3> ();
		Run ();
		// On the exit the two coins are added at once: 99990 + 2 = 99992.
		managerMonedas.totalMonedas = 2;
		Enter (galrero, salida);
		Assert.Equal (99992, PlayerPrefs.GetInt ("monedas"));
		Seconds (3.5f);
		// While spinning, the total is a five-character label right of x 300; three seconds later
		// it settles on 99992.
		string spin = GUI.Drawn.Last (i => i.style == "label" && i.rect.x > 300).text;
		Assert.Equal (5, spin.Length);
		Assert.True (Printed ("[sound] (no clip) on sourceCajas"));
		Seconds (3);
		Assert.Contains (GUI.Drawn, i => i.text == "99992");
	}
}
