/*
 * Plays levels through the player's level class, built by Player<T> on a "Player"-tagged object.
 * Player<T> fills textures, prefabs and HUD objects by field name. It adds the coin fields only
 * for Personaje, and skips galreroInvisible and Arriba for LevelManager. Each texture is named, so
 * a test finds what was drawn through GUI.Drawn by texture name. Tests touch tagged objects with
 * Enter, press buttons or click drawn items, then check live objects, drawn items, PlayerPrefs and
 * the loaded level. RollBelow fixes Random so a crate's roll can be predicted.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// Playing a level with the player's level class (Personaje in A1, PersonajeA0,
// PersonajeA1L9, the older LevelManager): HUD, crates and bought items in the slots, powers, the
// exit with the win panel, stars and coins, and the goal and exit triggers.
public class LevelTests : Scene
{
	/// <summary>
	/// Assigned by Player&lt;T&gt;, so it is null until a test calls Player or TutorialPlayer.
	/// </summary>
	GameObject galrero;

	static Texture2D Tex (string name, int w = 200, int h = 200) { return new Texture2D (w, h) { name = name }; }
	/// <summary>
	/// Returns the loaded prefab's own object, so components added here are on what the game
	/// clones, for example "Virote(Clone)".
	/// </summary>
	static GameObject Prefab (string name) { return ((Rigidbody)Resources.Load (name, typeof (Rigidbody))).gameObject; }
	/// <summary>
	/// Counts only live objects that are active in the hierarchy, so destroyed or hidden clones do
	/// not count.
	/// </summary>
	static bool Exists (string name) { return Engine.Live ().Any (g => g.name == name && g.activeInHierarchy); }
	/// <summary>
	/// Returns null when nothing with that texture was drawn, which is how the tests check that a
	/// slot was emptied.
	/// </summary>
	static GUI.Item Drawn (string texture) { return GUI.Drawn.LastOrDefault (i => i.texture == texture); }
	/// <summary>
	/// Tries seeds 1, 2, 3 and so on until the first Random.value is below v. It then reseeds with
	/// that seed, so the game's next Random.value is that same value.
	/// </summary>
	static void RollBelow (float v) { for (int s = 1; ; s++) { Random.Seed (s); if (Random.value < v) { Random.Seed (s); return; } } }

	/// <summary>The player with its level class and the HUD objects the scene gives it.</summary>
	T Player<T> () where T : MonoBehaviour
	{
		galrero = Obj ("Galrero", "Player");
		galrero.AddComponent<Rigidbody> ();
		T p = galrero.AddComponent<T> ();
		Set (p, "textPergamino", Tex ("pergamino", 200, 800));
		foreach (string t in new[] { "textBallesta", "textCuchillo", "textInvisible", "textBomba", "textEscudo" })
			Set (p, t, Tex (t.Substring (4).ToLower ()));
		Set (p, "texturaEstrella", Tex ("estrella", 100, 100));
		Set (p, "texturaSiguiente", Tex ("siguiente", 100, 100));
		Set (p, "GUIbien", Tex ("bien", 800, 600));
		foreach (string r in new[] { "referenciaTransicion", "referenciaMensajeEmergente", "referenciaEstrellaTiempo", "referenciaEstrellaAbanico", "referenciaEstrellaCajas" })
			Set (p, r, Obj (r));
		Set (p, "CajaRota", Prefab ("CajaRota").rigidbody);
		Set (p, "ballesta", Prefab ("Virote").AddComponent<Ballesta> ().rigidbody);
		Set (p, "escudo", Prefab ("Escudo").rigidbody);
		Set (p, "pergamino", Prefab ("Bomba").AddComponent<Pergamino> ().rigidbody);
		GameObject invisible = Obj ("Invisible", "Invisible");
		invisible.AddComponent<DuracionInvisible> ();
		invisible.SetActive (false);
		// LevelManager has neither field, and Set throws ArgumentException for a field it cannot
		// find.
		if (!(p is LevelManager)) Set (p, "galreroInvisible", invisible);
		Set (p, "camara", Obj ("Camara").AddComponent<Camera> ());
		GameObject arriba = Obj ("Arriba");
		arriba.AddComponent<UnityEngine.Animation> ();
		if (!(p is LevelManager)) Set (p, "Arriba", arriba);
		foreach (string i in new[] { "Llave", "Abanico", "Caja" })
			Set (p, "texturaIcono" + i, Tex ("icono" + i));
		if (p is Personaje)
		{
			Set (p, "texturaMoneda", Tex ("moneda", 100, 100));
			Set (p, "referenciaMoneda", Obj ("Moneda"));
			Set (p, "referenciaInfoMoneda", Obj ("InfoMoneda"));
			Set (p, "sourceCajas", Obj ("SonidoCajas").AddComponent<AudioSource> ());
		}
		return p;
	}

	[Fact]
	public void ACrateFillsASlotFire3UsesItAndTheClockTurnsRedPastTheTarget ()
	{
		Personaje p = Player<Personaje> ();
		// A target of 0 puts the "0:00" clock past target from the first frame, so it is drawn
		// red.
		p.tiempoObjetivo = 0;
		GameObject caja = Obj ("Caja", "Caja");
		Run ();
		Assert.Equal (0.3f, Drawn ("iconoCaja").color.a);
		Assert.Equal (Color.red, GUI.Drawn.Single (i => i.text == "0:00").color);
		// The crate's roll is seeded below 0.05. With that roll the first slot gets the crossbow
		// texture, as asserted below.
		RollBelow (0.05f);
		Enter (galrero, caja);
		Run ();
		Assert.True (caja == null);
		Assert.True (Exists ("CajaRota(Clone)"));
		// The first slot is found by position: the top-right area (x > 1100, y < 200), leaving out
		// the tall scroll backdrop.
		Assert.Equal ("ballesta", GUI.Drawn.First (i => i.kind == "DrawTexture" && i.rect.y < 200 && i.rect.x > 1100 && i.texture != "pergamino").texture);

		Input.Press ("Fire3");
		Run ();
		Assert.True (Exists ("Virote(Clone)"));
		Assert.Null (Drawn ("ballesta"));
		Assert.Equal (1, Drawn ("iconoCaja").color.a);
		// The bolt is gone 2.1 s after it is fired.
		Seconds (2.1f);
		Assert.False (Exists ("Virote(Clone)"));
	}

	GameObject[] tutoriales;

	PersonajeA0 TutorialPlayer ()
	{
		PersonajeA0 p = Player<PersonajeA0> ();
		p.playerObject = galrero;
		p.area = 0;
		p.areaT = "a0l1t"; p.areaA = "a0l1a"; p.areaC = "a0l1c";
		p.nivel = "a0l1"; p.muro = "Ma0l1";
		// This value is what the exit saves, so every key checked after Fire2 holds 1.
		p.nivelSuperado = 1;
		tutoriales = new[] { "tutorialLLaves", "tutorial", "tutorialBallesta", "tutorialFuego", "tutorialInvisible", "tutorialEscudo", "tutorialGato" }
			.Select (n => { GameObject g = Obj (n); g.SetActive (false); Set (p, n, g); return g; }).ToArray ();
		return p;
	}

	[Fact]
	public void TheExitWithAKeyLeftDoesNothingWithoutItShowsTheWinPanelAndFire2SavesAndLoadsTheMap ()
	{
		TutorialPlayer ();
		GameObject llave = Obj ("Llave", "Llave");
		GameObject salida = Obj ("Salida", "Salida");
		Run ();
		// A "Llave"-tagged object still exists, so the exit shows no panel and Fire2 loads
		// nothing.
		Enter (galrero, salida);
		Input.Press ("Fire2");
		Seconds (3);
		Assert.Null (Drawn ("bien"));
		Assert.Equal ("", Application.loadedLevelName);

		Enter (galrero, llave);
		Run ();
		Enter (galrero, salida);
		Seconds (3);
		Assert.Equal (50, Drawn ("bien").rect.y);
		Assert.True (GUI.Drawn.Where (i => i.texture == "estrella").All (i => i.rect.y < 800));
		Input.Press ("Fire2");
		Run ();
		Assert.Equal ("A0", Application.loadedLevelName);
		foreach (string key in new[] { "a0l1t", "a0l1a", "a0l1c", "a0l1", "Ma0l1", "A0" })
			Assert.Equal (1, PlayerPrefs.GetInt (key));
	}

	[Fact]
	public void TutorialCratesGiveTheirPowerItsUseRearmsTheA0PauseAndTheCatEmptiesTheSlots ()
	{
		PersonajeA0 p = TutorialPlayer ();
		Rigidbody explosion = (Rigidbody)Resources.Load ("Explosion", typeof (Rigidbody));
		p.pergamino.GetComponent<Pergamino> ().Explosion = explosion;
		GameObject cuchillo = Obj ("CajaC", "CajaCuchillo"), fuego = Obj ("CajaF", "CajaFuego"), gato = Obj ("Gato", "Gato");
		Run ();
		Enter (galrero, cuchillo);
		Enter (galrero, fuego);
		Run ();
		Assert.NotNull (Drawn ("cuchillo"));
		Assert.NotNull (Drawn ("bomba"));
		Assert.True (tutoriales[1].activeSelf && tutoriales[3].activeSelf);

		// Cleared first, so the assert after Jump shows that using the power set it again.
		pausarA0.espero = false;
		Input.Press ("Jump");
		Run ();
		Assert.True (pausarA0.espero);
		Assert.Null (Drawn ("bomba"));
		Assert.True (Exists ("Bomba(Clone)"));
		// Twenty-five frames are enough for the bomb clone to explode and leave an
		// "Explosion(Clone)".
		Run (25);
		Assert.False (Exists ("Bomba(Clone)"));
		Assert.True (Exists ("Explosion(Clone)"));

		Enter (galrero, gato);
		Run ();
		Assert.Null (Drawn ("cuchillo"));
		Assert.True (tutoriales[6].activeSelf);
	}

	[Fact]
	public void BoughtItemsFillTheSlotsInOrderAndATouchSpendsOne ()
	{
		// Two bought shields and one five-minute shield fill all three slots, so "huecos" ends at
		// 0.
		PlayerPrefs.SetInt ("3Escudos", 2);
		PlayerPrefs.SetInt ("Escudo5M", 1);
		PlayerPrefs.SetInt ("Invisible5M", 1);
		Personaje p = Player<Personaje> ();
		p.textEscudo5 = Tex ("escudo5");
		Run ();
		Assert.Equal (0, PlayerPrefs.GetInt ("huecos"));
		Assert.Equal (new[] { "escudo", "escudo", "escudo5" }, GUI.Drawn.Where (i => i.rect.x > 1100 && i.texture != "pergamino").Select (i => i.texture));

		GUI.Item slot3 = Drawn ("escudo5");
		// Touch positions count from the bottom of the screen and GUI rects from the top, hence
		// Screen.height minus the rect's y.
		Input.AddTouch (new Vector2 (slot3.rect.center.x, Screen.height - slot3.rect.center.y));
		Run ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Escudo5M"));
		Assert.Equal (1, PlayerPrefs.GetInt ("huecos"));
		Assert.True (Exists ("escudo5M(Clone)"));
		Assert.Null (Drawn ("escudo5"));
	}

	[Fact]
	public void BoughtInvisibilityInTheBossLevelEndsWithItsTimeAndPauseStopsTheCount ()
	{
		PlayerPrefs.SetInt ("UsoResucitar", 0);
		PlayerPrefs.SetInt ("Invisible5M", 1);
		PersonajeA1L9 p = Player<PersonajeA1L9> ();
		p.textInvisible5 = Tex ("invisible5");
		GameObject invisible5 = Obj ("Invisible5", "Invisible");
		// A duration of 1, used below: 2 s paused keeps it active, then 1.1 s counting exceeds it.
		invisible5.AddComponent<DuracionInvisible> ().duracion = 1;
		invisible5.SetActive (false);
		p.invisible5 = invisible5;
		Run ();
		Input.Press ("Fire3");
		Run ();
		Assert.True (invisible5.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Invisible5M"));
		DuracionInvisible.contar = false;
		Seconds (2);
		Assert.True (invisible5.activeSelf);
		DuracionInvisible.contar = true;
		Seconds (1.1f);
		Assert.False (invisible5.activeSelf);
	}

	[Fact]
	public void TheExitCountsTheLevelsCoinsIntoTheSavedTotalAndRollsToIt ()
	{
		// 120 saved plus the one coin touched gives the 121 checked after the exit.
		PlayerPrefs.SetInt ("monedas", 120);
		Personaje p = Player<Personaje> ();
		p.nivelSuperado = 2;
		galrero.AddComponent<managerMonedas> ();
		GameObject contador = Obj ("Contador");
		contador.AddComponent<TextMesh> ();
		contador.AddComponent<InicializarContadorMonedas> ();
		GameObject moneda = Obj ("Moneda1");
		moneda.AddComponent<DestruirMoneda> ();
		GameObject abanico = Obj ("Abanico", "Abanico");
		Run ();
		Enter (galrero, moneda);
		Enter (galrero, Obj ("Salida", "Salida"));
		Run ();
		Assert.Equal (121, PlayerPrefs.GetInt ("monedas"));
		Assert.Equal ("121", contador.GetComponent<TextMesh> ().text);
		Seconds (4);
		// While the total rolls up, the counter shows five digits. Three seconds later it has
		// reached "00121".
		Assert.Matches ("^[0-9]{5}$", GUI.Drawn.Last (i => i.kind == "Button" && i.style == "label" && i.text != "0:00").text);
		Seconds (3);
		Assert.Equal ("00121", GUI.Drawn.Last (i => i.kind == "Button" && i.style == "label" && i.text != "0:00").text);

		GUI.Click (Drawn ("siguiente").rect.center);
		Run ();
		Assert.Equal ("A1", Application.loadedLevelName);
		// The "Abanico" object is never touched, so a1l1a is 0. a1l1c is 1, and A1 holds
		// nivelSuperado (2).
		Assert.Equal (0, PlayerPrefs.GetInt ("a1l1a"));
		Assert.Equal (1, PlayerPrefs.GetInt ("a1l1c"));
		Assert.Equal (2, PlayerPrefs.GetInt ("A1"));
	}

	[Fact]
	public void OlderLevelManagerUsesASlotByItsButtonAndSavesOnlyTheStarsEarned ()
	{
		LevelManager m = Player<LevelManager> ();
		galrero.AddComponent<AudioSource> ();
		m.texturaTransicion = Tex ("transicion", 1280, 800);
		m.area = 2; m.areaT = "a2l1t"; m.areaA = "a2l1a"; m.areaC = "a2l1c";
		m.tiempoObjetivo = 0;
		// Touching the boss crate fills a slot, while the "Caja" below is left unbroken.
		GameObject jefe = Obj ("CajaJefe", "CajaBoss");
		Obj ("Caja", "Caja");
		Run ();
		Enter (galrero, jefe);
		Run ();
		GUI.Click (Drawn ("ballesta").rect.center);
		Run (2);
		Assert.True (Exists ("Virote(Clone)"));
		Assert.Null (Drawn ("ballesta"));

		Enter (galrero, Obj ("Salida", "Salida"));
		Seconds (3);
		Assert.Single (GUI.Drawn, i => i.texture == "estrella" && i.rect.y < 800);
		GUI.Click (Drawn ("siguiente").rect.center);
		Run ();
		Assert.Equal ("A2", Application.loadedLevelName);
		// With a target of 0 and a crate left, only a2l1a is written, and the other two keys are
		// never created.
		Assert.Equal (1, PlayerPrefs.GetInt ("a2l1a"));
		Assert.False (PlayerPrefs.HasKey ("a2l1t") || PlayerPrefs.HasKey ("a2l1c"));
	}

	[Fact]
	public void GoalWithAKeyLeftShowsItsHintWithoutSavesTheLevelAndLoadsTheMap ()
	{
		LevelGoal goal = Obj ("Meta").AddComponent<LevelGoal> ();
		goal.referenciaFondo = Obj ("Fondo");
		goal.aspecto2 = new GUISkin ();
		goal.mensaje = "Te falta una llave";
		goal.esteNivel = "A3";
		goal.nivelSuperado = 4;
		GameObject llave = Obj ("Llave", "Llave"), player = Obj ("Galrero", "Player");
		Run ();
		// The key still exists, so the first contact only shows the goal's message at y 50.
		Enter (goal.gameObject, player);
		Seconds (1);
		Assert.Contains (GUI.Drawn, i => i.text == "Te falta una llave" && i.rect.y == 50);
		Assert.Equal ("", Application.loadedLevelName);

		Object.Destroy (llave);
		Run ();
		// 180 s pass after the key is destroyed. The next contact then loads "A3" and saves
		// nivelSuperado under it.
		Seconds (180);
		Enter (goal.gameObject, player);
		Run ();
		Assert.Equal ("A3", Application.loadedLevelName);
		Assert.Equal (4, PlayerPrefs.GetInt ("A3"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Ma3l5"));
		Assert.False (PlayerPrefs.HasKey ("a1l1t"));
	}

	[Fact]
	public void ExitTriggersDropTheirAreasHolderAndLoadOnlyForThePlayer ()
	{
		LevelExitTrigger exit = Obj ("Salida").AddComponent<LevelExitTrigger> ();
		exit.esteNivel = "A2";
		GameObject holder = Obj ("NivelA2", "A2");
		Run ();
		// A contact from a non-player object leaves the "A2"-tagged holder and the level alone.
		Enter (exit.gameObject, Obj ("Piedra"));
		Run ();
		Assert.False (holder == null);
		Enter (exit.gameObject, Obj ("Galrero", "Player"));
		Run ();
		Assert.True (holder == null);
		Assert.Equal ("A2", Application.loadedLevelName);
	}
}
