/*
 * Drives the level intro components through frames and animation events. On its first frame the
 * intro freezes the player, clears the HUD flags and draws the logo fully transparent. "logo" and
 * "RestarAlpha" fade the logo in and out. "aparecerInterfaz" restores the flags and wakes the
 * camera, and the next frame removes the intro.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class IntroTests : Scene
{
	/// <summary>
	/// Kept from Intro so a test can check that the intro reactivates the hidden camera.
	/// </summary>
	GameObject camara;

	/// <summary>A level intro as the scene has it: the Player, the hidden game camera, the intro
	/// object with its logo holder child; the HUD flags as the previous level left them.</summary>
	T Intro<T> (int ancho = 1280) where T : Component
	{
		Screen.width = ancho;
		Screen.height = 800;
		PlayerScript.activar ();
		Personaje.controlDialogo = true;
		PersonajeA2.controlDialogo = true;
		objetoPausa.mostrar = true;
		objetoPausaA2.mostrar = true;
		Obj ("Galrero", "Player");
		camara = Obj ("CamaraJuego");
		camara.SetActive (false);
		GameObject g = Obj ("Intro");
		GameObject logo = Obj ("Logo", parent: g);
		logo.transform.position = new Vector3 (7, 9, 0);
		T intro = g.AddComponent<T> ();
		// Set throws for a name the intro class and its bases lack, so these must match its
		// fields.
		Set (intro, "referenciaLogo", logo);
		Set (intro, "camaraJuego", camara);
		Set (intro, "texturaLogo", new Texture2D (512, 256) { name = "logo" });
		return intro;
	}

	/// <summary>
	/// Single fails the test unless GUI.Drawn holds exactly one item with the "logo" texture.
	/// </summary>
	static float Alpha () { return GUI.Drawn.Single (i => i.texture == "logo").color.a; }

	[Fact]
	public void IntroFadesTheLogoThenHandsControlBackAndGoes ()
	{
		PresentacionNiveles intro = Intro<PresentacionNiveles> ();
		Run ();
		Assert.False (PlayerMovement.movernos);
		Assert.False (Personaje.controlDialogo);
		Assert.False (objetoPausa.mostrar);
		Assert.Equal (0, Alpha ());

		// Animation events are sent by name; one second after "logo" the opacity is about 0.6,
		// checked to one decimal place.
		Call (intro, "logo");
		Seconds (1);
		Assert.Equal (0.6f, Alpha (), 1);
		Call (intro, "RestarAlpha");
		Seconds (1);
		Assert.Equal (0, Alpha (), 1);
		Assert.False (PlayerMovement.movernos);

		Call (intro, "aparecerInterfaz");
		Assert.True (PlayerMovement.movernos);
		Assert.True (Personaje.controlDialogo);
		Assert.True (objetoPausa.mostrar);
		Assert.True (camara.activeSelf);
		// == uses the engine's equality, under which a destroyed component equals null.
		Run ();
		Assert.True (intro == null);
		Assert.DoesNotContain (GUI.Drawn, i => i.texture == "logo");
	}

	[Fact]
	public void HidingTheInterfaceFreezesThePlayerAgain ()
	{
		PresentacionNivelesA2 intro = Intro<PresentacionNivelesA2> ();
		Run ();
		Call (intro, "aparecerInterfaz");
		Assert.True (PersonajeA2.controlDialogo);
		Call (intro, "desaparecerInterfaz");
		Assert.False (PlayerMovement.movernos);
		Assert.False (PersonajeA2.controlDialogo);
		Assert.False (objetoPausaA2.mostrar);
	}

	[Fact]
	public void LogoIsCentredByScreenWidthBandAndKeptBetweenBands ()
	{
		Intro<PresentacionNiveles> ();
		Run ();
		// At 1280×800 the expected rect is x 640 − 256 + 32 = 416, y 400 − 128 = 272, 640 wide and
		// 400 high.
		Assert.Equal (new Rect (640 - 256 + 32, 400 - 128, 640, 400), GUI.Drawn.Single ().rect);
		// The first intro must be gone before the second is built, or Single below would find two
		// drawn logos.
		Object.Destroy (GameObject.Find ("Intro"));
		Run ();
		Intro<PresentacionNiveles> (1400);
		Run ();
		// At width 1400 the logo is drawn at the holder's position (7, 9) set in Intro.
		Assert.Equal (7, GUI.Drawn.Single ().rect.x);
		Assert.Equal (9, GUI.Drawn.Single ().rect.y);
	}
}
