using UnityEngine;
using Xunit;

public class BossTests : Scene
{
	GameObject player, head;
	Batallaboss3 fight;
	bossa3 boss;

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
		boss.cuerpoIwa = boss.cabezaIwa = boss.brazoDerIwa = boss.LeftArmObject = boss.manosIwaDer = boss.manosIwaIzq = boss.manos = boss.BoxOne = boss.BoxTwo = Obj ("Cuerpo");
		boss.cuerpoIwa.AddComponent<MeshRenderer> ();
		boss.manosIwaVida0 = new Texture2D (8, 8);
		head = Obj ("Cabeza");
		head.AddComponent<AudioSource> ();
		head.AddComponent<CabezaBossA3> ();
		CabezaBossA3.primer = true;
		PlayerPrefs.SetInt ("secuencia", 18);
		Run ();
	}

	[Fact]
	public void IwayamaFightRunsFromTheTriggerThroughHeadHitsToTheExit ()
	{
		Iwayama ();
		Enter (fight.gameObject, player);
		Assert.Equal (1, Batallaboss3.estado);
		Input.Press ("Fire2");
		Run ();
		GUI.Click (new Vector2 (200, 80));
		Run ();
		Assert.Equal (2, Batallaboss3.estado);
		for (int hit = 3; hit > 0; hit--)
		{
			Enter (head, player);
			Enter (head, player);
			Assert.Equal (hit - 1, bossa3.vida);
			Seconds (0.8f);
		}
		Assert.Equal (4, Batallaboss3.estado);
		Assert.Equal (boss.manosIwaVida0, boss.cuerpoIwa.renderer.material.GetTexture ("_MainTex"));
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
		Enter (bad, Obj ("Virote", "missile"));
		Enter (bad, Obj ("Cuchillo", "cuchillo"));
		Enter (bad, Obj ("Cuchillo", "cuchillo"));
		Assert.Equal (4, VidaBadGuy.vida);
		Assert.True (VidaBadGuy.golpeado);
		CuchilloBad.primer = true;
		Enter (bad, Obj ("Cuchillo", "cuchillo"));
		Assert.Equal (3, VidaBadGuy.vida);
	}
}
