/*
 * Tests for the boss fights and their dialogues, driven through the Scene helpers. Each test
 * builds the objects a fight script reads, runs frames, and feeds it trigger entries, button
 * presses, GUI clicks and elapsed seconds. It then checks the scripts' static fields (estado,
 * vida, flags) and the saved PlayerPrefs keys. Many of these classes keep state in static fields,
 * so tests set the fields they rely on (primer, estado, habilitarBotonFire1) before running, so
 * that values left by another test do not carry over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests : Scene
{
	GameObject player, head;
	Batallaboss3 fight;
	bossa3 boss;

	/// <summary>
	/// Builds the Iwayama fight: a Batallaboss3 on "batalla" and a bossa3 with its head. The saved
	/// secuencia is 18 and guardarSecuencia is 20, so the first test can see the save rise to 20.
	/// </summary>
	void Iwayama ()
	{
		player = Obj ("Galrero", "Player");
		fight = Obj ("batalla").AddComponent<Batallaboss3> ();
		fight.gameObject.AddComponent<AudioSource> ();
		fight.Skip = new Texture2D (100, 40);
		fight.mensajes = new[] { "¡Iwayama!", "¡Ven!" };
		fight.mensajesFinal = new[] { "¡Maldito!" };
		fight.guardarSecuencia = 20;
		fight.salida = Obj ("Salida").AddComponent<Rigidbody> ();
		boss = Obj ("Iwayama", "boss").AddComponent<bossa3> ();
		boss.aspecto2 = new GUISkin ();
		boss.muerte = Obj ("Humo").AddComponent<Rigidbody> ();
		// Every body-part field points at the same "Cuerpo" object. The MeshRenderer added next is
		// therefore the renderer whose texture the first test checks after the last hit.
		boss.cuerpoIwa = boss.cabezaIwa = boss.brazoDerIwa = boss.LeftArmObject = boss.manosIwaDer = boss.manosIwaIzq = boss.manos = boss.BoxOne = boss.BoxTwo = Obj ("Cuerpo");
		boss.cuerpoIwa.AddComponent<MeshRenderer> ();
		boss.manosIwaVida0 = new Texture2D (8, 8);
		head = Obj ("Cabeza");
		head.AddComponent<AudioSource> ();
		head.AddComponent<CabezaBossA3> ();
		CabezaBossA3.primer = true;
		PlayerPrefs.SetInt ("secuencia", 18);
		// Runs frames once after setup, before anything enters a trigger.
		Run ();
	}

	[Fact]
	public void IwayamaFightRunsFromTheTriggerThroughHeadHitsToTheExit ()
	{
		Iwayama ();
		// The player entering the battle trigger moves estado from its start to 1.
		Enter (fight.gameObject, player);
		Assert.Equal (1, Batallaboss3.estado);
		Input.Press ("Fire2");
		Run ();
		// After Fire2 on the first line, a click at (200, 80) ends the opening dialogue and estado
		// becomes 2.
		GUI.Click (new Vector2 (200, 80));
		Run ();
		Assert.Equal (2, Batallaboss3.estado);
		// Each round, two entries into the head lower vida by only one. Then 0.8 s pass before the
		// next round. The three rounds take vida 3 → 2 → 1 → 0.
		for (int hit = 3; hit > 0; hit--)
		{
			Enter (head, player);
			Enter (head, player);
			Assert.Equal (hit - 1, bossa3.vida);
			Seconds (0.8f);
		}
		Assert.Equal (4, Batallaboss3.estado);
		// After the third hit estado is 4, and the body shows the manosIwaVida0 texture.
		Assert.Equal (boss.manosIwaVida0, boss.cuerpoIwa.renderer.material.GetTexture ("_MainTex"));
		// Fire2 on the closing lines saves secuencia 20 (from 18), spawns a Salida clone and lets
		// the player move again.
		Input.Press ("Fire2");
		Run ();
		Assert.Equal (20, PlayerPrefs.GetInt ("secuencia"));
		Assert.NotNull (GameObject.Find ("Salida(Clone)"));
		Assert.True (PlayerMovement.movernos);
	}

	[Fact]
	public void SkipStartsTheFightAndOnlyThePlayerHitsTheHead ()
	{
		Iwayama ();
		Enter (fight.gameObject, player);
		// The click at (170, 210) hits the Skip button, which jumps straight to estado 2. An entry
		// by "Roca" then leaves vida at 3.
		GUI.Click (new Vector2 (170, 210));
		Run ();
		Assert.Equal (2, Batallaboss3.estado);
		Enter (head, Obj ("Roca"));
		Assert.Equal (3, bossa3.vida);
	}

	[Fact]
	public void ClosingLinesNeverLowerTheSavedSequence ()
	{
		Iwayama ();
		PlayerPrefs.SetInt ("secuencia", 25);
		// Forces estado 3 with secuencia 25 saved. Closing with Fire2 keeps 25 rather than writing
		// guardarSecuencia's 20.
		Batallaboss3.estado = 3;
		Run ();
		Input.Press ("Fire2");
		Run ();
		Assert.Equal (25, PlayerPrefs.GetInt ("secuencia"));
	}

	[Fact]
	public void KnifeHitsTheBadGuyOnceUntilReArmed ()
	{
		VidaBadGuy.muerte2 = Obj ("Golpe").AddComponent<Rigidbody> ();
		VidaBadGuy.vida = 5;
		CuchilloBad.primer = true;
		GameObject bad = Obj ("Bad");
		bad.AddComponent<CuchilloBad> ();
		Run ();
		// One "missile" entry and two "cuchillo" entries together lower vida by one, from 5 to 4.
		// Re-arming primer lets the next knife lower it to 3.
		Enter (bad, Obj ("Virote", "missile"));
		Enter (bad, Obj ("Cuchillo", "cuchillo"));
		Enter (bad, Obj ("Cuchillo", "cuchillo"));
		Assert.Equal (4, VidaBadGuy.vida);
		Assert.True (VidaBadGuy.golpeado);
		CuchilloBad.primer = true;
		Enter (bad, Obj ("Cuchillo", "cuchillo"));
		Assert.Equal (3, VidaBadGuy.vida);
	}

	static Camera Cam () { return Obj ("Camara").AddComponent<Camera> (); }
	/// <summary>
	/// The point Advance clicks to move the dialogue box on by one line.
	/// </summary>
	static Vector2 Panel = new Vector2 (500, 100);

	/// <summary>Advances the dialogue box a line at a time, by a click on it or by Fire2.</summary>
	static void Advance (int times, bool clicked = true)
	{
		for (int i = 0; i < times; i++)
		{
			if (clicked) GUI.Click (Panel); else Input.Press ("Fire2");
			Run ();
		}
	}

	/// <summary>
	/// Builds the Kabuki fight with its four cameras and saves secuencia 10. The player is entered
	/// into the trigger before the fight is returned.
	/// </summary>
	Batalla Kabuki ()
	{
		player = Obj ("Galrero", "Player");
		Batalla kabuki = Obj ("batalla").AddComponent<Batalla> ();
		kabuki.gameObject.AddComponent<AudioSource> ();
		kabuki.gameObject.AddComponent<muerteboss> ();
		kabuki.camaraJuego = Cam (); kabuki.camaraBad = Cam (); kabuki.camaraBoss = Cam (); kabuki.camaraGalrero = Cam ();
		kabuki.referenciaFondo = Obj ("Fondo");
		kabuki.aspecto2 = new GUISkin ();
		kabuki.Skip = new Texture2D (100, 40);
		kabuki.kabuki = Obj ("Kabuki"); kabuki.kabuki.AddComponent<UnityEngine.Animation> ();
		kabuki.Arriba = Obj ("Arriba"); kabuki.Arriba.AddComponent<UnityEngine.Animation> ();
		kabuki.salida = Obj ("Salida").AddComponent<Rigidbody> ();
		PlayerPrefs.SetInt ("secuencia", 10);
		PersonajeA1L9.habilitarBotonFire1 = false;
		Run ();
		Enter (kabuki.gameObject, player);
		return kabuki;
	}

	[Fact]
	public void KabukiDiesOfThreeHitsAndTheClickedClosingLinesEndTheLevel ()
	{
		Batalla kabuki = Kabuki ();
		// Waiting 4.1 s and advancing six lines reaches estado 2. The untagged "Roca" entry is
		// followed by three missile hits, which bring estado 4 and muerteboss.muerto.
		Seconds (4.1f);
		Advance (6);
		Assert.Equal (2, Batalla.estado);
		Enter (kabuki.gameObject, Obj ("Roca", "Untagged"));
		for (int i = 0; i < 3; i++) Enter (kabuki.gameObject, Obj ("Virote", "missile"));
		Run ();
		Assert.Equal (4, Batalla.estado);
		Assert.True (muerteboss.muerto);
		Seconds (7.1f);
		// After 7.1 s, Start and two more lines save secuencia 11 and spawn the exit. Fire1 comes
		// back 4.1 s later.
		Input.Press ("Start");
		Run ();
		Advance (2);
		Assert.Equal (11, PlayerPrefs.GetInt ("secuencia"));
		Assert.NotNull (GameObject.Find ("Salida(Clone)"));
		Seconds (4.1f);
		Assert.True (PersonajeA1L9.habilitarBotonFire1);
	}

	[Fact]
	public void StartDuringTheOpeningWaitSkipsToTheFightAndTheBoxStaysAway ()
	{
		Batalla kabuki = Kabuki ();
		Seconds (1);
		// Start one second into the opening wait jumps to estado 2. Four seconds later the
		// dialogue background is below y 0, and the "Sensei..." line is never drawn.
		Input.Press ("Start");
		Run ();
		Assert.Equal (2, Batalla.estado);
		Seconds (4);
		Assert.True (kabuki.referenciaFondo.transform.position.y < 0);
		Assert.DoesNotContain (GUI.Drawn, i => i.text == "Sensei...");
	}

	/// <summary>
	/// Runs once advancing by clicks and once by Fire2; both must reach estado 2 after six lines.
	/// </summary>
	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void TheHoriyoshiIntroShowsThePauseIconBlocksPauseLaterAndALaterStartLeavesTheWaveAlone (bool clicked)
	{
		player = Obj ("Galrero", "Player");
		player.AddComponent<AudioSource> ();
		Batallaboss2 horiyoshi = Obj ("batalla").AddComponent<Batallaboss2> ();
		horiyoshi.gameObject.AddComponent<AudioSource> ();
		horiyoshi.gameObject.AddComponent<muerteboss> ();
		horiyoshi.camaraJuego = Cam (); horiyoshi.camaraBad = Cam (); horiyoshi.camaraBoss = Cam ();
		horiyoshi.camaraGalrero = Cam (); horiyoshi.camaraCherry = Cam (); horiyoshi.camaraMuerteBoss = Cam ();
		horiyoshi.referenciaFondo = Obj ("Fondo");
		horiyoshi.aspecto2 = new GUISkin ();
		horiyoshi.Skip = new Texture2D (100, 40);
		horiyoshi.Arriba = Obj ("Arriba"); horiyoshi.Arriba.AddComponent<UnityEngine.Animation> ();
		Obj ("badguy").AddComponent<MeshRenderer> ();
		Obj ("dama").AddComponent<MeshRenderer> ();
		horiyoshi.rocas = Obj ("Rocas").AddComponent<Rigidbody> ();
		horiyoshi.magia = Obj ("Magia");
		Run ();
		Enter (horiyoshi.gameObject, player);
		Seconds (4.1f);
		Advance (6, clicked);
		Assert.Equal (2, Batallaboss2.estado);
		Assert.True (objetoPausaA2L5.mostrar);
		Seconds (4.1f);
		Assert.True (PersonajeA2L5.bloquearPause);
		// With estado forced to 5, and then to 8 after dialogo2 is called by name, a later Start
		// must leave estado unchanged.
		Batallaboss2.estado = 5;
		Input.Press ("Start");
		Run ();
		Assert.Equal (5, Batallaboss2.estado);
		Batallaboss2.estado = 8;
		Call (horiyoshi, "dialogo2");
		Seconds (4.1f);
		Input.Press ("Start");
		Run ();
		Assert.Equal (8, Batallaboss2.estado);
	}

	[Fact]
	public void HoriyoshiLosesOneLifeAWaveAndGoesDarkerWithEach ()
	{
		bossa2 jefe = Obj ("Horiyoshi", "boss").AddComponent<bossa2> ();
		jefe.gameObject.AddComponent<MeshRenderer> ();
		jefe.fuenteSonido = jefe.gameObject.AddComponent<AudioSource> ();
		jefe.explosion = Obj ("Explosion");
		jefe.leftWing = Obj ("Ala"); jefe.leftWing.AddComponent<MeshRenderer> ();
		jefe.rightWing = Obj ("Ala"); jefe.rightWing.AddComponent<MeshRenderer> ();
		jefe.HoriVida2 = new Texture2D (8, 8); jefe.HoriVida1 = new Texture2D (8, 8);
		Run ();
		// Each call to the static restar takes one life. The tint moves to HoriVida2 at vida 2,
		// then to HoriVida1.
		bossa2.restar ();
		Run ();
		Assert.Equal (2, bossa2.vida);
		Assert.Equal (jefe.HoriVida2, jefe.renderer.material.GetTexture ("_MainTex"));
		bossa2.restar ();
		Run ();
		Assert.Equal (jefe.HoriVida1, jefe.renderer.material.GetTexture ("_MainTex"));
	}

	[Fact]
	public void OmegaTakesOneHitPerReArmAndItsDeathOpensTheMiddleDialogue ()
	{
		player = Obj ("Galrero", "Player");
		// Sets estado 2 and aparecerAlpha false, so the Omega death can be seen turning
		// aparecerAlpha true.
		BatallaBossA4.estado = 2;
		BatallaBossA4.aparecerAlpha = false;
		MatarBoss4.primer = true;
		bossa4 omega = Obj ("Omega").AddComponent<bossa4> ();
		omega.gameObject.AddComponent<AudioSource> ();
		omega.muerte = Obj ("Golpe").AddComponent<Rigidbody> ();
		omega.cabeza = Obj ("Cabeza"); omega.cabeza.AddComponent<MeshRenderer> ();
		omega.boca = Obj ("Boca"); omega.boca.AddComponent<MeshRenderer> ();
		head = Obj ("CabezaGolpe", "boss");
		head.AddComponent<AudioSource> ();
		head.AddComponent<MatarBoss4> ();
		Run ();
		// Two entries without re-arming count as one hit, leaving vida at 2. Each of the next two
		// hits needs primer reset first.
		Enter (head, player);
		Enter (head, player);
		Assert.Equal (2, bossa4.vida);
		MatarBoss4.primer = true;
		Enter (head, player);
		MatarBoss4.primer = true;
		Enter (head, player);
		// 0.6 s after the last hit, estado is 5, Alpha is set to appear and the Omega component is
		// gone.
		Seconds (0.6f);
		Assert.Equal (5, BatallaBossA4.estado);
		Assert.True (BatallaBossA4.aparecerAlpha);
		Assert.True (omega == null);
	}

	[Fact]
	public void AfterTheTeleportTheA3L4ClosingLinesEndTheLevel ()
	{
		player = Obj ("Galrero", "Player");
		BatallaBossA4 fight = Obj ("batalla").AddComponent<BatallaBossA4> ();
		fight.gameObject.AddComponent<AudioSource> ();
		fight.gameObject.AddComponent<muertebossA3> ();
		fight.camaraJuego = Cam (); fight.camaraBad = Cam (); fight.camaraBad2 = Cam (); fight.camaraDioses = Cam ();
		fight.camaraGalrero = Cam (); fight.camaraGeneral = Cam (); fight.camaraOmega = Cam ();
		fight.camaraBad2.gameObject.AddComponent<AudioSource> ();
		fight.referenciaFondo = Obj ("Fondo");
		fight.aspecto2 = new GUISkin ();
		fight.Skip = new Texture2D (100, 40);
		fight.Arriba = Obj ("Arriba"); fight.Arriba.AddComponent<UnityEngine.Animation> (); fight.Arriba.AddComponent<MeshRenderer> ();
		fight.alpha = Obj ("Alpha");
		fight.humo = Obj ("Humo");
		fight.badguy = Obj ("BadGuy");
		fight.salida = Obj ("Salida").AddComponent<Rigidbody> ();
		PersonajeA3L4.habilitarBotonFire1 = false;
		Run ();
		// Starts at estado 10, after the teleport. Start and four lines then spawn the exit, and
		// Fire1 returns 6.1 s later.
		BatallaBossA4.estado = 10;
		Seconds (4.1f);
		Input.Press ("Start");
		Run ();
		Advance (4);
		Assert.NotNull (GameObject.Find ("Salida(Clone)"));
		Seconds (6.1f);
		Assert.True (PersonajeA3L4.habilitarBotonFire1);
	}

	/// <summary>
	/// Builds the BadGuy fight with its nine cameras. contenedorBad starts inactive, and Fire1 is
	/// turned off so that its return can be checked.
	/// </summary>
	BatallaBad BadGuy ()
	{
		player = Obj ("Galrero", "Player");
		player.AddComponent<AudioSource> ();
		BatallaBad bad = Obj ("batalla").AddComponent<BatallaBad> ();
		bad.gameObject.AddComponent<AudioSource> ();
		bad.cam1 = Cam (); bad.cam2 = Cam (); bad.cam3 = Cam (); bad.camGeneral = Cam (); bad.camGeneralFinal = Cam ();
		bad.camaraGalrero = Cam (); bad.camaraGalreroFinal = Cam (); bad.camMuerteBad = Cam (); bad.camaraBatalla = Cam ();
		bad.referenciaFondo = Obj ("Fondo");
		bad.aspecto2 = new GUISkin ();
		bad.Skip = new Texture2D (100, 40);
		bad.texturaFondo = new Texture2D (8, 8) { name = "fondo" };
		bad.Arriba = Obj ("Arriba"); bad.Arriba.AddComponent<UnityEngine.Animation> (); bad.Arriba.AddComponent<MeshRenderer> ();
		bad.enemigo = Obj ("Enemigo"); bad.enemigo.AddComponent<MeshRenderer> ();
		bad.luzGalrero = Obj ("Luz"); bad.musica = Obj ("Musica"); bad.triggerbad = Obj ("TriggerBad");
		bad.contenedorBad = Obj ("ContenedorBad");
		bad.contenedorBad.SetActive (false);
		bad.salida = Obj ("Salida").AddComponent<Rigidbody> ();
		bad.musicaBoss = new AudioClip { name = "boss" };
		PersonajeBad.habilitarBotonFire1 = false;
		Run ();
		return bad;
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void TheBadGuysLastLinesLetThePlayerLeaveAndALaterStartLeavesTheFightEnded (bool clicked)
	{
		// UsoResucitar is set to 0, so the fight is not started as a revived one.
		PlayerPrefs.SetInt ("UsoResucitar", 0);
		BatallaBad bad = BadGuy ();
		BatallaBad.estado = 4;
		Seconds (4.1f);
		Input.Press ("Start");
		Run ();
		Advance (4, clicked);
		Assert.Equal (5, BatallaBad.estado);
		BatallaBad.estado = 6;
		Seconds (4.1f);
		Advance (3, clicked);
		// The last three lines save secuencia 29 and spawn the exit. The Start after that must not
		// restart the player's audio or switch the battle camera back on.
		Assert.Equal (29, PlayerPrefs.GetInt ("secuencia"));
		Assert.NotNull (GameObject.Find ("Salida(Clone)"));
		Input.Press ("Start");
		Run ();
		Assert.False (player.audio.isPlaying);
		Assert.False (bad.camaraBatalla.active);
		Seconds (6.1f);
		Assert.True (PersonajeBad.habilitarBotonFire1);
	}

	[Fact]
	public void SkipClickedBeforeTheTriggerStartsTheFight ()
	{
		PlayerPrefs.SetInt ("UsoResucitar", 0);
		BadGuy ();
		Seconds (1);
		// Finds Skip as the only drawn Button 100 wide, matching the 100×40 Skip texture, and
		// clicks its center before the trigger is entered.
		GUI.Click (GUI.Drawn.First (i => i.kind == "Button" && i.rect.width == 100).rect.center);
		Run ();
		Assert.Equal (2, BatallaBad.estado);
		Assert.DoesNotContain (UnityEngine.StandIn.Engine.Events, e => e.StartsWith ("[error]"));
	}

	[Fact]
	public void TheRevivedBadGuyFightStartsWithTheBoxAndSkipOutOfSight ()
	{
		// A saved vidaBad of 3 makes the fight begin at estado 2 with VidaBadGuy.vida 3.
		PlayerPrefs.SetInt ("vidaBad", 3);
		BadGuy ();
		Seconds (1);
		Assert.Equal (2, BatallaBad.estado);
		Assert.Equal (3, VidaBadGuy.vida);
		Assert.DoesNotContain (UnityEngine.StandIn.Engine.Events, e => e.StartsWith ("[error]"));
		// Every drawn GUI item ends above y 0, so both the box and Skip are off the top of the
		// screen.
		Assert.DoesNotContain (GUI.Drawn, i => i.rect.yMax > 0);
	}
}
