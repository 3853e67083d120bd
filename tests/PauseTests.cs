using UnityEngine;
using Xunit;

// J12. The pause sets (pausar*, objetoPausa*) wait for their level's Personaje class, which waits
// for refMuerte* and Batalla; until they build, these test the invisibility timer that pausing
// stops and resuming restarts (DuracionInvisible.contar).
public class PauseTests : Scene
{
	GameObject Invisible ()
	{
		DuracionInvisible.contar = true;
		GameObject galrero = Obj ("Galrero", "Player");
		GameObject invisible = Obj ("galreroInvisible", "Invisible", galrero);
		invisible.AddComponent<DuracionInvisible> ().duracion = 1;
		invisible.SetActive (false);
		Run ();
		return invisible;
	}

	[Fact]
	public void PauseHoldsTheInvisibilityAndResumeLetsItRunOut ()
	{
		GameObject invisible = Invisible ();
		invisible.SetActive (true);
		Seconds (0.5f);
		DuracionInvisible.contar = false;
		Seconds (2);
		Assert.NotNull (GameObject.FindWithTag ("Invisible"));
		DuracionInvisible.contar = true;
		Seconds (0.4f);
		Assert.True (invisible.activeSelf);
		Seconds (0.2f);
		Assert.Null (GameObject.FindWithTag ("Invisible"));
	}

	[Fact]
	public void EachUseLastsTheFullDuration ()
	{
		GameObject invisible = Invisible ();
		invisible.SetActive (true);
		Seconds (1.1f);
		Assert.False (invisible.activeSelf);
		invisible.SetActive (true);
		Seconds (0.8f);
		Assert.True (invisible.activeSelf);
		Seconds (0.3f);
		Assert.False (invisible.activeSelf);
	}
}
