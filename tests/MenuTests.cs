/*
 * Plays the main menu scenes: the new game prompt and its confirmation, Continue, and the first
 * scene that sets the language and runs the opening. Buttons only raise Animator triggers. Each
 * load happens when a test sends Capas its animation event, CargarOk or CargarContinue, which also
 * writes the progress keys checked afterwards.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void NewGameConfirmResetsProgressAndLoadsFirstLevel (bool clicked)
	{
		// Progress that a confirmed new game must wipe.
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
		// Continuar shares the scene; the recorded triggers show Fire2 on the prompt does not also
		// fire Continue.
		GameObject continuar = Obj ("Continuar");
		continuar.AddComponent<SpriteRenderer> ();
		continuar.AddComponent<Continuar> ().anim = anim;
		Run ();

		// Both a click on the button and Jump open the prompt.
		if (clicked) Call (newGame, "OnMouseDown"); else Input.Press ("Jump");
		Run ();
		Assert.True (prompt.activeSelf);
		Input.Press ("Fire2");
		Run ();
		Assert.Equal (new[] { "newGame", "ok" }, anim.Triggers);

		Call (capas, "CargarOk");
		// CargarOk loads after a delay: nothing at 1.9 s, A1S0 by 2.1 s, then coins and stars
		// reset, nivel A1S0, posicion nuevoJuego and three free slots.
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

	PreMenu FirstScene (out GameObject menu)
	{
		// Spanish here instead of the English every test starts with; the language components copy
		// it into both idioma statics.
		Application.systemLanguage = SystemLanguage.Spanish;
		GameObject idiomas = Obj ("Idiomas");
		idiomas.AddComponent<Idiomas> ();
		idiomas.AddComponent<ManagerIdioma> ();
		GameObject capas = Obj ("Capas");
		capas.AddComponent<Capas> ().sonidoComienzo = Obj ("Sonido");
		menu = Obj ("Menu");
		menu.SetActive (false);
		PreMenu pre = Obj ("PreMenu").AddComponent<PreMenu> ();
		pre.activarCapas = menu; pre.activarInvocar = Obj ("Invocar"); pre.capas = capas; pre.musica = Obj ("Musica");
		pre.activarInvocar.SetActive (false);
		return pre;
	}

	[Fact]
	public void FirstSceneSetsTheLanguageAndTheOpeningShowsTheMenu ()
	{
		PreMenu pre = FirstScene (out GameObject menu);
		Run ();
		Assert.Equal ("Spanish", Idiomas.idioma);
		Assert.Equal ("Spanish", ManagerIdioma.idioma);
		Assert.False (menu.activeSelf);

		// The opening's event shows the menu at once, activates activarInvocar within 1.1 s and
		// removes the PreMenu.
		Call (pre, "Capas");
		Assert.True (menu.activeSelf);
		Seconds (1.1f);
		Assert.True (pre.activarInvocar.activeSelf);
		Assert.True (pre == null);
	}

	[Fact]
	public void BackFromTrophiesSkipsTheOpening ()
	{
		// With this flag the first frame removes PreMenu and its music and clears the flag to 0.
		PlayerPrefs.SetInt ("trofeos", 1);
		PreMenu pre = FirstScene (out GameObject menu);
		GameObject musica = pre.musica;
		Run ();
		Assert.True (pre == null);
		Assert.True (musica == null);
		Assert.Equal (0, PlayerPrefs.GetInt ("trofeos"));
	}

	[Fact]
	public void ContinueLoadsTheSavedLevel ()
	{
		PlayerPrefs.SetString ("nivel", "A2");
		GameObject capasObj = Obj ("Capas");
		Animator anim = capasObj.AddComponent<Animator> ();
		Capas capas = capasObj.AddComponent<Capas> ();
		capas.sonidoComienzo = Obj ("Sonido");
		GameObject boton = Obj ("Continuar");
		boton.AddComponent<SpriteRenderer> ();
		boton.AddComponent<Continuar> ().anim = anim;
		Run ();
		Input.Press ("Fire2");
		Run ();
		Assert.Equal (new[] { "continue" }, anim.Triggers);
		Call (capas, "CargarContinue");
		Run ();
		Assert.Equal ("A2", Application.loadedLevelName);
		Assert.Equal ("continue", PlayerPrefs.GetString ("posicion"));
	}

	[Fact]
	public void WithoutSavedLevelContinueIsHiddenAndFallsBackToTheStart ()
	{
		GameObject continuar = Obj ("Continuar");
		Menu menu = Obj ("Menu").AddComponent<Menu> ();
		menu.continuar = continuar;
		Capas capas = Obj ("Capas").AddComponent<Capas> ();
		capas.sonidoComienzo = Obj ("Sonido");
		Run ();
		Assert.False (continuar.activeSelf);
		// With no saved nivel, Continue is hidden and CargarContinue falls back to A1S0 with
		// inicioX set to −8.
		Call (capas, "CargarContinue");
		Run ();
		Assert.Equal ("A1S0", Application.loadedLevelName);
		Assert.Equal (-8, PlayerPrefs.GetInt ("inicioX"));
	}
}
