/*
 * Builds a Player with the MainCamera under him and one of the death-screen scripts, kills him by
 * shuriken, guard beam, monster, trap or a static kill call, and checks that the lost panel ends
 * at y = Screen.height / 16 a couple of seconds after the kill. Buttons are found in GUI.Drawn by
 * texture name, so the names given by Tex must match those passed to Click and Shown. Tests set
 * the statics and PlayerPrefs they rely on first, and revive counts live in the Resucitar and
 * UsoResucitar keys.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A kill slides the lost panel in, Retry reloads the level, Main Menu loads the area,
/// an owned revive is spent and the level goes on, without one the buy button leads to the shop.</summary>
public class DeathTests : Scene
{
	/// <summary>
	/// The name is what Shown and Click match against.
	/// </summary>
	static Texture2D Tex (string name) { return new Texture2D (200, 100) { name = name }; }

	/// <summary>Clicks, in the next OnGUI pass, the button last drawn with this texture.</summary>
	static void Click (string texture) { GUI.Click (GUI.Drawn.Last (i => i.kind == "Button" && i.texture == texture).rect.center); }
	/// <summary>
	/// Only rects starting within [0, Screen.height) count, so a panel parked above or below the
	/// screen reads as hidden; a button at y = -100 is not shown.
	/// </summary>
	static bool Shown (string texture) { return GUI.Drawn.Any (i => i.kind == "Button" && i.texture == texture && i.rect.y >= 0 && i.rect.y < Screen.height); }

	/// <summary>The Player (with the game camera on him) and the level's death screen object, with the
	/// fields its Awake and Start read.</summary>
	protected static GameObject Player ()
	{
		GameObject player = Obj ("Galrero", "Player");
		player.AddComponent<BoxCollider> ();
		Obj ("Camara", "MainCamera", player);
		return player;
	}

	/// <summary>
	/// Fills fields by name so one helper serves each death-screen type; Nivel and Area are the
	/// levels Retry and Main Menu are later expected to load, and each reference object is named
	/// after its field.
	/// </summary>
	protected static void Panel (MonoBehaviour screen)
	{
		screen.gameObject.AddComponent<AudioSource> ();
		Set (screen, "texturaMuerte", Tex ("perdido"));
		Set (screen, "retry", Tex ("retry"));
		Set (screen, "mainMenu", Tex ("mainMenu"));
		Set (screen, "esteNivel", "Nivel");
		Set (screen, "esteArea", "Area");
		foreach (string f in new[] { "referenciaMuerte", "referenciaRetry", "referenciaMainMenu" })
			Set (screen, f, Obj (f));
	}

	[Fact]
	public void AShurikenKillSlidesItsPanelInAndMainMenuLoadsTheArea ()
	{
		GameObject player = Player ();
		refMuerteShuriken screen = Obj ("Muerte", "refShuriken").AddComponent<refMuerteShuriken> ();
		Panel (screen);
		Shuriken shuriken = Obj ("Shuriken").AddComponent<Shuriken> ();
		shuriken.gameObject.AddComponent<AudioSource> ();
		shuriken.referenciaMuerte = Obj ("refShuriken");
		// Muerte is typed Rigidbody, so one is added to the Cuerpo prefab loaded from Resources.
		shuriken.Muerte = ((GameObject)Resources.Load ("Cuerpo", typeof (GameObject))).AddComponent<Rigidbody> ();
		Run ();
		Enter (shuriken.gameObject, player);
		Run ();
		Assert.True (player == null);
		Seconds (2.5f);
		Assert.Equal (Screen.height / 16f, screen.referenciaMuerte.transform.position.y, 2);
		Assert.True (Shown ("retry") && Shown ("mainMenu"));
		Click ("mainMenu");
		Run ();
		Assert.Equal ("Area", Application.loadedLevelName);
	}

	/// <summary>
	/// Adds the revive and buy fields of the A2 screens; the Rayo prefab gets rayoShinobito and
	/// serves as disparo through its Rigidbody.
	/// </summary>
	protected static refMuerteA2 ScreenA2 ()
	{
		refMuerteA2 screen = Obj ("Muerte", "referenciaRocas").AddComponent<refMuerteA2> ();
		Panel (screen);
		screen.texturaResucitar = Tex ("resucitar");
		screen.getRevive = Tex ("getRevive");
		screen.referenciaResucitar = Obj ("referenciaResucitar");
		screen.referenciaComprar = Obj ("referenciaComprar");
		screen.tormenta = (GameObject)Resources.Load ("Tormenta", typeof (GameObject));
		screen.arriba = Obj ("Arriba");
		screen.arriba.AddComponent<UnityEngine.Animation> ();
		GameObject rayo = (GameObject)Resources.Load ("Rayo", typeof (GameObject));
		rayo.AddComponent<rayoShinobito> ();
		screen.disparo = rayo.AddComponent<Rigidbody> ();
		return screen;
	}

	[Fact]
	public void AGuardKillSlidesTheLostPanelInAndRetryReloadsTheLevel ()
	{
		GameObject player = Player ();
		player.transform.position = new Vector3 (3, 0, 0);
		refMuerteA2 screen = ScreenA2 ();
		VigilanteA2 guard = Obj ("Vigilante").AddComponent<VigilanteA2> ();
		guard.gameObject.AddComponent<AudioSource> ();
		guard.gameObject.AddComponent<PlayMakerFSM> ();
		guard.referenciaMuerte = Obj ("refVigilante");
		guard.referenciaTeViArriba = Obj ("TeViArriba");
		guard.referenciaTeViArriba.AddComponent<MeshRenderer> ();
		guard.referenciaTeViAbajo = Obj ("TeViAbajo");
		guard.referenciaTeViAbajo.AddComponent<MeshRenderer> ();
		// After 1.1 s the guard has stopped movement and a Rayo clone exists; five frames later it
		// lies between x 0.1 and 2.9, short of the player at x 3, and the panel stays below the
		// screen until the beam is gone.
		PlayerScript.activar ();

		Seconds (1.1f);
		Assert.False (PlayerMovement.movernos);
		GameObject beam = GameObject.Find ("Rayo(Clone)");
		Run (5);
		Assert.InRange (beam.transform.position.x, 0.1f, 2.9f);
		Assert.True (screen.referenciaMuerte.transform.position.y < 0);
		Seconds (2);
		Assert.True (beam == null);
		Assert.Equal (Screen.height / 16f, screen.referenciaMuerte.transform.position.y, 2);
		Assert.True (Shown ("retry") && Shown ("mainMenu"));

		Click ("retry");
		Run ();
		Assert.Equal ("Nivel", Application.loadedLevelName);
	}

	[Fact]
	public void AnOwnedReviveIsSpentAndTheLevelGoesOnThenTheBuyButtonComes ()
	{
		// One owned revive, none used yet.
		PlayerPrefs.SetInt ("Resucitar", 1);
		PlayerPrefs.SetInt ("UsoResucitar", 0);
		GameObject player = Player ();
		refMuerteA2 screen = ScreenA2 ();
		Run ();
		refMuerteA2.matarMonstruoSalto ();
		Seconds (2.5f);
		Assert.True (Shown ("resucitar"));
		Assert.False (Shown ("getRevive"));

		// Spending it writes Resucitar 0 and UsoResucitar 1, returns movement and puts the
		// MainCamera back under the player; the panel then leaves the screen.
		Click ("resucitar");
		Run ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Resucitar"));
		Assert.Equal (1, PlayerPrefs.GetInt ("UsoResucitar"));
		Assert.True (PlayerMovement.movernos);
		Assert.Same (player.transform, GameObject.FindWithTag ("MainCamera").transform.parent);
		Seconds (2);
		Assert.False (Shown ("retry") || Shown ("resucitar"));
		Assert.True (PersonajeA2.usarPoderes);

		// A second kill through matar2, now with no revive left, deactivates the player and offers
		// getRevive instead.
		StartCoroutineOn (screen, screen.matar2 ());
		Seconds (3);
		Assert.True (player.activeSelf == false);
		Assert.True (Shown ("getRevive"));
		Assert.False (Shown ("resucitar"));
	}

	static void StartCoroutineOn (MonoBehaviour m, System.Collections.IEnumerator e) { m.StartCoroutine (e); }

	[Fact]
	public void WithoutAReviveTheBuyButtonGoesToTheShopAndBackToThisLevel ()
	{
		PlayerPrefs.SetInt ("Resucitar", 0);
		Player ();
		ScreenA2 ();
		Run ();
		refMuerteA2.mataTrampa ();
		Seconds (2.5f);
		Assert.False (Shown ("resucitar"));
		// The shop level is tienda, and this level is saved under Escena for the way back.
		Click ("getRevive");
		Run ();
		Assert.Equal ("tienda", Application.loadedLevelName);
		Assert.Equal ("Nivel", PlayerPrefs.GetString ("Escena"));
	}

	[Fact]
	public void TheJumpingMonsterKillsAnUnshieldedPlayerOnceAndMainMenuLoadsTheArea ()
	{
		GameObject player = Player ();
		player.transform.position = new Vector3 (1, 2, 3);
		refMuerteA2 screen = ScreenA2 ();
		GameObject monster = Obj ("Monstruo");
		monster.AddComponent<MataMonstruoSalto> ();
		Run ();
		// While an Escudo object exists the contact spawns no storm; DestroyImmediate removes it
		// with no frame in between, and of the two later contacts only one spawns Tormenta, at the
		// player's position.
		GameObject escudo = Obj ("Escudo", "Escudo");
		Enter (monster, player);
		Assert.Null (GameObject.Find ("Tormenta(Clone)"));
		Object.DestroyImmediate (escudo);
		Enter (monster, player);
		Enter (monster, player);
		Assert.Single (Engine (), g => g.name == "Tormenta(Clone)");
		Assert.Equal (player.transform.position, GameObject.Find ("Tormenta(Clone)").transform.position);
		Seconds (2.5f);
		Click ("mainMenu");
		Run ();
		Assert.Equal ("Area", Application.loadedLevelName);
	}

	/// <summary>
	/// Lists the live GameObjects so the Tormenta clones can be counted.
	/// </summary>
	static System.Collections.Generic.List<GameObject> Engine () { return UnityEngine.StandIn.Engine.Live (); }

	[Fact]
	public void TheBossLevelReviveReloadsItWithUsoResucitar ()
	{
		// On this boss screen the revive reloads Nivel rather than resuming, taking Resucitar from
		// 2 to 1 and writing UsoResucitar 1.
		PlayerPrefs.SetInt ("Resucitar", 2);
		Player ();
		Obj ("CamaraBatalla", "BattleCamera");
		refMuerteA3L6 screen = Obj ("Muerte", "referenciaRocas").AddComponent<refMuerteA3L6> ();
		Panel (screen);
		screen.texturaResucitar = Tex ("resucitar");
		screen.getRevive = Tex ("getRevive");
		screen.referenciaResucitar = Obj ("referenciaResucitar");
		screen.referenciaComprar = Obj ("referenciaComprar");
		Run ();
		refMuerteA3L6.matarBad ();
		Seconds (2.5f);
		Click ("resucitar");
		Run ();
		Assert.Equal ("Nivel", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("Resucitar"));
		Assert.Equal (1, PlayerPrefs.GetInt ("UsoResucitar"));
	}

	[Fact]
	public void AnA1TrapPlaysTheLoseSoundAndTheGamepadJumpLeavesForTheArea ()
	{
		Player ();
		refMuerte screen = Obj ("Muerte", "referenciaRocas").AddComponent<refMuerte> ();
		Panel (screen);
		screen.hasPerdido = new AudioClip { name = "hasPerdido" };
		screen.texturaResucitar = Tex ("resucitar");
		screen.getRevive = Tex ("getRevive");
		screen.referenciaResucitar = Obj ("referenciaResucitar");
		screen.referenciaComprar = Obj ("referenciaComprar");
		Run ();
		// Jump before any death loads nothing; after the trap kill the lose sound plays between
		// 1.4 and 1.6 s, and Jump then loads Area.
		Input.Press ("Jump");
		Run ();
		Assert.Equal ("", Application.loadedLevelName);
		refMuerte.mataTrampa ();
		Seconds (1.4f);
		Assert.False (Printed ("[sound] hasPerdido on Muerte"));
		Seconds (0.2f);
		Assert.True (Printed ("[sound] hasPerdido on Muerte"));
		Input.Press ("Jump");
		Run ();
		Assert.Equal ("Area", Application.loadedLevelName);
	}

	[Fact]
	public void TheTutorialGuardOpensItsLessonNotTheLostPanelAndTheLevelsOwnKillDoes ()
	{
		// These statics make the guard's sighting open the tutorial window and clear control
		// instead of raising the panel, which stays below the screen; a later matar2, after an
		// object made with home0 is added, brings the panel in with a working Retry.
		refMuerteA0.control = true;
		VigilanteA0.unaVez = true;
		VigilanteA0.vigilanteMeVe = true;
		GameObject player = Player ();
		player.transform.position = new Vector3 (-3, 0, 0);
		refMuerteA0 screen = Obj ("Muerte", "referenciaRocas").AddComponent<refMuerteA0> ();
		Panel (screen);
		Obj ("Arriba").AddComponent<UnityEngine.Animation> ();
		VigilanteA0 guard = Obj ("Vigilante").AddComponent<VigilanteA0> ();
		guard.gameObject.AddComponent<AudioSource> ();
		guard.gameObject.AddComponent<PlayMakerFSM> ();
		guard.referenciaMuerte = Obj ("refVigilante");
		guard.referenciaTeViArriba = Obj ("TeViArriba");
		guard.referenciaTeViArriba.AddComponent<MeshRenderer> ();
		guard.referenciaTeViAbajo = Obj ("TeViAbajo");
		guard.referenciaTeViAbajo.AddComponent<MeshRenderer> ();
		Run ();
		Assert.False (tutorialTeVen.ventanaTutorial);
		Seconds (2.1f);
		Assert.True (tutorialTeVen.ventanaTutorial && refMuerteA0.PlayerSeen);
		Assert.False (refMuerteA0.control);
		Seconds (2);
		Assert.True (screen.referenciaMuerte.transform.position.y < 0);

		Obj ("Nivel", "home0");
		Call (screen, "matar2");
		Seconds (2);
		Assert.Equal (Screen.height / 16f, screen.referenciaMuerte.transform.position.y, 2);
		Click ("retry");
		Run ();
		Assert.Equal ("Nivel", Application.loadedLevelName);
	}

	[Fact]
	public void AShurikenThrownInAnA1LevelKillsThroughRefMuerte ()
	{
		// No revive is owned, so the panel shows getRevive beside Retry and Main Menu.
		PlayerPrefs.SetInt ("Resucitar", 0);
		GameObject player = Player ();
		refMuerte screen = Obj ("Muerte", "referenciaRocas").AddComponent<refMuerte> ();
		Panel (screen);
		screen.texturaResucitar = Tex ("resucitar");
		screen.getRevive = Tex ("getRevive");
		screen.referenciaResucitar = Obj ("referenciaResucitar");
		screen.referenciaComprar = Obj ("referenciaComprar");
		GameObject shuriken = (GameObject)Resources.Load ("ShurikenA1", typeof (GameObject));
		shuriken.AddComponent<ShurikenA1> ().referenciaMuerte = Obj ("refShuriken");
		shuriken.GetComponent<ShurikenA1> ().Muerte = ((GameObject)Resources.Load ("Cuerpo", typeof (GameObject))).AddComponent<Rigidbody> ();
		ShinobitoLvl2 shinobito = Obj ("Shinobito").AddComponent<ShinobitoLvl2> ();
		shinobito.shuriken = shuriken.AddComponent<Rigidbody> ();
		// Within 5.1 s ShinobitoLvl2 has thrown a ShurikenA1 clone, whose contact destroys the
		// player.
		Seconds (5.1f);
		Enter (GameObject.Find ("ShurikenA1(Clone)"), player);
		Run ();
		Assert.True (player == null);
		Seconds (2.5f);
		Assert.True (Shown ("retry") && Shown ("mainMenu") && Shown ("getRevive"));
	}
}
