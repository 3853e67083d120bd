/*
 * Checks traps, enemies and puzzle pieces by entering triggers directly and stepping frames, then
 * counting live objects or reading positions and static flags. Prefabs come from Resources, so
 * spawned copies are counted by their "(Clone)" names. Guard builds the scene shared by the two
 * guard tests, including a death screen holder with its textures and references.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class HazardTests : Scene
{
	/// <summary>
	/// Counts live objects with exactly that name that are active in the hierarchy, so disabled or
	/// destroyed ones are not counted.
	/// </summary>
	static int Count (string name) { return Engine.Live ().Count (g => g.name == name && g.activeInHierarchy); }

	[Fact]
	public void SumoDropsRocksAboveThePlayerWhileHeIsInside ()
	{
		GameObject player = Obj ("Galrero", "Player");
		player.transform.position = new Vector3 (3, 0, 4);
		Sumo sumo = Obj ("Sumo").AddComponent<Sumo> ();
		sumo.gameObject.AddComponent<UnityEngine.Animation> ();
		sumo.rocas = (Rigidbody)Resources.Load ("Rocas", typeof (Rigidbody));
		Run ();
		// The Player inside the sumo's trigger gets one rock after 6.1 s, 12 units straight above
		// the player at (3, 0, 4). After the exit, 6 more seconds add none.
		Enter (sumo.gameObject, player);
		Seconds (6.1f);
		Assert.Equal (1, Count ("Rocas(Clone)"));
		Assert.Equal (new Vector3 (3, 12, 4), Engine.Live ().First (g => g.name == "Rocas(Clone)").transform.position);

		Enter (sumo.gameObject, player, "OnTriggerExit");
		Seconds (6);
		Assert.Equal (1, Count ("Rocas(Clone)"));
	}

	[Fact]
	public void AMissileKillsTheDemonAndOtherThingsDoNot ()
	{
		EnemyTarget target = Obj ("Diana").AddComponent<EnemyTarget> ();
		target.gameObject.AddComponent<AudioSource> ();
		target.demonio = Obj ("Demonio");
		target.trigguer = Obj ("Trigger");
		// Static flag reset so a value from an earlier test does not carry over.
		EnemyTarget.muerto = false;
		Run ();
		// A box-tagged object leaves the demon up. Only the "missile" tag hides the demon and its
		// trigger and sets muerto.
		Enter (target.gameObject, Obj ("Caja", "Caja"));
		Assert.True (target.demonio.activeSelf);
		Enter (target.gameObject, Obj ("Virote", "missile"));
		Assert.False (target.demonio.activeSelf);
		Assert.False (target.trigguer.activeSelf);
		Assert.True (EnemyTarget.muerto);
	}

	[Fact]
	public void DemonKillerDiesToTheKnifeAndLeavesItsCorpse ()
	{
		DemonKiller killer = Obj ("Zona").AddComponent<DemonKiller> ();
		killer.gameObject.AddComponent<AudioSource> ();
		killer.demonio = Obj ("Demonio");
		killer.trigguer = Obj ("Trigger");
		killer.muerte = (Rigidbody)Resources.Load ("Cadaver", typeof (Rigidbody));
		Run ();
		// A knife-tagged entry removes the demon and leaves one corpse clone after the next run.
		Enter (killer.gameObject, Obj ("Cuchillo", "cuchillo"));
		Run ();
		Assert.Equal (0, Count ("Demonio"));
		Assert.Equal (1, Count ("Cadaver(Clone)"));
	}

	[Fact]
	public void DemonRoomWakesItsDemonsOnlyForThePlayer ()
	{
		activarDemonios room = Obj ("Sala").AddComponent<activarDemonios> ();
		room.llamaVerde = (Rigidbody)Resources.Load ("Llama", typeof (Rigidbody));
		GameObject[] demons = Enumerable.Range (1, 6).Select (i => Obj ("Demon" + i)).ToArray ();
		foreach (GameObject d in demons) d.SetActive (false);
		room.Demon1 = demons[0]; room.Demon2 = demons[1]; room.Demon3 = demons[2];
		room.Demon4 = demons[3]; room.Demon5 = demons[4]; room.Demon6 = demons[5];
		Run ();
		// Even a non-player entry yields six flame clones after 1.1 s but leaves the demons
		// inactive. The player's entry then wakes all six and adds no more flames.
		Enter (room.gameObject, Obj ("Piedra"));
		Seconds (1.1f);
		Assert.Equal (6, Count ("Llama(Clone)"));
		Assert.False (demons[0].activeSelf);
		Enter (room.gameObject, Obj ("Galrero", "Player"));
		Seconds (1.1f);
		Assert.True (demons.All (d => d.activeSelf));
		Assert.Equal (6, Count ("Llama(Clone)"));
	}

	[Fact]
	public void APushedBoxMovesAndStopsWhenLeft ()
	{
		GameObject box = Obj ("Caja", "Movil");
		box.AddComponent<Rigidbody> ();
		CajaMovilO side = Obj ("LadoO", parent: box).AddComponent<CajaMovilO> ();
		side.caja = box.rigidbody;
		side.triggerS = Obj ("LadoS", parent: box);
		side.triggerE = Obj ("LadoE", parent: box);
		side.triggerN = Obj ("LadoN", parent: box);
		GameObject player = Obj ("Galrero", "Player");
		Run ();
		// The player staying on the west side moves the box in +x and turns the north side trigger
		// off. Leaving zeroes the velocity and turns that trigger back on.
		Enter (side.gameObject, player, "OnTriggerStay");
		Assert.True (box.rigidbody.velocity.x > 0);
		Assert.False (side.triggerN.activeSelf);
		Enter (side.gameObject, player, "OnTriggerExit");
		Assert.Equal (Vector3.zero, box.rigidbody.velocity);
		Assert.True (side.triggerN.activeSelf);
	}

	[Fact]
	public void PerfectBoxFollowsThePlayersSideAndAGuardLocksIt ()
	{
		GameObject box = Obj ("Caja");
		box.AddComponent<Rigidbody> ();
		box.AddComponent<CajaMovilPerfecta> ();
		GameObject player = Obj ("Galrero", "Player");
		GameObject west = Obj ("Oeste", "Oeste", player);
		Run ();
		// One stay from the player's own Oeste child moves the box 5 × 0.02 = 0.1 in x. An
		// unparented object tagged Oeste moves it no further, and after a Vigilante entry the
		// player's side cannot move it either.
		Enter (box, west);
		Enter (box, west, "OnTriggerStay");
		Assert.Equal (5 * 0.02f, box.transform.position.x, 4);

		Enter (box, Obj ("Oeste2", "Oeste"), "OnTriggerStay");
		Assert.Equal (5 * 0.02f, box.transform.position.x, 4);

		Enter (box, Obj ("Vigilante", "Vigilante"));
		Enter (box, west, "OnTriggerStay");
		Assert.Equal (5 * 0.02f, box.transform.position.x, 4);
	}

	[Fact]
	public void ABombBoxExplodesAfterItsTimer ()
	{
		GameObject cam = Obj ("Camara", "MainCamera");
		cam.AddComponent<AudioSource> ();
		cam.AddComponent<ManagerSonidoA1> ();
		GameObject box = Obj ("CajaBomba");
		box.AddComponent<Rigidbody> ();
		CajaBombaO bomb = Obj ("LadoO", parent: box).AddComponent<CajaBombaO> ();
		bomb.caja = box.rigidbody;
		bomb.Explosion = (Rigidbody)Resources.Load ("Explosion", typeof (Rigidbody));
		ManagerSonidoA1.explota = false;
		Run ();
		Enter (bomb.gameObject, Obj ("Galrero", "Player"));
		// The push sets the box moving. It still exists at 2.9 s, is gone by 3.1 s, and leaves one
		// explosion clone.
		Assert.True (box.rigidbody.velocity.x > 0);
		Seconds (2.9f);
		Assert.Equal (1, Count ("CajaBomba"));
		Seconds (0.2f);
		Assert.Equal (0, Count ("CajaBomba"));
		Assert.Equal (1, Count ("Explosion(Clone)"));
	}

	[Fact]
	public void AFloorButtonLowersItsGateOnlyUnderABox ()
	{
		Boton button = Obj ("Boton").AddComponent<Boton> ();
		button.gameObject.AddComponent<AudioSource> ();
		button.barrera = Obj ("Barrera");
		button.camaraJuego = Obj ("CamJuego").AddComponent<Camera> ();
		button.camaraBarrera = Obj ("CamBarrera").AddComponent<Camera> ();
		Run ();
		// The player on the plate leaves the gate at y 0. A box tagged "Movil" lowers it to −50 ×
		// 0.02 = −1 within 60 runs, and the game camera is active afterwards.
		Enter (button.gameObject, Obj ("Galrero", "Player"));
		Run (10);
		Assert.Equal (0, button.barrera.transform.position.y);
		Enter (button.gameObject, Obj ("Caja", "Movil"));
		Run (60);
		Assert.Equal (-50 * 0.02f, button.barrera.transform.position.y, 3);
		Assert.True (button.camaraJuego.gameObject.activeSelf);
	}

	Vigilante Guard ()
	{
		GameObject cam = Obj ("Camara", "MainCamera");
		cam.AddComponent<AudioSource> ();
		cam.AddComponent<ManagerSonidoA1> ();
		GameObject player = Obj ("Galrero", "Player");
		player.AddComponent<BoxCollider> ();
		player.transform.position = new Vector3 (3, 0, 0);
		refMuerte death = Obj ("Muerte", "referenciaRocas").AddComponent<refMuerte> ();
		// The three death screen textures are one shared 100×50 texture; the tests read only the
		// static flags.
		death.texturaMuerte = death.retry = death.mainMenu = new Texture2D (100, 50);
		death.referenciaMuerte = Obj ("RM");
		death.referenciaMainMenu = Obj ("RMM");
		death.referenciaRetry = Obj ("RR");
		death.referenciaResucitar = Obj ("RRes");
		death.referenciaComprar = Obj ("RC");
		death.disparo = (Rigidbody)Resources.Load ("Rayo", typeof (Rigidbody));
		Vigilante guard = Obj ("Vigilante", "Vigilante").AddComponent<Vigilante> ();
		guard.gameObject.AddComponent<AudioSource> ();
		guard.gameObject.AddComponent<PlayMakerFSM> ();
		guard.referenciaMuerte = Obj ("GRM");
		guard.referenciaTeViArriba = Obj ("TeViA");
		guard.referenciaTeViArriba.AddComponent<MeshRenderer> ();
		guard.referenciaTeViAbajo = Obj ("TeViB");
		guard.referenciaTeViAbajo.AddComponent<MeshRenderer> ();
		// Static flag reset so a value from an earlier test does not carry over.
		refMuerte.matame = false;
		return guard;
	}

	[Fact]
	public void AGuardThatSeesThePlayerShootsHimAndLeaves ()
	{
		Vigilante guard = Guard ();
		Run ();
		// The guard's PlayMakerFSM is off after the first frame. By 1.1 s mostrarPerdido is set
		// and one bolt clone exists, and 2 s later the guard is gone.
		Assert.False (guard.GetComponent<PlayMakerFSM> ().enabled);
		Seconds (1.1f);
		Assert.True (refMuerte.mostrarPerdido);
		Assert.Equal (1, Count ("Rayo(Clone)"));
		Seconds (2);
		Assert.Equal (0, Count ("Vigilante"));
	}

	[Fact]
	public void AGuardDoesNotKillAnInvisiblePlayer ()
	{
		Vigilante guard = Guard ();
		// An object tagged Invisible merely existing keeps the guard from killing: mostrarPerdido
		// stays false and the guard remains.
		Obj ("Invisible", "Invisible");
		Seconds (2);
		Assert.False (refMuerte.mostrarPerdido);
		Assert.Equal (1, Count ("Vigilante"));
	}

	[Fact]
	public void BreakingAWallsTargetsOpensIt ()
	{
		MuroCajasBallesta wall = Obj ("Muro").AddComponent<MuroCajasBallesta> ();
		wall.gameObject.AddComponent<AudioSource> ();
		wall.barrera = Obj ("Barrera");
		GameObject d1 = Obj ("D1", "diana"), d2 = Obj ("D2", "diana");
		Obj ("Muro2").AddComponent<MuroCajasCuchillo> ().barrera = Obj ("B2");
		GameObject sack = Obj ("Saco", "SacoRoto");
		Obj ("Muro3").AddComponent<MuroCajasFuego> ().barrera = Obj ("B3");
		GameObject dummy = Obj ("Shinobi", "shinobiMadera");
		Run ();
		// The bolts are created after the walls' first frame. After 10 runs the north bolt must
		// sit at z 2.
		GameObject bolts = Obj ("Ballesta", "missile");
		ViroteNorte north = Obj ("VN", "missile", bolts).AddComponent<ViroteNorte> ();
		ViroteSur south = Obj ("VS", "missile", bolts).AddComponent<ViroteSur> ();
		Run (10);
		Assert.Equal (2, north.transform.position.z, 3);
		// Hitting one target leaves the barrier at 0, and the second lowers it to −1 within 60
		// runs. The knife and fire hits below are expected to leave both static counters at 0.
		Enter (north.gameObject, d1);
		Run (10);
		Assert.Equal (0, wall.barrera.transform.position.y);
		Enter (south.gameObject, d2);
		Run (60);
		Assert.Equal (-50 * 0.02f, wall.barrera.transform.position.y, 3);
		Enter (Obj ("Cuchillo", "cuchillo").AddComponent<Cuchillo> ().gameObject, sack);
		Enter (Obj ("Explosion", "fuego").AddComponent<Explosion> ().gameObject, dummy);
		Assert.Equal (0, MuroCajasCuchillo.sacosRotos);
		Assert.Equal (0, MuroCajasFuego.sacosRotos);
	}
}
