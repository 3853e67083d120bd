using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class HazardTests : Scene
{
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
		EnemyTarget.muerto = false;
		Run ();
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
		Obj ("Camara", "MainCamera").AddComponent<ManagerSonidoA1> ();
		GameObject box = Obj ("CajaBomba");
		box.AddComponent<Rigidbody> ();
		CajaBombaO bomb = Obj ("LadoO", parent: box).AddComponent<CajaBombaO> ();
		bomb.caja = box.rigidbody;
		bomb.Explosion = (Rigidbody)Resources.Load ("Explosion", typeof (Rigidbody));
		ManagerSonidoA1.explota = false;
		Run ();
		Enter (bomb.gameObject, Obj ("Galrero", "Player"));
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
		Enter (button.gameObject, Obj ("Galrero", "Player"));
		Run (10);
		Assert.Equal (0, button.barrera.transform.position.y);
		Enter (button.gameObject, Obj ("Caja", "Movil"));
		Run (60);
		Assert.Equal (-50 * 0.02f, button.barrera.transform.position.y, 3);
		Assert.True (button.camaraJuego.gameObject.activeSelf);
	}
}
