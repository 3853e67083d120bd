/*
 * Drives each story talk the way play does and checks what the player sees and what is saved. Talk
 * adds one talk component to an object named after its type, with its AudioSource, skins, box
 * texture and cameras set by field name. The tests then start the talk by a trigger contact, the
 * Start button or direct event calls, and advance it with Fire2 presses or clicks on the box. They
 * check the last drawn label, PlayerMovement.movernos, which cameras are active, and the
 * PlayerPrefs keys the talk writes. The constructor's language, player and "Arriba" object are in
 * place before any talk is built.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Story talks started by a trigger, by the Start button or by animation
/// events; lines advance by Fire2 or a click, the story step is saved and control comes back; the
/// merchant's Yes loads the shop.</summary>
public class DialogueTests : Scene
{
	/// <summary>
	/// Tagged "Player" and used as the other side of every trigger contact, so the talks can tell
	/// the player apart from other colliders.
	/// </summary>
	GameObject player;

	public DialogueTests ()
	{
		ManagerIdioma.idioma = "English";
		// Movement starts allowed, so a later false shows the talk took control, and a later true
		// shows control was handed back.
		PlayerMovement.movernos = true;
		player = Obj ("Galrero", "Player");
		// Created here so that GameObject.Find ("Arriba") in the kid's test finds it. It has an
		// Animation and a MeshRenderer the code may use.
		GameObject arriba = Obj ("Arriba");
		arriba.AddComponent<UnityEngine.Animation> ();
		arriba.AddComponent<MeshRenderer> ();
	}

	static Texture2D Tex (string name) { return new Texture2D (256, 128) { name = name }; }
	/// <summary>
	/// Clicks the centre of the most recently drawn button with that texture name. Last throws when
	/// no such button was drawn, so clicking before the box or button appears fails the test.
	/// </summary>
	static void Click (string texture) { GUI.Click (GUI.Drawn.Last (i => i.kind == "Button" && i.texture == texture).rect.center); }
	/// <summary>
	/// Last throws when no label was drawn at all. A label drawn with null text returns null, which
	/// is what the opening talk's first check expects.
	/// </summary>
	static string Line () { return GUI.Drawn.Last (i => i.kind == "Label").text; }
	/// <summary>
	/// One press, then 0.1 s of frames by default, so the talk handles each press before the next
	/// one arrives.
	/// </summary>
	static void Fire2 (float then = 0.1f) { Input.Press ("Fire2"); Seconds (then); }

	/// <summary>The shared dialogue box: skins, box texture, its GUI-pixel object, advance sound, and
	/// a camera object for each named camera field.</summary>
	static T Talk<T> (params string[] cameras) where T : MonoBehaviour
	{
		GameObject g = Obj (typeof (T).Name);
		g.AddComponent<AudioSource> ();
		T d = g.AddComponent<T> ();
		Set (d, "aspecto", new GUISkin ());
		Set (d, "aspecto2", new GUISkin ());
		Set (d, "texturaFondo", Tex ("fondo"));
		Set (d, "referenciaFondo", Obj ("Fondo"));
		Set (d, "sonidoAvanzar", new AudioClip ());
		// Each name is used both as the object's name and as the Camera field, so
		// ladron.camaraLadron.gameObject is the object "camaraLadron".
		foreach (string c in cameras) Set (d, c, Obj (c).AddComponent<Camera> ());
		return d;
	}

	T Merchant<T> () where T : MonoBehaviour
	{
		T d = Talk<T> ("camaraJuego", "camaraLadron");
		Set (d, "referenciaBotonComenzar", Obj ("Comenzar"));
		Set (d, "texturaBotonComenzar", Tex ("comenzar"));
		Set (d, "referenciaSi", Obj ("Si"));
		Set (d, "referenciaNo", Obj ("No"));
		Set (d, "texturaSI", Tex ("si"));
		Set (d, "texturaNo", Tex ("no"));
		// One frame lets the component start before the contact. The following second lets the
		// Start button be drawn before a test clicks it.
		Run ();
		Enter (player, d.gameObject);
		Seconds (1);
		return d;
	}

	[Fact]
	public void MerchantsStartButtonTalkEndsInTheShopWhenYesIsClicked ()
	{
		// Scene's constructor resets every static to its fresh-process value, so this test sets
		// espero itself before building the merchant.
		DialogoLadron.espero = true;
		DialogoLadron ladron = Merchant<DialogoLadron> ();
		// This is the value the Yes path saves under "Escena", as the last assert checks.
		ladron.nivel = "A1";
		Click ("comenzar");
		Seconds (1.2f);
		Assert.False (PlayerMovement.movernos);
		Assert.True (ladron.camaraLadron.gameObject.activeSelf);
		Assert.False (ladron.camaraJuego.gameObject.activeSelf);
		Assert.Equal ("Hi Galrero, I see you have some coins from the Shinobito Army.", Line ());
		// The first click on the box and the Fire2 press after it both advance lines, and the test
		// ends on the offer line.
		Click ("fondo");
		Seconds (0.1f);
		Fire2 (1);
		Assert.Equal ("Ha Ha Ha,  I have some goods, “want to take a look?”", Line ());
		Click ("si");
		Run ();
		Assert.Equal ("tienda", Application.loadedLevelName);
		Assert.Equal ("A1", PlayerPrefs.GetString ("Escena"));
	}

	[Fact]
	public void MerchantsNoHandsControlAndTheGameCameraBack ()
	{
		DialogoLadronA2 ladron = Merchant<DialogoLadronA2> ();
		Fire2 (1.2f);
		Assert.False (PlayerMovement.movernos);
		Assert.Equal ("Ha Ha Ha, I have some goods, “want to take a look?”", Line ());
		Click ("no");
		Run ();
		Assert.True (PlayerMovement.movernos);
		Assert.True (ladron.camaraJuego.gameObject.activeSelf);
		Assert.False (ladron.camaraLadron.gameObject.activeSelf);
		// An empty name means no level has been loaded since the engine reset, so No stays in the
		// scene.
		Assert.Equal ("", Application.loadedLevelName);
		Assert.False (PlayerPrefs.HasKey ("Escena"));
	}

	[Fact]
	public void ClosingTheOfferByAClickLeavesFire2ToTheGame ()
	{
		Merchant<DialogoLadronA2> ();
		// The offer is open after 1.2 s and is closed by a click on the box. The Fire2 press 1.5 s
		// later must neither load the shop nor take control back.
		Fire2 (1.2f);
		Click ("fondo");
		Seconds (1.5f);
		Fire2 ();
		Assert.True (PlayerMovement.movernos);
		Assert.Equal ("", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void DecliningWithJumpGivesTheHudBackAsTheNoButtonDoes (bool a2)
	{
		// DialogoLadronA2 starts on the trigger alone, while DialogoLadron needs the Start button
		// and a click first. Both branches wait 2.5 s so the offer is open before Jump.
		if (a2) { Merchant<DialogoLadronA2> (); Fire2 (2.5f); }
		else { Merchant<DialogoLadron> (); Click ("comenzar"); Seconds (1.2f); Click ("fondo"); Seconds (0.1f); Fire2 (2.5f); }
		// The HUD flag is false while the offer is open. Jump then declines and sets it back, as
		// No does.
		Assert.False (PersonajeA3.controlDialogo);
		Input.Press ("Jump");
		Run ();
		Assert.True (PersonajeA3.controlDialogo);
		Assert.True (PlayerMovement.movernos);
	}

	[Fact]
	public void TheKidsTalkHidesTheA0ClockAndLeavingGivesItBack ()
	{
		dialogoNinio ninio = Talk<dialogoNinio> ("camaraJuego", "camaraNinio", "camaraGalrero", "camaraAnimada");
		ninio.referenciaBotonComenzar = Obj ("Comenzar");
		ninio.texturaBotonComenzar = Tex ("comenzar");
		// The kid talk's own object serves as ninio, and Arriba is the object the constructor
		// created.
		ninio.ninio = ninio.gameObject;
		ninio.Arriba = GameObject.Find ("Arriba");
		Run ();
		Enter (player, ninio.gameObject);
		Seconds (1);
		Click ("comenzar");
		Seconds (1.2f);
		Assert.False (PersonajeA0.mostrarTiempo);
		Assert.Equal ("When I´m older I want to be be like you Ninja Galrero.", Line ());
		Fire2 ();
		Fire2 ();
		Assert.True (PlayerMovement.movernos);
		// The exit contact is sent to both objects, and leaving gives the A0 clock back.
		Enter (player, ninio.gameObject, "OnTriggerExit");
		Assert.True (PersonajeA0.mostrarTiempo);
	}

	[Fact]
	public void OpeningTalkRunsFromTheCameraEventsAndHandsOverToTheLogoCamera ()
	{
		dialogoCamInicio inicio = Talk<dialogoCamInicio> ();
		GameObject logo = Obj ("CamLogo");
		logo.SetActive (false);
		LogoCamera camLogo = logo.AddComponent<LogoCamera> ();
		camLogo.referenciaLogo = Obj ("refLogo");
		camLogo.texturaLogo = Tex ("logo");
		camLogo.camJuego = Obj ("CamJuego");
		camLogo.triggerGalrero = Obj ("triggerGalrero");
		// It starts inactive so the handover below can be seen turning it on.
		camLogo.triggerGalrero.SetActive (false);
		inicio.sigcamara = logo;
		Run ();
		// Called in the order the camera's animation events send them.
		Call (inicio, "bloquearPj");
		Call (inicio, "comenzarDialogo");
		// At 0.5 s the label is drawn with no text yet. The Fire2 press made then must not skip
		// the first line, which shows by 1.1 s.
		Fire2 (0.5f);
		Assert.Null (Line ());
		Seconds (0.6f);
		Assert.False (PlayerMovement.movernos);
		Assert.Equal ("It´s a beautiful morning...", Line ());
		Fire2 ();
		Fire2 ();
		Assert.Equal ("and on the way say ¨hi¨ to Cherry Girl...", Line ());
		// The last press deactivates the talk, activates the logo camera and sets "cargando" to 1.
		Fire2 ();
		Assert.False (inicio.gameObject.activeSelf);
		Assert.True (logo.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("cargando"));

		// The logo camera's events run in order. After them the game camera and the player's
		// trigger are on, but movement is still off.
		Call (camLogo, "desaparecerInterfaz");
		Call (camLogo, "desactivarCamara");
		Assert.True (camLogo.camJuego.activeSelf);
		Assert.True (camLogo.triggerGalrero.activeSelf);
		Assert.False (PlayerMovement.movernos);
	}

	[Fact]
	public void Fire2ElsewhereInTheLevelDoesNotSkipTheMonkeysStoryStep ()
	{
		// Step 20 is the one the monkey talk runs on. A Fire2 press before any contact must leave
		// it unchanged.
		PlayerPrefs.SetInt ("secuencia", 20);
		MonoDialogoA3 mono = Talk<MonoDialogoA3> ("camaraJuego", "camaraMacaco", "camaraGalrero");
		mono.kappa = Obj ("Macaco");
		mono.kappa.AddComponent<UnityEngine.Animation> ();
		Run ();
		Fire2 ();
		Assert.Equal (20, PlayerPrefs.GetInt ("secuencia"));
		Enter (player, mono.gameObject);
		Seconds (3);
		Assert.False (PlayerMovement.movernos);
		// Four presses reach the "..." line without saving. The fifth ends the talk and saves 20 +
		// 1 = 21.
		for (int n = 0; n < 4; n++) Fire2 ();
		Assert.Equal ("...", Line ());
		Assert.Equal (20, PlayerPrefs.GetInt ("secuencia"));
		Fire2 ();
		Assert.Equal (21, PlayerPrefs.GetInt ("secuencia"));
		Assert.True (PlayerMovement.movernos);
	}

	[Fact]
	public void Fire2WhileTheFoxWalksInDoesNotEndHisOneTimeTalk ()
	{
		ZorroDialogoA3 zorro = Talk<ZorroDialogoA3> ("camaraJuego", "camaraZorro", "camaraGalrero");
		zorro.kappa = Obj ("Zorro");
		zorro.kappa.AddComponent<UnityEngine.Animation> ();
		Run ();
		Enter (player, zorro.gameObject);
		// Fire2 is pressed within 0.5 s of the contact, and the box is clicked before the fox's
		// first line. Neither may end the talk or set "zorro".
		Fire2 (0.5f);
		Seconds (0.8f);
		Click ("fondo");
		Run ();
		Assert.False (PlayerPrefs.HasKey ("zorro"));
		Seconds (1.2f);
		Assert.Equal ("A dragon...", Line ());
		// Seven presses run to the end of the talk, which then sets "zorro" to 1 and hands control
		// back.
		for (int n = 0; n < 7; n++) Fire2 ();
		Assert.Equal (1, PlayerPrefs.GetInt ("zorro"));
		Assert.True (PlayerMovement.movernos);
	}

	[Fact]
	public void ClickingThroughTheLevelTalkSavesItsStoryStepLikeFire2 ()
	{
		// This talk starts without a contact, and 1.2 s later shows its first English line. Two
		// clicks on the box pass both lines and save 6 + 1 = 7, as Fire2 would.
		PlayerPrefs.SetInt ("secuencia", 6);
		DialogoTrofeos dialogo = Talk<DialogoTrofeos> ();
		dialogo.mensajes = new[] { "uno", "dos" };
		dialogo.mensajesIngles = new[] { "one", "two" };
		Seconds (1.2f);
		Assert.Equal ("one", Line ());
		Click ("fondo");
		Seconds (0.1f);
		Click ("fondo");
		Run ();
		Assert.Equal (7, PlayerPrefs.GetInt ("secuencia"));
		Assert.True (PlayerMovement.movernos);
		Assert.False (dialogo.gameObject.activeSelf);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void PedestalTalkRunsOnlyOnItsStoryStepAndReturnsTheCamera (bool clicked)
	{
		// Step 4 differs from secuenciaACargar (5), so the first contact must leave the camera and
		// movement alone.
		PlayerPrefs.SetInt ("secuencia", 4);
		DeathDialogController altar = Obj ("Altar").AddComponent<DeathDialogController> ();
		altar.gameObject.AddComponent<AudioSource> ();
		altar.aspecto = new GUISkin (); altar.aspecto2 = new GUISkin ();
		altar.referenciaMuerte = Obj ("Muerte"); altar.referenciaMensajeEmergente = Obj ("Emergente");
		altar.textos = new[] { "uno", "dos", "tres" }; altar.textosIngles = new[] { "one", "two", "three" };
		altar.texturaSiguiente = Tex ("siguiente"); altar.texturaMuerte = Tex ("peana");
		altar.camaraJuego = Obj ("CamJuego");
		// The wall camera is a child of the player. The last checks expect that parent back after
		// the talk.
		altar.camMuros = Obj ("CamMuros", parent: player);
		altar.peana = Obj ("Peana");
		// After the talk starts, the wall camera is expected at the pedestal plus (0, 2, -2),
		// which is (0, 2, 8).
		altar.peana.transform.position = new Vector3 (0, 0, 10);
		altar.secuenciaACargar = 5; altar.secuenciaAGuardar = 6;
		Run ();
		Enter (player, altar.gameObject);
		Seconds (1);
		Assert.True (PlayerMovement.movernos);
		Assert.True (altar.camaraJuego.activeSelf);

		PlayerPrefs.SetInt ("secuencia", 5);
		Enter (player, altar.gameObject);
		Seconds (4);
		Assert.False (PlayerMovement.movernos);
		Assert.Equal (new Vector3 (0, 2, 8), altar.camMuros.transform.position);
		Fire2 ();
		Fire2 ();
		Assert.Equal ("three", Line ());
		// Either the "siguiente" button or Fire2 on the last line ends the talk and saves
		// secuenciaAGuardar (6).
		if (clicked) { Click ("siguiente"); Seconds (0.1f); } else Fire2 ();
		Assert.Equal (6, PlayerPrefs.GetInt ("secuencia"));
		Seconds (1);
		Assert.True (PlayerMovement.movernos);
		Assert.True (altar.camaraJuego.activeSelf);
		Assert.Equal (player.transform, altar.camMuros.transform.parent);
		// Once the talk is over, Fire2 must not touch a step that was set afterwards.
		PlayerPrefs.SetInt ("secuencia", 7);
		Fire2 ();
		Assert.Equal (7, PlayerPrefs.GetInt ("secuencia"));
	}
}
