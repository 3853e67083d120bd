using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void NewGameConfirmResetsProgressAndLoadsFirstLevel ()
	{
		PlayerPrefs.SetInt ("monedas", 900);
		PlayerPrefs.SetInt ("a1l1t", 1);
		PlayerPrefs.SetString ("nivel", "A2");
		GameObject capasObj = Obj ("Capas");
		Animator anim = capasObj.AddComponent<Animator> ();
		Capas capas = capasObj.AddComponent<Capas> ();
		capas.sonidoComienzo = Obj ("Sonido");
		GameObject prompt = Obj ("Confirmar");
		prompt.SetActive (false);
		GameObject cancel = Obj ("Cancelar", parent: prompt);
		cancel.AddComponent<BoxCollider2D> ().enabled = false;
		NewGame newGame = Obj ("NuevoJuego").AddComponent<NewGame> ();
		newGame.anim = anim; newGame.activarA = prompt; newGame.cancel = cancel;
		Ok ok = Obj ("Ok", parent: prompt).AddComponent<Ok> ();
		ok.anim = anim;
		Run ();

		Input.Press ("Jump");
		Run ();
		Assert.True (prompt.activeSelf);
		Input.Press ("Fire2");
		Run ();
		Assert.Equal (new[] { "newGame", "ok" }, anim.Triggers);

		Call (capas, "CargarOk");
		Seconds (1.9f);
		Assert.Equal ("", Application.loadedLevelName);
		Seconds (0.2f);
		Assert.Equal ("A1S0", Application.loadedLevelName);
		Assert.Equal (0, PlayerPrefs.GetInt ("monedas"));
		Assert.Equal (0, PlayerPrefs.GetInt ("a1l1t"));
		Assert.Equal ("A1S0", PlayerPrefs.GetString ("nivel"));
		Assert.Equal ("nuevoJuego", PlayerPrefs.GetString ("posicion"));
		Assert.Equal (3, PlayerPrefs.GetInt ("huecos"));
	}
}
