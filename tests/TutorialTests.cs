/*
 * Drives each tutorial window of the A0 level through a scripted scene. Level builds the shared
 * objects and turns the static flags on, and Popup or Scroll attaches the component under test
 * with its fields given by name. Run, Enter and Seconds then advance the scene, while Fire2 and
 * ClickOn feed input. Each test reads the last drawn label to follow the pages, and checks flags
 * such as PlayerScript.movernos before and after the window closes. Every test calls Level first,
 * since those flags are static and carry over between tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests : Scene
{
	/// <summary>
	/// Built by Level; Popup and Scroll wire fondo, emergente and both cameras into each component,
	/// so Level must run before either.
	/// </summary>
	GameObject player, fondo, emergente, camJuego, camTutorial;

	/// <summary>The A0 level around a tutorial: "Arriba", the player, the two cameras and the panel
	/// holders whose x/y are GUI pixels; control, powers and the pause icon start on.</summary>
	void Level (string idioma = "English")
	{
		// English is the default; the tests that pass "Spanish" expect the textos or mensajes
		// entries rather than the English ones.
		ManagerIdioma.idioma = idioma;
		// The flags a tutorial switches off while open start on here, so a test can see them turn
		// off on opening and on again after closing.
		PlayerScript.activar ();
		PersonajeA0.usarPoderes = true;
		objetoPausaA0.mostrar = true;
		Obj ("Arriba").AddComponent<UnityEngine.Animation> ();
		player = Obj ("Galrero", "Player");
		// At x = 10; the guard test puts its guard at x = 12, two units away.
		player.transform.position = new Vector3 (10, 0, 0);
		camJuego = Obj ("CamJuego");
		// camTutorial is a child of the player; the Tori gate test checks it is under the player
		// again after its dialogue.
		camTutorial = Obj ("CamTutorial", parent: player);
		fondo = Obj ("Fondo");
		emergente = Obj ("Emergente");
	}

	/// <summary>A pop-up or panel component with the fields these classes share.</summary>
	T Popup<T> (GameObject on, string[] textos, string[] ingles = null, GameObject muerte = null) where T : Component
	{
		on.AddComponent<AudioSource> ();
		T t = on.AddComponent<T> ();
		// Textures are named so ClickOn can find the button drawn with them; "siguiente" is the
		// next-page button.
		Set (t, "texturaMuerte", new Texture2D (512, 256) { name = "fondo" });
		Set (t, "texturaSiguiente", new Texture2D (64, 64) { name = "siguiente" });
		Set (t, "aspecto", new GUISkin ());
		Set (t, "aspecto2", new GUISkin ());
		Set (t, "referenciaMuerte", fondo);
		Set (t, "referenciaMensajeEmergente", emergente);
		Set (t, "camaraJuego", camJuego);
		Set (t, "camTutorial", camTutorial);
		Set (t, "sonidoAvanzar", new AudioClip { name = "avanzar" });
		Set (t, "textos", textos);
		// textosIngles and muerte are set only when given; the level panel test passes neither and
		// still expects its textos lines.
		if (ingles != null) Set (t, "textosIngles", ingles);
		if (muerte != null) Set (t, "muerte", muerte);
		return t;
	}

	/// <summary>An altar-style scroll (triggerAltar*, KappaTutorialA0): referenciaFondo, texturaFondo.</summary>
	T Scroll<T> (GameObject on, string texture) where T : Component
	{
		on.AddComponent<AudioSource> ();
		T t = on.AddComponent<T> ();
		Set (t, "aspecto", new GUISkin ());
		Set (t, "aspecto2", new GUISkin ());
		// ClickOn looks for this texture name, "pergamino" in every test here.
		Set (t, "texturaFondo", new Texture2D (64, 64) { name = texture });
		Set (t, "referenciaFondo", fondo);
		return t;
	}

	/// <summary>
	/// Last with a predicate throws when no label has been drawn, so a test stops here if its
	/// window is not on screen yet.
	/// </summary>
	static string Label () { return GUI.Drawn.Last (i => i.kind == "Label").text; }
	/// <summary>
	/// Run after the press lets the component read the input and draw the next page before Label is
	/// called.
	/// </summary>
	static void Fire2 () { Input.Press ("Fire2"); Run (); }
	/// <summary>
	/// Clicks the centre of the latest button drawn with that texture, then runs a frame.
	/// </summary>
	static void ClickOn (string texture) { GUI.Click (GUI.Drawn.Last (i => i.kind == "Button" && i.texture == texture).rect.center); Run (); }

	[Fact]
	public void LevelPanelOpensOnEntryStepsThreeLinesByFire2AndHandsControlBack ()
	{
		Level ();
		GameObject panel = Obj ("Secuencia");
		Popup<triggerSecuenciaNiveles> (panel, new[] { "Uno", "Dos", "Tres" });
		Run ();
		Enter (panel, player);
		Assert.False (PlayerScript.movernos);
		Assert.False (PersonajeA0.usarPoderes);
		Assert.False (objetoPausaA0.mostrar);
		// After 4.5 seconds the holder is at y = 50, compared to one decimal place.
		Seconds (4.5f);
		Assert.Equal (50, fondo.transform.position.y, 1);
		Assert.Equal ("Uno", Label ());
		// Three lines take three presses: the first shows "Dos", the third closes the panel.
		Fire2 ();
		Assert.Equal ("Dos", Label ());
		Fire2 ();
		Fire2 ();
		Assert.True (PlayerScript.movernos);
		Assert.True (PersonajeA0.usarPoderes);
		Assert.True (objetoPausaA0.mostrar);
		Assert.True (camJuego.activeSelf);
		// Unity's == treats a destroyed object as null, so this checks the panel object was
		// destroyed.
		Assert.True (panel == null);
	}

	[Fact]
	public void TrapShotOpensItsTutorialWithEveryPageInEnglishAndClosingReArmsTheTrap ()
	{
		Level ();
		refMuerteA0.control2 = true;
		TrampaA0.teDispara = true;
		GameObject muerte = Obj ("Muerte");
		// muerte starts inactive and is active only about 1.1 seconds after the tutorial closes.
		muerte.SetActive (false);
		Popup<tutorialTeDan> (Obj ("Tutorial"), new[] { "Te disparan", "Esquiva" }, new[] { "They shoot", "Dodge" }, muerte);
		GameObject trampa = Obj ("Trampa");
		trampa.AddComponent<TrampaA0> ();
		Run ();
		Enter (trampa, player);
		Assert.False (PlayerScript.movernos);
		Seconds (1);
		Assert.Equal (50, fondo.transform.position.y, 1);
		Assert.Equal ("They shoot", Label ());
		ClickOn ("siguiente");
		Run ();
		Assert.Equal ("Dodge", Label ());

		// On the last page Fire2 closes the window instead of advancing.
		Fire2 ();
		Assert.True (PlayerScript.movernos);
		Assert.True (TrampaA0.teDispara);
		Assert.True (refMuerteA0.control2);
		Assert.True (objetoPausaA0.mostrar);
		Assert.False (muerte.activeSelf);
		Seconds (1.1f);
		Assert.True (muerte.activeSelf);
		Assert.True (fondo.transform.position.y < 0);
		// Moving camTutorial and running a frame checks it stays where it is put once the tutorial
		// has closed.
		camTutorial.transform.position = new Vector3 (8, 2, -4);
		Run ();
		Assert.Equal (new Vector3 (8, 2, -4), camTutorial.transform.position);
	}

	[Fact]
	public void BeingSeenByTheTutorialGuardOpensItsWindowTwoSecondsLaterAndClosingReArmsTheGuard ()
	{
		Level ();
		refMuerteA0.control = true;
		VigilanteA0.unaVez = true;
		VigilanteA0.vigilanteMeVe = true;
		player.AddComponent<BoxCollider> ();
		GameObject guardia = Obj ("Vigilante");
		// Two units from the player at x = 10.
		guardia.transform.position = new Vector3 (12, 0, 0);
		guardia.AddComponent<AudioSource> ();
		guardia.AddComponent<PlayMakerFSM> ();
		VigilanteA0 vigilante = guardia.AddComponent<VigilanteA0> ();
		vigilante.referenciaMuerte = Obj ("VigMuerte");
		(vigilante.referenciaTeViArriba = Obj ("TeViArriba")).AddComponent<MeshRenderer> ();
		(vigilante.referenciaTeViAbajo = Obj ("TeViAbajo")).AddComponent<MeshRenderer> ();
		Obj ("Refs", "referenciaRocas");
		Popup<tutorialTeVen> (Obj ("Tutorial"), new[] { "Te ven" }, new[] { "They see you" }, Obj ("Muerte"));
		// No Enter here: with vigilanteMeVe set, movement is off after the first Run.
		Run ();
		Assert.False (PlayerScript.movernos);
		// At 1.5 seconds the holder is still below zero; the label is on screen by 3 seconds.
		Seconds (1.5f);
		Assert.True (fondo.transform.position.y < 0);
		Seconds (1.5f);
		Assert.Equal ("They see you", Label ());

		// The player is moved to x = 30, away from the guard, before the window closes.
		player.transform.position = new Vector3 (30, 0, 0);
		Fire2 ();
		Assert.True (PlayerScript.movernos);
		Assert.True (VigilanteA0.unaVez);
		Assert.True (refMuerteA0.control);
	}

	[Fact]
	public void FallingInTheTutorialWaterPutsThePlayerBackAndItsWindowGivesPowersBack ()
	{
		Level ();
		refMuerteA0.control3 = true;
		AguaA0.ahogate = true;
		// The point the water puts the player back at, checked right after Enter.
		triggerReferencias.referenciaCaida = new Vector3 (5, 1, 0);
		Popup<tutorialTeAhogas> (Obj ("Tutorial"), new[] { "Te ahogas", "Salta" }, new[] { "You drown", "Jump" }, Obj ("Muerte"));
		GameObject agua = Obj ("Agua");
		agua.AddComponent<AguaA0> ();
		Run ();
		Enter (agua, player);
		Assert.Equal (new Vector3 (5, 1, 0), player.transform.position);
		// ahogate stays off while the window is open and is on again after it closes.
		Assert.False (AguaA0.ahogate);
		Seconds (1);
		Assert.Equal ("You drown", Label ());
		Fire2 ();
		Assert.Equal ("Jump", Label ());
		// Clearing usarPoderes before the last page shows that closing sets it on, not that it
		// stayed on.
		PersonajeA0.usarPoderes = false;
		Fire2 ();
		Assert.True (PlayerScript.movernos);
		Assert.True (PersonajeA0.usarPoderes);
		Assert.True (AguaA0.ahogate);
		Assert.True (refMuerteA0.control3);
	}

	[Fact]
	public void InvisibleCrateTutorialOpensOnEntryAndEndsByShowingTheGuardTutorial ()
	{
		Level ();
		tutorialCajaInvisible.botonDialogo = false;
		GameObject teVen = Obj ("TutorialTeVen");
		teVen.SetActive (false);
		GameObject caja = Obj ("TutorialCaja");
		caja.SetActive (false);
		// The tutorialTeVen field is set on the component Popup returns; teVen starts inactive and
		// is active after the last page.
		Set (Popup<tutorialCajaInvisible> (caja, new[] { "Invisible", "Nadie te ve" }, new[] { "Invisible", "Nobody sees you" }), "tutorialTeVen", teVen);
		GameObject zona = Obj ("Zona");
		// The zone's objeto is the inactive crate tutorial, which opens after the player enters
		// the zone.
		zona.AddComponent<activarUnGameObject> ().objeto = caja;
		Run ();
		Enter (zona, player);
		Seconds (1);
		Assert.False (PlayerScript.movernos);
		Assert.Equal (50, fondo.transform.position.y, 1);
		// One press moves from "Invisible" to the second page; the next one closes.
		Fire2 ();
		Assert.Equal ("Nobody sees you", Label ());
		Fire2 ();
		Assert.True (PlayerScript.movernos);
		Assert.True (teVen.activeSelf);
		Assert.True (caja == null);
	}

	[Fact]
	public void ToriTutorialOpensFromItsHostCallAndOneClickClosesIt ()
	{
		Level ();
		// Starts on; the Tori tutorial turns it off while open and on after closing.
		Porcentaje.mostrarPor = true;
		GameObject tori = Obj ("Tori");
		tori.AddComponent<AudioSource> ();
		tutorialTori t = tori.AddComponent<tutorialTori> ();
		// tutorialTori takes a Camera for camaraJuego, so its fields are set directly instead of
		// through Popup.
		camJuego.AddComponent<Camera> ();
		t.camaraJuego = camJuego.GetComponent<Camera> ();
		t.texturaMuerte = new Texture2D (512, 256);
		t.texturaSiguiente = new Texture2D (64, 64) { name = "siguiente" };
		t.aspecto = new GUISkin ();
		t.aspecto2 = new GUISkin ();
		t.referenciaMuerte = fondo;
		t.referenciaMensajeEmergente = emergente;
		t.textos = new[] { "Necesitas estrellas" };
		t.textosIngles = new[] { "You need stars" };
		Run ();
		// Opened by calling its tutorial method by name, not through a trigger.
		Call (t, "tutorial");
		Assert.False (PlayerScript.movernos);
		Assert.False (Porcentaje.mostrarPor);
		Seconds (2);
		Assert.Equal ("You need stars", Label ());
		ClickOn ("siguiente");
		Assert.True (PlayerScript.movernos);
		Assert.True (Porcentaje.mostrarPor);
		// One click on the single page closes the window and deactivates the Tori object.
		Assert.False (tori.activeSelf);
	}

	[Fact]
	public void ToriGateDialogueHandsControlBackWhenTheCameraIsHome ()
	{
		Level ("Spanish");
		GameObject gate = Obj ("Tori");
		triggerTori t = Popup<triggerTori> (gate, new[] { "Uno", "Dos", "Tres" }, new[] { "One", "Two", "Three" });
		GameObject camaraTori = Obj ("CamaraTori");
		camaraTori.SetActive (false);
		t.camaraTori = camaraTori;
		t.sonidoFinal = new AudioClip { name = "final" };
		Run ();
		Enter (gate, player);
		Seconds (4);
		Assert.Equal ("Uno", Label ());
		// Fire2, a click and Fire2 again walk the three pages: both inputs advance.
		Fire2 ();
		ClickOn ("siguiente");
		Fire2 ();
		// Powers return at once, but movement only after 1.1 seconds, with camaraTori active and
		// camTutorial back under the player.
		Assert.True (PersonajeA0.usarPoderes);
		Assert.False (PlayerScript.movernos);
		Seconds (1.1f);
		Assert.True (PlayerScript.movernos);
		Assert.True (camaraTori.activeSelf);
		Assert.Equal (player.transform, camTutorial.transform.parent);
		// Only the triggerTori component is removed; the gate object remains.
		Assert.Null (gate.GetComponent<triggerTori> ());
	}

	[Fact]
	public void KappaTutorialTalksSevenStepsThenOpensTheDoor ()
	{
		Level ();
		// bajar starts off and turns on only at the last Fire2.
		abrirPuerta.bajar = false;
		// Level already made "Arriba"; Find fetches it to add a MeshRenderer.
		GameObject.Find ("Arriba").AddComponent<MeshRenderer> ();
		Obj ("ContenedorPersonaje").AddComponent<UnityEngine.Animation> ();
		GameObject puerta = Obj ("Puerta");
		puerta.AddComponent<AudioSource> ();
		GameObject barrera = Obj ("Barrera");
		// The barrier starts at y = 2 and is at y = 1, one unit lower, 1.1 seconds after the door
		// opens.
		barrera.transform.position = new Vector3 (0, 2, 0);
		puerta.AddComponent<abrirPuerta> ().barrera = barrera;
		KappaTutorialA0 kappa = Scroll<KappaTutorialA0> (Obj ("Kappa"), "pergamino");
		Camera Cam (string name) { return Obj (name).AddComponent<Camera> (); }
		kappa.camaraJuego = Cam ("Cam1");
		kappa.camaraJuego.gameObject.AddComponent<UnityEngine.Animation> ();
		kappa.camaraJuego2 = Cam ("Cam2");
		kappa.camaraKappa = Cam ("CamKappa");
		kappa.camaraGalrero = Cam ("CamGalrero");
		kappa.camKappa = Cam ("CamKappa2");
		kappa.objetoAnimado = Obj ("Modelo");
		Run ();
		// No Enter: the Kappa dialogue opens by itself and its lines come from the component, not
		// the test.
		Seconds (1.1f);
		Assert.Equal ("You Catch Me", Label ());
		Fire2 ();
		Assert.Equal ("Are you a Kappa?", Label ());
		Assert.True (kappa.camaraGalrero.gameObject.activeSelf);
		ClickOn ("pergamino");
		Run ();
		Assert.Equal ("Humans do you call me this usually", Label ());
		// Four presses move through the middle pages to the seventh line.
		for (int n = 0; n < 4; n++) Fire2 ();
		Assert.Equal ("Me Happy to help those help me.", Label ());
		Assert.False (abrirPuerta.bajar);

		Fire2 ();
		Assert.True (abrirPuerta.bajar);
		Assert.True (PlayerScript.movernos);
		Assert.True (kappa.camaraJuego2.gameObject.activeSelf);
		Seconds (1.1f);
		Assert.Equal (1, barrera.transform.position.y, 3);
	}

	[Fact]
	public void AltarLowersItsBarrierWhenItsLastMessageIsClickedAway ()
	{
		Level ();
		GameObject altar = Obj ("Altar");
		// The barrier ends at y = -1, one unit below the y = 0 start the crates test checks.
		triggerAltar t = Scroll<triggerAltar> (altar, "pergamino");
		t.barrera = Obj ("Barrera");
		t.abrir = new AudioClip { name = "abrir" };
		t.mensajes = new[] { "Altar uno", "Altar dos" };
		t.mensajesIngles = new[] { "Altar one", "Altar two" };
		Run ();
		Enter (altar, player);
		Assert.False (objetoPausaA0.mostrar);
		Seconds (1.1f);
		Assert.Equal ("Altar one", Label ());
		ClickOn ("pergamino");
		Run ();
		Assert.Equal ("Altar two", Label ());
		ClickOn ("pergamino");
		Assert.True (PlayerScript.movernos);
		Assert.True (objetoPausaA0.mostrar);
		Seconds (1.1f);
		Assert.Equal (-1, t.barrera.transform.position.y, 3);
		// Printed checks the logged line for the abrir clip played on the Altar object.
		Assert.True (Printed ("[sound] abrir on Altar"));
	}

	[Fact]
	public void TutorialAltarBarrierOpensWithItsSound ()
	{
		Level ("Spanish");
		GameObject altar = Obj ("AltarTutorial");
		triggerAltarTutorial t = Scroll<triggerAltarTutorial> (altar, "pergamino");
		t.barrera = Obj ("Barrera");
		t.abrir = new AudioClip { name = "abrir" };
		t.mensajes = new[] { "Uno" };
		t.mensajesIngles = new[] { "One" };
		Run ();
		Enter (altar, player);
		Seconds (1.1f);
		Assert.Equal ("Uno", Label ());
		// A single message, so one Fire2 closes it.
		Fire2 ();
		Seconds (1.1f);
		Assert.Equal (-1, t.barrera.transform.position.y, 3);
		Assert.True (Printed ("[sound] abrir on AltarTutorial"));
	}

	[Fact]
	public void CratesAltarOpensOnlyOnceThreeOrFewerCratesAreLeft ()
	{
		Level ();
		// Five crates keep the barrier at y = 0 even after the message is closed.
		PersonajeA0.cajasCogidas = 5;
		triggerAltarCajas t = Scroll<triggerAltarCajas> (Obj ("AltarCajas"), "pergamino");
		t.barrera = Obj ("Barrera");
		t.mensajes = new[] { "Rompe cajas" };
		t.mensajesIngles = new[] { "Break crates" };
		Run ();
		Enter (t.gameObject, player);
		Seconds (1.1f);
		Fire2 ();
		Seconds (1.1f);
		Assert.True (PlayerScript.movernos);
		Assert.Equal (0f, t.barrera.transform.position.y);
		// Dropping the count to 3 lowers the barrier within 1.1 seconds, so the altar still checks
		// the count after its window has closed.
		PersonajeA0.cajasCogidas = 3;
		Seconds (1.1f);
		Assert.Equal (-1, t.barrera.transform.position.y, 3);
	}

	[Fact]
	public void FirstPickupPanelOpensWhenActivatedAndShowsTheEnglishLines ()
	{
		Level ();
		GameObject panel = Obj ("IntroCuchillo");
		// Components are added while the panel is inactive; activating it after botonDialogo is
		// set opens it.
		panel.SetActive (false);
		Popup<triggerSecuenciaIntroNiveles> (panel, new[] { "Cuchillo", "Lanzalo" }, new[] { "Knife", "Throw it" });
		Run ();
		triggerSecuenciaIntroNiveles.botonDialogo = true;
		panel.SetActive (true);
		Seconds (1);
		Assert.False (PlayerScript.movernos);
		Assert.Equal ("Knife", Label ());
		ClickOn ("siguiente");
		Run ();
		Assert.Equal ("Throw it", Label ());
		Fire2 ();
		Assert.True (PlayerScript.movernos);
		Assert.True (panel == null);
	}
}
