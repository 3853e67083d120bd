/*
 * Tests three wall-unlock components. Each one should replace a wall with 200 stone fragments
 * under a reference point and play a rubble sound there. Muros builds the same scene for any of
 * them and sets their fields by name. The tests check when the wall is broken, how many fragments
 * appear, and how often the sound plays.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class WallTests : Scene
{
	GameObject muro, refMuro;

	Transform Fragmento ()
	{
		// Each fragment gets a renderer and the alphaMurito component, so its fading can be seen
		// in the material alpha.
		GameObject piedra = (GameObject)Resources.Load ("Piedra");
		piedra.AddComponent<MeshRenderer> ();
		piedra.AddComponent<alphaMurito> ();
		return piedra.transform;
	}

	T Muros<T> (int nivel) where T : Component
	{
		muro = Obj ("Muro");
		refMuro = Obj ("RefMuro");
		refMuro.transform.position = new Vector3 (14, 2, 0);
		GameObject g = Obj ("Muros");
		g.AddComponent<AudioSource> ();
		T muros = g.AddComponent<T> ();
		// Fields are set by name, so one builder works for every component type that has these
		// field names.
		Set (muros, "nivel", nivel);
		Set (muros, "muro", muro);
		Set (muros, "refMuro", refMuro);
		Set (muros, "fragmentoMuro", Fragmento ());
		Set (muros, "escombros", new AudioClip { name = "escombros" });
		return muros;
	}

	/// <summary>
	/// The position string matches the reference point set in Muros, so only sounds played at the
	/// wall's break point are counted.
	/// </summary>
	static int Escombros () { return Engine.Events.Count (e => e == "[sound] escombros at (14.0, 2.0, 0.0)"); }

	[Fact]
	public void ClearedStageBreaksItsWallOnceAfterTheSplash ()
	{
		PlayerPrefs.SetInt ("a1l1", 1);
		PlayerPrefs.SetInt ("bloqA1L2", 1);
		GameObject player = Obj ("Galrero", "Player");
		PersonajeMenu menu = player.AddComponent<PersonajeMenu> ();
		menu.referenciaTransicion = Obj ("Transicion");
		menu.person = player;
		Muros<DesbloqueoMuros> (1);
		Run ();
		Assert.True (PersonajeMenu.cargando);
		// At 1.9 seconds the loading splash is still up and the wall is untouched.
		Seconds (1.9f);
		Assert.Equal (0, refMuro.transform.childCount);
		Assert.True (muro != null);

		// By 2.1 seconds the splash is gone, the wall is destroyed and its 200 fragments exist.
		Seconds (0.2f);
		Assert.False (PersonajeMenu.cargando);
		Assert.True (muro == null);
		Assert.Equal (200, refMuro.transform.childCount);
		// The count is still 200 a second later, so the wall breaks only once.
		Seconds (1);
		Assert.Equal (200, refMuro.transform.childCount);
		Assert.True (Escombros () > 1);
		Assert.True (refMuro.transform.GetChild (0).renderer.material.color.a < 1);
	}

	[Fact]
	public void UnclearedStageKeepsItsWall ()
	{
		// No progress values are stored for this stage, so raising the destroy flag must not break
		// the wall.
		Muros<DesbloqueoMurosA0> (2);
		Obj ("Galrero", "Player");
		DesbloqueoMurosA0.comenzarDestruir = true;
		Run (5);
		Assert.True (muro != null);
		Assert.Equal (0, refMuro.transform.childCount);
		Assert.Equal (0, Escombros ());
	}

	[Fact]
	public void A0TutorialShowsTwoLinesThenBreaksTheWallAndHandsBack ()
	{
		PlayerPrefs.SetInt ("a0l1", 1);
		// Sequence step 2 is stored here, and finishing the tutorial should raise it to 3.
		PlayerPrefs.SetInt ("secuencia", 2);
		ManagerIdioma.idioma = "English";
		Obj ("Galrero", "Player");
		DesbloqueoMurosA0L1 tutorial = Muros<DesbloqueoMurosA0L1> (1);
		tutorial.referenciaMuerte = Obj ("RefMuerte");
		tutorial.referenciaMensajeEmergente = Obj ("RefEmergente");
		tutorial.texturaMuerte = new Texture2D (400, 300);
		tutorial.texturaSiguiente = new Texture2D (64, 64) { name = "siguiente" };
		tutorial.aspecto = new GUISkin ();
		tutorial.aspecto2 = new GUISkin ();
		tutorial.textos = new[] { "Rompe el muro", "Sigue" };
		tutorial.textosIngles = new[] { "Break the wall", "Go on" };
		PlayerScript.activar ();
		DesbloqueoMurosA0L1.comenzarDestruir = true;
		DesbloqueoMurosA0L1.mostrarSecuencia = true;
		Seconds (4);
		// The player cannot move while the first tutorial line is on screen.
		Assert.False (PlayerMovement.movernos);
		Assert.Contains (GUI.Drawn, i => i.kind == "Label" && i.text == "Break the wall");

		Input.Press ("Fire2");
		Run ();
		Assert.Contains (GUI.Drawn, i => i.kind == "Label" && i.text == "Go on");
		// Moving on to the second line does not break the wall yet.
		Assert.Equal (0, refMuro.transform.childCount);

		// Clicks the centre of the last button drawn, which ends the tutorial. After that,
		// movement comes back, the wall breaks and exactly one rubble sound plays.
		GUI.Click (GUI.Drawn.Last (i => i.kind == "Button").rect.center);
		Run ();
		Assert.Equal (3, PlayerPrefs.GetInt ("secuencia"));
		Assert.True (PlayerMovement.movernos);
		Assert.Equal (200, refMuro.transform.childCount);
		Assert.Equal (1, Escombros ());
	}
}
