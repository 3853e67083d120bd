/*
 * Drives the Galrero dialogue and trigger components through simulated time and checks that lines
 * advance on Fire2 or a button, cameras swap, steps are saved and levels load after a fade. Each
 * test first sets the static flags it reads, then builds its objects with Dialogo. It then
 * alternates stepping time with asserts on Linea, Negro, PlayerPrefs and static fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DialogueGalreroTests : Scene
{
	/// <summary>
	/// Builds an object with an AudioSource and the dialogue component T, then fills the
	/// component's fields by name through Set. Each English line is the Spanish one with " (en)"
	/// appended, so a test can tell which language was drawn: "Uno" reads "Uno (en)" when idioma is
	/// English.
	/// </summary>
	static T Dialogo<T> (string name, params string[] lineas) where T : Component
	{
		GameObject g = Obj (name);
		g.AddComponent<AudioSource> ();
		T d = g.AddComponent<T> ();
		Set (d, "referenciaFondo", Obj ("Fondo" + name));
		Set (d, "texturaFondo", new Texture2D (4, 4) { name = "fondo" });
		Set (d, "aspecto", new GUISkin ());
		Set (d, "aspecto2", new GUISkin ());
		Set (d, "sonidoAvanzar", new AudioClip { name = "avanzar" });
		Set (d, "mensajes", lineas);
		Set (d, "mensajesIngles", lineas.Select (l => l + " (en)").ToArray ());
		return d;
	}

	static string Linea ()
	{
		// Only labels at y >= 0 count, so a label parked above the screen reads as no line, and
		// null means no such label was drawn.
		GUI.Item i = GUI.Drawn.LastOrDefault (d => d.kind == "Label" && d.rect.y >= 0);
		return i == null ? null : i.text;
	}

	static float Negro (string textura)
	{
		// Gives the alpha of the latest draw of the named texture, or 0 when that texture was
		// never drawn, so an unused overlay reads as clear.
		GUI.Item i = GUI.Drawn.LastOrDefault (d => d.texture == textura);
		return i == null ? 0 : i.color.a;
	}

	/// <summary>
	/// Presses Fire2 and runs once so the press is handled before the next assert.
	/// </summary>
	static void Fire2 () { Input.Press ("Fire2"); Run (); }

	[Fact]
	public void Sec7ShowsItsLinesSwitchesCamerasSavesItsStepAndFadesIntoItsLevel ()
	{
		// These are static fields, so they keep their values between tests and are set here before
		// the scene is built; English selects the " (en)" lines.
		ManagerIdioma.idioma = "English";
		fade.aic = false;
		AccesoCinematicasA1.mostrarTrans = false;
		PlayerScript.desactivar ();
		Obj ("Galrero", "Player");
		Obj ("Camara").AddComponent<fade> ().texturaNegro = new Texture2D (4, 4) { name = "negro" };
		GameObject juego = Obj ("CamJuego"), cam7 = Obj ("Cam7"), cam7b = Obj ("Cam7b");
		cam7.SetActive (false);
		cam7b.SetActive (false);
		DialogosGalreroSec7 d = Dialogo<DialogosGalreroSec7> ("Sec7", "Uno", "Dos", "Tres");
		d.camSecuencia7 = cam7;
		d.camSecuencia7_2 = cam7b;
		d.camJuego = juego;
		d.guardarSecuencia = 8;

		// The first line is expected at 1.1 s. The second line also switches to cam7 and turns the
		// game camera off.
		Seconds (1.1f);
		Assert.Equal ("Uno (en)", Linea ());
		Fire2 ();
		Assert.Equal ("Dos (en)", Linea ());
		Assert.True (cam7.activeSelf);
		Assert.False (juego.activeSelf);
		// Clicking the centre of the last button drawn advances the talk like Fire2 and swaps cam7
		// for cam7b.
		GUI.Click (GUI.Drawn.Last (i => i.kind == "Button").rect.center);
		Run ();
		Assert.Equal ("Tres (en)", Linea ());
		Assert.True (cam7b.activeSelf);
		Assert.False (cam7.activeSelf);
		Fire2 ();
		// The last Fire2 saves guardarSecuencia 8 and frees movement, but the level loads only
		// after the fade. The fade is above 0.3 alpha at 2 s and A1S2 is loaded 2.1 s later, with
		// fade.aic cleared and mostrarTrans set.
		Assert.Equal (8, PlayerPrefs.GetInt ("secuencia"));
		Assert.True (PlayerMovement.movernos);
		Seconds (2);
		Assert.True (Negro ("negro") > 0.3f);
		Assert.Equal ("", Application.loadedLevelName);
		Seconds (2.1f);
		Assert.Equal ("A1S2", Application.loadedLevelName);
		Assert.False (fade.aic);
		Assert.True (AccesoCinematicasA1.mostrarTrans);
	}

	[Fact]
	public void AutoStartedTalkFreezesIgnoresEarlyPressesAndEndsInPlace ()
	{
		ManagerIdioma.idioma = "Spanish";
		PlayerScript.activar ();
		Porcentaje.mostrarPor = true;
		Obj ("Galrero", "Player");
		DialogosGalreroSec8 d = Dialogo<DialogosGalreroSec8> ("Sec8", "Uno", "Dos");
		// The talk starts by itself after tiempoComienzoDialogo of 1. At 1.5 s the player is
		// frozen and the percentage is hidden, yet no line is drawn, and a Fire2 then must not
		// skip the first line that appears by 2.1 s.
		d.tiempoComienzoDialogo = 1;
		d.guardarSecuencia = 9;

		Seconds (1.5f);
		Assert.False (PlayerMovement.movernos);
		Assert.False (Porcentaje.mostrarPor);
		Fire2 ();
		Assert.Null (Linea ());
		Seconds (0.6f);
		Assert.Equal ("Uno", Linea ());
		Fire2 ();
		Assert.Equal ("Dos", Linea ());
		Fire2 ();
		// Ending saves 9, restores movement and the percentage, and loads no level (the name stays
		// empty).
		Assert.Equal (9, PlayerPrefs.GetInt ("secuencia"));
		Assert.True (PlayerMovement.movernos);
		Assert.True (Porcentaje.mostrarPor);
		Seconds (1);
		Assert.Null (Linea ());
		Assert.Equal ("", Application.loadedLevelName);
	}

	[Fact]
	public void TriggerTalkStartsOnlyAtItsStepAndHandsOnToTheNextTalk ()
	{
		ManagerIdioma.idioma = "English";
		PlayerScript.activar ();
		// Resets the static lerp flags so a value left by an earlier test does not carry over.
		lerpCamaras.LerpIda = lerpCamaras.LerpVuelta = false;
		GameObject player = Obj ("Galrero", "Player");
		Obj ("Arriba", parent: player).AddComponent<UnityEngine.Animation> ();
		GameObject juego = Obj ("CamJuego"), muros = Obj ("CamMuros");
		muros.SetActive (false);
		triggerGalreroA1 susto = Dialogo<triggerGalreroA1> ("Susto", "Uno");
		susto.cherry = Obj ("dama");
		susto.bad = Obj ("Bad");
		foreach (GameObject g in new[] { susto.cherry, susto.bad })
		{
			g.AddComponent<MeshRenderer> ();
			g.AddComponent<UnityEngine.Animation> ();
		}
		DialogosGalrero galrero = Dialogo<DialogosGalrero> ("Galrero2", "Dos");
		susto.dialogoGalrero2 = galrero.gameObject;
		susto.gameObject.SetActive (false);
		galrero.gameObject.SetActive (false);
		lerpCamaras zona = Obj ("Zona").AddComponent<lerpCamaras> ();
		zona.camaraJuego = juego;
		zona.camMuros = muros;
		zona.refCamA1L9 = Obj ("Ref");
		zona.dialogoGalrero = susto.gameObject;
		// The zone acts only when the saved secuencia equals secuenciaActual. With 5 saved, the
		// entry below does nothing and the player keeps moving.
		zona.secuenciaActual = 6;
		PlayerPrefs.SetInt ("secuencia", 5);
		Run ();

		Enter (player, zona.gameObject);
		Seconds (1.5f);
		Assert.False (susto.gameObject.activeSelf);
		Assert.True (PlayerMovement.movernos);
		Assert.Null (Linea ());

		// With 6 saved, the same entry freezes the player, turns on the wall camera and shows the
		// first line.
		PlayerPrefs.SetInt ("secuencia", 6);
		Enter (player, zona.gameObject);
		Seconds (1.5f);
		Assert.False (PlayerMovement.movernos);
		Assert.True (muros.activeSelf);
		Assert.Equal ("Uno (en)", Linea ());
		// Fire2 on the scare talk activates the second Galrero talk. After 1.5 s it has restored
		// the game camera and shows its line, and the player stays frozen until its own Fire2
		// saves 7.
		Fire2 ();
		Assert.True (galrero.gameObject.activeSelf);
		Seconds (1.5f);
		Assert.True (juego.activeSelf);
		Assert.False (muros.activeSelf);
		Assert.Equal ("Dos (en)", Linea ());
		Assert.False (PlayerMovement.movernos);
		Fire2 ();
		Assert.Equal (7, PlayerPrefs.GetInt ("secuencia"));
		Assert.True (PlayerMovement.movernos);
	}

	[Fact]
	public void FallTalkDipsToBlackOnEachLineAndShowsTheTextAgain ()
	{
		ManagerIdioma.idioma = "English";
		fade.aic = false;
		fadeYDecfade.transparentar = fadeYDecfade.espero = false;
		Decfade.decfade = true;
		Obj ("Galrero", "Player");
		Obj ("Camara").AddComponent<Decfade> ().texturaNegro = new Texture2D (4, 4) { name = "negroMapa" };
		// Each overlay gets its own texture name, so Negro can read the between-lines fade
		// ("negro") apart from the closing one ("negroCae").
		DialogoGalreroCae d = Dialogo<DialogoGalreroCae> ("Cae", "Uno", "Dos");
		d.gameObject.AddComponent<fadeYDecfade> ().texturaNegro = new Texture2D (4, 4) { name = "negro" };
		d.gameObject.AddComponent<fadeGalreroCae> ().texturaNegro = new Texture2D (4, 4) { name = "negroCae" };
		d.guardarSecuencia = 28;
		d.nivelACargar = "A2S0";

		// The asserts trace this timeline: black at start, then clear with line one by 2.1 s.
		// Fire2 hides the text, the screen is fully black 2.1 s later, and it is clear again with
		// line two 2.6 s after that. The last Fire2 saves 28, negroCae passes 0.7 alpha by 3.9 s
		// and A2S0 loads 0.2 s later.
		Run ();
		Assert.True (Negro ("negro") > 0.9f);
		Seconds (2.1f);
		Assert.Equal (0, Negro ("negro"));
		Assert.Equal ("Uno (en)", Linea ());
		Fire2 ();
		Assert.Null (Linea ());
		Seconds (2.1f);
		Assert.Equal (1, Negro ("negro"));
		Assert.Null (Linea ());
		Seconds (2.6f);
		Assert.Equal (0, Negro ("negro"));
		Assert.Equal ("Dos (en)", Linea ());
		Fire2 ();
		Assert.Equal (28, PlayerPrefs.GetInt ("secuencia"));
		Seconds (3.9f);
		Assert.True (Negro ("negroCae") > 0.7f);
		Seconds (0.2f);
		Assert.Equal ("A2S0", Application.loadedLevelName);
	}
}
