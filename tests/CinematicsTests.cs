/*
 * Runs the cutscene and skip scripts in a built scene and checks what they change: the movie name
 * printed for the chosen language, which level loads and when, the PlayerPrefs written, objects
 * destroyed or reactivated, and when player movement returns. Each test fills the fields the
 * script reads, then steps it with Run, Seconds, clicks or input presses between assertions.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class CinematicsTests : Scene
{
	[Fact]
	public void DownloadedMoviePlaysThenUnlocksAndLoadsTheNextScene ()
	{
		// Spanish picks video, and intro prints it under persistentDataPath joined by the platform
		// separator; the introPre test below gets a bare name instead.
		Idiomas.idioma = "Spanish";
		intro cine = Obj ("Intro").AddComponent<intro> ();
		cine.video = "A1S2.mp4"; cine.videoIngles = "A1S2_EN.mp4";
		cine.nivelSiguiente = "A1"; cine.nivel = "a1l2"; cine.muro = "bloqA1";
		Run ();
		Assert.True (Printed ("[movie] " + Application.persistentDataPath + Path.DirectorySeparatorChar + "A1S2.mp4"));
		// At 1.9 s no level has loaded yet and at 2.1 s A1 has, with the keys named by nivel and
		// muro both set to 1.
		Seconds (1.9f);
		Assert.Equal ("", Application.loadedLevelName);
		Seconds (0.2f);
		Assert.Equal ("A1", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("a1l2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("bloqA1"));
	}

	[Fact]
	public void BundledOpeningPlaysTheEnglishMovieByItsBareName ()
	{
		Idiomas.idioma = "English";
		introPre cine = Obj ("Intro").AddComponent<introPre> ();
		cine.video = "A0.mp4"; cine.videoIngles = "A0_EN.mp4"; cine.nivelSiguiente = "A1S0";
		Seconds (2.1f);
		Assert.True (Printed ("[movie] A0_EN.mp4"));
		Assert.Equal ("A1S0", Application.loadedLevelName);
	}

	[Fact]
	public void StoryMovieRemovesThePreviousAreaMap ()
	{
		Idiomas.idioma = "English";
		GameObject mapa = Obj ("MapaA1", "A1");
		introA2 cine = Obj ("Intro").AddComponent<introA2> ();
		cine.videoIngles = "A2S0_EN.mp4"; cine.nivelSiguiente = "A2"; cine.nivel = "a2"; cine.muro = "bloqA2";
		Seconds (2.1f);
		// This null comparison is true once introA2 has destroyed the map object, through
		// UnityEngine.Object's destroyed-object equality.
		Assert.True (mapa == null);
		Assert.Equal ("A2", Application.loadedLevelName);
	}

	[Fact]
	public void SkipSlidesTheCurtainAndLoadsTheParentLevel ()
	{
		Application.levels = new System.Collections.Generic.List<string> { "Menu", "A0" };
		Idiomas.idioma = "English";
		Obj ("Intro").AddComponent<intro> ().nivelSiguiente = "A1";
		GameObject cortina = Obj ("Transicion");
		Omitir omitir = Obj ("Saltar").AddComponent<Omitir> ();
		omitir.nivelPadre = 1; omitir.referenciaTransicion = cortina; omitir.bSaltar = new Texture2D (100, 50) { name = "saltar" };
		// The curtain starts at x -2800; the click aims at the 100 by 50 saltar button, the
		// curtain then moves right, and the next frame loads index nivelPadre 1 of the level list,
		// which is A0.
		Run ();
		Assert.Equal (-2800, cortina.transform.position.x);
		GUI.Click (new Vector2 (50, 30));
		Seconds (1.5f);
		Assert.True (cortina.transform.position.x > -2800);
		Run ();
		Assert.Equal ("A0", Application.loadedLevelName);
	}

	[Fact]
	public void VideoTriggerAtItsStepShowsTwoLinesThenSavesTheNextStepAndGivesControlBack ()
	{
		ManagerIdioma.idioma = "English";
		// Step 8 equals secuenciaACargar, so the trigger fires; secuenciaAGuardar 9 is written
		// when the dialogue ends.
		PlayerPrefs.SetInt ("secuencia", 8);
		Obj ("Arriba").AddComponent<UnityEngine.Animation> ();
		GameObject player = Obj ("Galrero", "Player");
		GameObject juego = Obj ("CamJuego"), muros = Obj ("CamMuros", "Untagged", player);
		triggerVideo video = Obj ("Video").AddComponent<triggerVideo> ();
		video.gameObject.AddComponent<AudioSource> ();
		video.referenciaFondo = Obj ("Fondo"); video.aspecto2 = new GUISkin ();
		video.camaraJuego = juego; video.camMuros = muros;
		video.secuenciaACargar = 8; video.secuenciaAGuardar = 9;
		Run ();
		Enter (video.gameObject, player);
		Assert.False (PlayerMovement.movernos);
		Assert.False (juego.activeSelf);
		// Each Fire2 press plus a frame shows the next line; after the second, movement returns at
		// once and the cameras swap back 1.1 s later, CamMuros off but still under the player.
		Seconds (2.1f);
		Assert.Equal ("I must train hard. I must be stronger.", GUI.Drawn[^1].text);
		Input.Press ("Fire2");
		Run ();
		Assert.Equal ("You never know whtn Sensei will try it again...", GUI.Drawn[^1].text);
		Input.Press ("Fire2");
		Run ();
		Assert.Equal (9, PlayerPrefs.GetInt ("secuencia"));
		Assert.True (PlayerMovement.movernos);
		Seconds (1.1f);
		Assert.True (juego.activeSelf);
		Assert.False (muros.activeSelf);
		Assert.Equal (player.transform, muros.transform.parent);
	}

	[Fact]
	public void OpeningStepsByItsButtonsAndItsLastStepWaitsForAMissile ()
	{
		Camera Cam (float x = 0) { Camera c = Obj ("Camara").AddComponent<Camera> (); c.transform.position = new Vector3 (x, 0, 0); return c; }
		GameObject Tex () { GameObject g = Obj ("Textura"); g.AddComponent<MeshRenderer> (); return g; }
		GameObject cine = Obj ("Cine");
		// Filled while inactive because Unity runs Awake and Start only after activation, so
		// cine_inicio starts with every reference set.
		cine.SetActive (false);
		cine_inicio c = cine.AddComponent<cine_inicio> ();
		c.camara1 = Cam (); c.camara2 = Cam (); c.camara3 = Cam (); c.camara4 = Cam (57); c.camara5 = Cam (); c.camara6 = Cam (); c.camaraJuego = Cam ();
		c.moetZombie = Obj ("MoetZombie"); c.moetZombie.transform.position = new Vector3 (49, 0, 0);
		c.moetNormal = Obj ("MoetNormal");
		ThirdPersonController control = c.moetNormal.AddComponent<ThirdPersonController> ();
		control.jumpHeight = 0.5f;
		c.texturizadorZombie = Tex (); c.texturizadorNormal = Tex (); c.ojoZoombie1 = Tex (); c.ojoZoombie2 = Tex ();
		c.auxDorluk = Obj ("AuxDorluk");
		c.dorluk = c.particulas = c.particulasCambio = Obj ("Efecto").AddComponent<Rigidbody> ();
		cine.SetActive (true);
		Run ();
		Assert.Equal (0, control.walkSpeed);
		// Six clicks, each followed by a frame, step the stages up to camara6; the game camera
		// then stays off until the missile object appears and is destroyed, which brings back the
		// camera and walkSpeed 2 with jumpHeight kept.
		for (int paso = 0; paso < 6; paso++) { GUI.Click (new Vector2 (600, 700)); Run (); }
		Assert.True (c.camara6.gameObject.activeSelf);
		Run (2);
		Assert.False (c.camaraJuego.gameObject.activeSelf);
		GameObject virote = Obj ("Virote", "missile");
		Run ();
		Assert.True (virote == null);
		Assert.True (c.camaraJuego.gameObject.activeSelf);
		Assert.Equal (2, control.walkSpeed);
		Assert.Equal (0.5f, control.jumpHeight);
	}
}
