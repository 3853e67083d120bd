/*
 * Checks the map doors that show a level's saved stars and a start button and then load a scene,
 * plus the star counter and the walls that open at a star count. Door builds each door by
 * reflection, so every door type gets its GameObject references and sized textures without the
 * test naming them. Tests enter the trigger, step two seconds for the panel to slide in, and read
 * positions and texture names from GUI.Drawn. Stars are PlayerPrefs keys of the form
 * "a{area}l{level}" followed by t, a or c.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class DoorTests : Scene
{
	/// <summary>
	/// Set by each Door call and read by the tests as the object that enters the trigger.
	/// </summary>
	GameObject player;

	/// <summary>A map door as the scene has it: the Player, the door trigger, its GUI holder
	/// objects and every texture, named after its field.</summary>
	T Door<T> (int nivel, int ancho = 1280, int alto = 800) where T : Component
	{
		// The screen size feeds the panel layout, so it is set before the door runs its first
		// frame.
		Screen.width = ancho;
		Screen.height = alto;
		player = Obj ("Galrero", "Player");
		T door = Obj ("Puerta").AddComponent<T> ();
		Set (door, "nivel", nivel);
		foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance))
		{
			// Each public GameObject field whose name starts with "referencia" gets a fresh object
			// named after that field.
			if (f.FieldType == typeof (GameObject) && f.Name.StartsWith ("referencia")) f.SetValue (door, Obj (f.Name));
			if (f.FieldType != typeof (Texture)) continue;
			// Texture sizes: the star and plain icon textures are 128×64, the start button is
			// 256×128, the logo and background are 512×256, and any other texture is a full
			// 1280×640 sheet. Each texture is named after its field so asserts can find it by that
			// name.
			int w = f.Name.Contains ("Estrella") || f.Name == "texturaTiempo" || f.Name == "texturaAbanico" || f.Name == "texturaCaja" ? 128
				: f.Name == "texturaBotonComenzar" ? 256 : f.Name == "texturaLogo" || f.Name == "texturaFondo" ? 512 : 1280;
			f.SetValue (door, new Texture2D (w, w / 2) { name = f.Name });
		}
		// One frame lets the door run its setup before the test assigns more fields or enters it.
		Run ();
		return door;
	}

	/// <summary>The textures drawn at the star row (6/8 of 800 plus a star's height).</summary>
	static string[] Raised () { return GUI.Drawn.Where (i => i.rect.y == 700).Select (i => i.texture).ToArray (); }
	/// <summary>
	/// Loading is detected by a draw covering the whole 1280×800 screen.
	/// </summary>
	static bool Loading () { return GUI.Drawn.Any (i => i.rect.Equals (new Rect (0, 0, 1280, 800))); }
	/// <summary>
	/// Clicks the centre of the latest start button draw, and throws if none was drawn.
	/// </summary>
	static void Comenzar () { GUI.Click (GUI.Drawn.Last (i => i.texture == "texturaBotonComenzar").rect.center); }

	/// <summary>
	/// Yields every star key. Areas 0 to 3 have 2, 9, 5 and 6 levels, and 22 levels × 3 kinds (t,
	/// a, c) give 66 keys, the total the counter shows. The first key yielded is "a0l1t".
	/// </summary>
	static IEnumerable<string> Estrellas ()
	{
		int[] niveles = { 2, 9, 5, 6 };
		for (int a = 0; a < 4; a++)
			for (int l = 1; l <= niveles[a]; l++)
				foreach (char k in "tac") yield return "a" + a + "l" + l + k;
	}

	[Fact]
	public void DoorShowsTheSavedStarsAndLoadsItsLevelOnFire2AndOnTheButton ()
	{
		// Time and box stars are saved for area 1 level 3 but the fan star is not, so the row
		// below pairs two star textures with the plain fan one.
		PlayerPrefs.SetInt ("a1l3t", 1);
		PlayerPrefs.SetInt ("a1l3c", 1);
		Door<Acceso> (3);
		Enter (player, GameObject.Find ("Puerta"));
		Seconds (2);
		Assert.Equal (new[] { "texturaEstrellaTiempo", "texturaAbanico", "texturaEstrellaCajas" }, Raised ());
		Assert.Contains (GUI.Drawn, i => i.texture == "texturaLogo" && i.rect.y == 0);

		// Fire2 starts loading at once: the full-screen draw appears, and A1L3 loads between 1.4
		// and 1.6 s later.
		Input.Press ("Fire2");
		Run ();
		Assert.True (Loading ());
		Seconds (1.4f);
		Assert.Equal ("", Application.loadedLevelName);
		Seconds (0.2f);
		Assert.Equal ("A1L3", Application.loadedLevelName);

		// A second door for area 2 level 2 is started by the button. Only its fan star is saved,
		// so only the middle icon is a star.
		PlayerPrefs.SetInt ("a2l2a", 1);
		Door<LevelEntryController> (2);
		Enter (player, GameObject.Find ("Puerta"));
		Seconds (2);
		Assert.Equal (new[] { "texturaTiempo", "texturaEstrellaAbanico", "texturaCaja" }, Raised ());
		Comenzar ();
		Run ();
		Assert.True (Loading ());
		Seconds (1.6f);
		Assert.Equal ("A2L2", Application.loadedLevelName);
	}

	[Fact]
	public void LeavingTheDoorSlidesItAllOutAndFire2NoLongerLoads ()
	{
		PlayerPrefs.SetInt ("a3l4a", 1);
		Door<LevelSelector> (4);
		GameObject puerta = GameObject.Find ("Puerta");
		Enter (player, puerta);
		Seconds (2);
		// After leaving and 2 s, the star row is empty and the panel parts sit just past the
		// screen edges: the logo at y −800, one screen height up, and the button at x 1280.
		Enter (player, puerta, "OnTriggerExit");
		Seconds (2);
		Assert.Empty (Raised ());
		Assert.Contains (GUI.Drawn, i => i.texture == "texturaLogo" && i.rect.y == -800);
		Assert.Contains (GUI.Drawn, i => i.texture == "texturaBotonComenzar" && i.rect.x == 1280);
		Input.Press ("Fire2");
		Seconds (2);
		Assert.False (Loading ());
		Assert.Equal ("", Application.loadedLevelName);
	}

	[Fact]
	public void A0MapDoorToA1HasNoStarsAndStartsOnlyByTheButton ()
	{
		// An area 0 star is saved, yet this door to A1 draws no star row, ignores Fire2 and loads
		// A1S1 only through the button.
		PlayerPrefs.SetInt ("a0l1t", 1);
		Door<LevelSelectMenu> (3);
		Enter (player, GameObject.Find ("Puerta"));
		Seconds (2);
		Assert.Empty (Raised ());
		Input.Press ("Fire2");
		Seconds (2);
		Assert.Equal ("", Application.loadedLevelName);
		Comenzar ();
		Seconds (1.6f);
		Assert.Equal ("A1S1", Application.loadedLevelName);
	}

	[Fact]
	public void NearNineSixtyByFourFortyThePanelMovesButTheStarsKeepTheirRow ()
	{
		Door<Acceso> (1, 960, 640);
		Enter (player, GameObject.Find ("Puerta"));
		Seconds (2);
		Assert.Contains (GUI.Drawn, i => i.texture == "texturaFondo" && i.rect.y == 500);
		Assert.Contains (GUI.Drawn, i => i.texture == "texturaTiempo" && i.rect.y == 480 + 80);
	}

	[Fact]
	public void StoryDoorAtItsSavedStepShowsTheStoryInsteadOfLoading ()
	{
		// The saved step 7 matches this door. The button freezes the player, hides the percentage
		// and stops the "flotar" clip, and 1.6 s later the Sec7 dialogue is active instead of a
		// load, with the light dimmed below 0.25.
		PlayerPrefs.SetInt ("secuencia", 7);
		Porcentaje.mostrarPor = true;
		PlayerScript.activar ();
		GameObject arriba = Obj ("Arriba");
		arriba.AddComponent<UnityEngine.Animation> ()["flotar"].length = 10;
		arriba.animation.Play ("flotar");
		GameObject luz = Obj ("Luz");
		luz.AddComponent<Light> ();
		GameObject dialogo = Obj ("DialogoSec7");
		dialogo.SetActive (false);
		AccesoCinematicasA1 door = Door<AccesoCinematicasA1> (10);
		door.luzGalrero = luz;
		door.dialogoSec7 = dialogo;
		Enter (player, door.gameObject);
		Seconds (2);

		Comenzar ();
		Run ();
		Assert.False (PlayerMovement.movernos);
		Assert.False (Porcentaje.mostrarPor);
		Assert.False (arriba.animation.isPlaying);
		Seconds (1.6f);
		Assert.True (dialogo.activeSelf);
		Assert.False (Loading ());
		Assert.Equal ("", Application.loadedLevelName);
		Assert.True (luz.light.intensity < 0.25f);
	}

	[Fact]
	public void A2StoryDoorLoadsItsOwnSceneOnFire2 ()
	{
		// With secuencia 0 this story door acts as a plain door and loads A3 on Fire2.
		PlayerPrefs.SetInt ("secuencia", 0);
		Door<AccesoCinematicasA2> (7);
		Enter (player, GameObject.Find ("Puerta"));
		Seconds (2);
		Input.Press ("Fire2");
		Run ();
		Assert.True (Loading ());
		Seconds (1.6f);
		Assert.Equal ("A3", Application.loadedLevelName);
	}

	[Fact]
	public void CounterShowsTheSavedStarsOutOfSixtySix ()
	{
		// Four keys are set to 1 within the level ranges. a3l6a holds 2 and a3l7t lies past area
		// 3's sixth level, and the expected "4/66" counts neither of them.
		foreach (string k in new[] { "a0l1t", "a1l9c", "a2l5a", "a3l6t" }) PlayerPrefs.SetInt (k, 1);
		PlayerPrefs.SetInt ("a3l6a", 2);
		PlayerPrefs.SetInt ("a3l7t", 1);
		Porcentaje contador = Obj ("Galrero", "Player").AddComponent<Porcentaje> ();
		contador.texturaPorcentaje = new Texture2D (200, 100);
		contador.aspecto2 = new GUISkin ();
		Run ();
		Assert.Contains (GUI.Drawn, i => i.kind == "Label" && i.text == "4/66");
		Assert.Equal (4, Porcentaje.numEstrellas);
	}

	[Fact]
	public void TitleDoorOpensOnlyWithAllSixtySixStars ()
	{
		// Skip(1) leaves out "a0l1t", so 65 stars are saved and the door shows its mensaje with no
		// button. Setting that key, leaving and running once brings numEstrellas to 66, and
		// re-entering shows the button that loads A3S2.
		foreach (string k in Estrellas ().Skip (1)) PlayerPrefs.SetInt (k, 1);
		TitleMenu door = Door<TitleMenu> (2);
		Porcentaje contador = player.AddComponent<Porcentaje> ();
		contador.texturaPorcentaje = new Texture2D (200, 100);
		contador.aspecto2 = new GUISkin ();
		door.player = player;
		door.aspecto2 = new GUISkin ();
		door.mensaje = "66 stars";
		Run ();
		Enter (player, door.gameObject);
		Seconds (1);
		Assert.Contains (GUI.Drawn, i => i.kind == "Label" && i.text == "66 stars");
		Assert.DoesNotContain (GUI.Drawn, i => i.kind == "Button");

		PlayerPrefs.SetInt ("a0l1t", 1);
		Enter (player, door.gameObject, "OnTriggerExit");
		Run ();
		Assert.Equal (66, Porcentaje.numEstrellas);
		Enter (player, door.gameObject);
		Seconds (1);
		Comenzar ();
		Seconds (1.6f);
		Assert.Equal ("A3S2", Application.loadedLevelName);
	}

	[Fact]
	public void StarWallsOpenAtTheirCount ()
	{
		// Five stars are saved. The default MuroA1 is expected to stay and MuroA1b, needing 3, to
		// go. The default MuroA2 goes while the Final wall needing 201 stays. The level 3 A3 wall
		// needing 201 goes while the level 2 one stays. The asserts treat a component that
		// compares equal to null as destroyed.
		foreach (string k in new[] { "a1l1t", "a1l2a", "a2l1c", "a1l9a", "a3l2c" }) PlayerPrefs.SetInt (k, 1);
		MuroMenu a1 = Obj ("MuroA1").AddComponent<MuroMenu> ();
		MuroMenu a1b = Obj ("MuroA1b").AddComponent<MuroMenu> ();
		a1b.estrellasRequeridas = 3;
		MuroMenuA2 a2 = Obj ("MuroA2").AddComponent<MuroMenuA2> ();
		MuroMenuA2 final = Obj ("MuroFinal").AddComponent<MuroMenuA2> ();
		final.Final = true;
		final.estrellasRequeridas = 201;
		MuroMenuA3 a3 = Obj ("MuroA3").AddComponent<MuroMenuA3> ();
		Set (a3, "nivel", 3);
		Set (a3, "estrellasRequeridas", 201);
		MuroMenuA3 a3b = Obj ("MuroA3b").AddComponent<MuroMenuA3> ();
		Set (a3b, "nivel", 2);
		Set (a3b, "estrellasRequeridas", 201);
		Run ();
		Assert.True (a1 != null);
		Assert.True (a1b == null);
		Assert.True (a2 == null);
		Assert.True (final != null);
		Assert.True (a3 == null);
		Assert.True (a3b != null);
	}
}
