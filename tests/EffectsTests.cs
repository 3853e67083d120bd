/*
 * Steps small effect and hero scripts and checks what they change: a scrolling texture offset, a
 * rotation, a lerp that ends by destroying its object, the mushroom super jump, and the octopus
 * and water death. Hero builds the shared hero and keeps it in fields that Peak and the tests
 * read.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : Scene
{
	[Fact]
	public void EffectsChangeWhatTheyNameOverFrames ()
	{
		GameObject agua = Obj ("Agua");
		agua.AddComponent<MeshRenderer> ();
		agua.AddComponent<SM_UVScroller> ();
		SM_rotateThis aspa = Obj ("Aspa").AddComponent<SM_rotateThis> ();
		LerpMover bola = Obj ("Bola").AddComponent<LerpMover> ();
		// The object lerps from the origin toward z 10. At 0.5 s z must lie between 4 and 6, and
		// by 1.1 s the object is destroyed.
		bola.endPoint = new Vector3 (0, 0, 10);
		Run ();
		Seconds (0.5f);
		Assert.True (agua.renderer.material.GetTextureOffset ("_MainTex").y > 0.2f);
		Assert.NotEqual (Quaternion.identity, aspa.transform.rotation);
		Assert.True (bola.transform.position.z > 4 && bola.transform.position.z < 6);
		Seconds (0.6f);
		Assert.True (bola == null);
	}

	GameObject hero;
	Moet moet;
	ThirdPersonController control;

	void Hero ()
	{
		hero = Obj ("Moet", "Player");
		control = hero.AddComponent<ThirdPersonController> ();
		control.jumpHeight = 2;
		moet = hero.AddComponent<Moet> ();
		moet.personaje = hero.AddComponent<Rigidbody> ();
		moet.muerte = Obj ("CuerpoMuerto").AddComponent<Rigidbody> ();
		moet.salpicon = Obj ("Salpicon").AddComponent<Rigidbody> ();
		moet.particulasPulpo = Obj ("Burbujas").AddComponent<Rigidbody> ();
		moet.pulpo = Obj ("Pulpo");
		moet.pulpo.transform.position = new Vector3 (0, -5, 0);
		Run ();
	}

	float Peak (float seconds)
	{
		float top = hero.transform.position.y;
		// Runs seconds / 0.02 frames, which is 150 for 3 s, and keeps the highest y reached.
		for (int i = 0; i < seconds / 0.02f; i++) { Run (); top = Mathf.Max (top, hero.transform.position.y); }
		return top;
	}

	[Fact]
	public void MushroomSuperJumpLiftsTheHeroFourTimesHigher ()
	{
		Hero ();
		GameObject seta = Obj ("Seta", "seta");
		// A ceiling collider at y 4 sits below the expected peak. The hero must still reach 8 to 0
		// decimals, four times jumpHeight 2, and jumpHeight must read 2 again afterwards.
		Obj ("Techo").AddComponent<BoxCollider> ().transform.position = new Vector3 (0, 4, 0);
		Call (moet, "OnControllerColliderHit", new ControllerColliderHit { collider = seta.AddComponent<BoxCollider> () });
		Assert.Equal (8, Peak (3), 0);
		Assert.Equal (2, control.jumpHeight);
	}

	[Fact]
	public void TheOctopusRisesThenWaterKillsTheHero ()
	{
		Hero ();
		// The octopus starts at y −5 and must reach 13 within 0.5 s of entering the zone. Entering
		// the water then destroys the hero and leaves corpse and splash clones.
		Enter (hero, Obj ("Zona", "aparecePulpo"));
		Seconds (0.5f);
		Assert.True (moet.pulpo.transform.position.y >= 13);
		Enter (hero, Obj ("Lago", "agua"));
		Run ();
		Assert.True (hero == null);
		Assert.NotNull (GameObject.Find ("CuerpoMuerto(Clone)"));
		Assert.NotNull (GameObject.Find ("Salpicon(Clone)"));
	}
}
