/*
 * Moves a Player built by Player with axes, touches and the shared lock set by
 * PlayerScript.activar and desactivar, checking positions frame by frame. Expected distances
 * assume 0.02 per frame times PlayerMovement.speed. The exit trigger, jump pad and A3L4 controller
 * are checked against the same lock.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
	GameObject player;

	PlayerScript Player ()
	{
		player = Obj ("Galrero", "Player");
		player.AddComponent<Rigidbody> ();
		player.AddComponent<GamePad> ();
		PlayerScript control = player.AddComponent<PlayerScript> ();
		GameObject model = Obj ("Modelo", parent: player);
		model.AddComponent<UnityEngine.Animation> ()["andar"].length = 1;
		control.objetoAnimado = model;
		control.galrero = model;
		control.animacion = "andar";
		return control;
	}

	[Fact]
	public void AxesAndPadMoveThePlayerUntilControlIsLocked ()
	{
		Player ();
		PlayerScript.activar ();
		Input.SetAxis ("Horizontal", 1);
		Run (10);
		// Ten frames of full Horizontal give x = 10 × 0.02 × speed.
		Assert.Equal (10 * 0.02f * PlayerMovement.speed, player.transform.position.x, 3);
		Assert.True (player.transform.GetChild (0).animation.IsPlaying ("andar"));

		Input.SetAxis ("Horizontal", 0);
		// With the axes at zero, a touch at (150, 250) moves one frame's step along z.
		Input.AddTouch (new Vector2 (150, 250));
		Run ();
		Assert.Equal (0.02f * PlayerMovement.speed, player.transform.position.z, 3);

		PlayerScript.desactivar ();
		Vector3 still = player.transform.position;
		Input.SetAxis ("Vertical", 1);
		Run (5);
		Assert.Equal (still, player.transform.position);
		PlayerScript.moverse ();
		Run ();
		Assert.NotEqual (still, player.transform.position);
	}

	[Fact]
	public void DiagonalInputIsSlowedAndIdleStopsTheWalk ()
	{
		Player ();
		PlayerScript.activar ();
		Input.SetAxis ("Horizontal", 1);
		Input.SetAxis ("Vertical", 1);
		Run ();
		// Diagonal input scales each axis by 0.7: one frame moves x by 0.02 × speed × 0.7.
		Assert.Equal (0.02f * PlayerMovement.speed * 0.7f, player.transform.position.x, 4);
		Input.SetAxis ("Horizontal", 0);
		Input.SetAxis ("Vertical", 0);
		Run ();
		Assert.False (player.transform.GetChild (0).animation.isPlaying);
	}

	[Fact]
	public void IntroFreezeInAwakeSurvivesTheControllersStart ()
	{
		// The lock set after the component is added but before any frame must survive the
		// controller's Start.
		PlayerScript.activar ();
		Player ();
		PlayerScript.desactivar ();
		Input.SetAxis ("Horizontal", 1);
		Run (3);
		Assert.Equal (Vector3.zero, player.transform.position);
	}

	[Fact]
	public void ExitLockFreezesAndLoadsItsLevel ()
	{
		Player ();
		PlayerScript.activar ();
		PlayerLockTrigger exit = Obj ("Salida").AddComponent<PlayerLockTrigger> ();
		exit.esteNivel = "A1";
		Run ();
		// Only the player trips the exit: a stone loads nothing, the player clears movernos at
		// once and A1 loads next frame.
		Enter (exit.gameObject, Obj ("Piedra"));
		Run ();
		Assert.Equal ("", Application.loadedLevelName);
		Enter (exit.gameObject, player);
		Assert.False (PlayerMovement.movernos);
		Run ();
		Assert.Equal ("A1", Application.loadedLevelName);
	}

	[Fact]
	public void JumpPadPushesOnlyThePlayer ()
	{
		Player ();
		saltar pad = Obj ("Trampolin").AddComponent<saltar> ();
		pad.gameObject.AddComponent<AudioSource> ();
		pad.avanceProfundidad = 3;
		GameObject box = Obj ("Caja");
		box.AddComponent<Rigidbody> ();
		Run ();
		Enter (pad.gameObject, box);
		Assert.Equal (Vector3.zero, box.rigidbody.velocity);
		Enter (pad.gameObject, player);
		Assert.True (player.rigidbody.velocity.y > 0);
		Assert.True (player.rigidbody.velocity.z > 0);
	}

	[Fact]
	public void A3L4PlayerRunsOnItsOwnAndObeysTheSharedLock ()
	{
		GameObject p = Obj ("Galrero", "Player");
		p.AddComponent<Rigidbody> ();
		p.AddComponent<GamePad> ();
		PlayerScriptA3L4 control = p.AddComponent<PlayerScriptA3L4> ();
		control.objetoAnimado = control.galrero = Obj ("Modelo", parent: p);
		control.objetoAnimado.AddComponent<UnityEngine.Animation> ();
		PlayerScriptA3L4.activar ();
		PlayerScriptA3L4.automatico ();
		Run (5);
		Assert.Equal (5 * 0.02f * PlayerMovement.speed, p.transform.position.z, 3);
		// The base class's lock also stops the automatic run; afterwards one frame bounces up
		// without moving forward and clears botar.
		PlayerScript.desactivar ();
		Run (5);
		Assert.Equal (5 * 0.02f * PlayerMovement.speed, p.transform.position.z, 3);
		PlayerScriptA3L4.noautomatico ();
		PlayerScriptA3L4.botar = true;
		PlayerScriptA3L4.activar ();
		Run ();
		Assert.Equal (5 * 0.02f * PlayerMovement.speed, p.transform.position.z, 3);
		Assert.True (p.rigidbody.velocity.y > 0);
		Assert.False (PlayerScriptA3L4.botar);
	}
}
