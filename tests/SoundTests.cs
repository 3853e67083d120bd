/*
 * Checks that each sound manager plays its clip exactly once on the AudioSource it shares an
 * object with, once its static trigger is raised or its crate is hit. Plays are counted from the
 * engine's event log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests : Scene
{
	/// <summary>
	/// The manager component is added to this same object, so the log line names this object as the
	/// place the sound played.
	/// </summary>
	static AudioSource Source (string name, string tag = "Untagged") { return Obj (name, tag).AddComponent<AudioSource> (); }
	static AudioClip Clip (string name) { return new AudioClip { name = name }; }
	/// <summary>
	/// Counts exact matches only, so asserting 1 checks both that the clip played and that it did
	/// not play again on later runs.
	/// </summary>
	static int Played (string line) { return UnityEngine.StandIn.Engine.Events.Count (e => e == line); }

	[Fact]
	public void EachRaisedFlagPlaysItsClipOnce ()
	{
		ManagerSonidoA0 a0 = Source ("SonidosA0").gameObject.AddComponent<ManagerSonidoA0> ();
		a0.sonidoFinal = Clip ("final");
		ManagerSonidoA2 a2 = Source ("SonidosA2").gameObject.AddComponent<ManagerSonidoA2> ();
		a2.explosion = Clip ("explosion");
		SoundManager a3l4 = Source ("Camara", "MainCamera").gameObject.AddComponent<SoundManager> ();
		a3l4.caja = Clip ("cajaA3L4");
		// The components run once before any trigger is raised, so the plays checked below come
		// from the triggers and not from setup.
		Run ();
		ManagerSonidoA0.reproducir ();
		ManagerSonidoA2.explota = true;
		SoundManager.sonarCaja ();
		// The extra runs would log a second play if a trigger stayed raised after its first use.
		Run (5);
		Assert.Equal (1, Played ("[sound] final on SonidosA0"));
		Assert.Equal (1, Played ("[sound] explosion on SonidosA2"));
		Assert.Equal (1, Played ("[sound] cajaA3L4 on Camara"));
	}

	[Fact]
	public void BadGuyCrateSoundsOnTheBattleCamera ()
	{
		ManagerSonidoBad bad = Source ("CamaraBatalla", "BattleCamera").gameObject.AddComponent<ManagerSonidoBad> ();
		bad.caja = Clip ("cajaBad");
		GameObject hero = Obj ("Galrero", "Player");
		hero.AddComponent<AudioSource> ();
		PersonajeBad personaje = hero.AddComponent<PersonajeBad> ();
		personaje.CajaRota = Obj ("CajaRota").AddComponent<Rigidbody> ();
		// The flag is static and outlives a test, so it is cleared before the crate is touched.
		ManagerSonidoBad.sonar = false;
		// The hero has its own AudioSource, but the crate sound is expected on the battle camera
		// instead.
		Enter (hero, Obj ("Caja", "cajaBad"));
		Run ();
		Assert.Equal (1, Played ("[sound] cajaBad on CamaraBatalla"));
	}
}
