using System.IO;
using UnityEngine;
using Xunit;

public class CinematicsTests : Scene
{
	[Fact]
	public void DownloadedMoviePlaysThenUnlocksAndLoadsTheNextScene ()
	{
		Idiomas.idioma = "Spanish";
		intro cine = Obj ("Intro").AddComponent<intro> ();
		cine.video = "A1S2.mp4"; cine.videoIngles = "A1S2_EN.mp4";
		cine.nivelSiguiente = "A1"; cine.nivel = "a1l2"; cine.muro = "bloqA1";
		Run ();
		Assert.True (Printed ("[movie] " + Application.persistentDataPath + Path.DirectorySeparatorChar + "A1S2.mp4"));
		Seconds (1.9f);
		Assert.Equal ("", Application.loadedLevelName);
		Seconds (0.2f);
		Assert.Equal ("A1", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("a1l2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("bloqA1"));
	}

	[Fact]
	public void BundledOpeningPlaysTheEnglishMovieByItsBareName ()
	{
		Idiomas.idioma = "English";
		introPre cine = Obj ("Intro").AddComponent<introPre> ();
		cine.video = "A0.mp4"; cine.videoIngles = "A0_EN.mp4"; cine.nivelSiguiente = "A1S0";
		Seconds (2.1f);
		Assert.True (Printed ("[movie] A0_EN.mp4"));
		Assert.Equal ("A1S0", Application.loadedLevelName);
	}

	[Fact]
	public void StoryMovieRemovesThePreviousAreaMap ()
	{
		Idiomas.idioma = "English";
		GameObject mapa = Obj ("MapaA1", "A1");
		introA2 cine = Obj ("Intro").AddComponent<introA2> ();
		cine.videoIngles = "A2S0_EN.mp4"; cine.nivelSiguiente = "A2"; cine.nivel = "a2"; cine.muro = "bloqA2";
		Seconds (2.1f);
		Assert.True (mapa == null);
		Assert.Equal ("A2", Application.loadedLevelName);
	}

	[Fact]
	public void SkipSlidesTheCurtainAndLoadsTheParentLevel ()
	{
		Application.levels = new System.Collections.Generic.List<string> { "Menu", "A0" };
		Idiomas.idioma = "English";
		Obj ("Intro").AddComponent<intro> ().nivelSiguiente = "A1";
		GameObject cortina = Obj ("Transicion");
		Omitir omitir = Obj ("Saltar").AddComponent<Omitir> ();
		omitir.nivelPadre = 1; omitir.referenciaTransicion = cortina; omitir.bSaltar = new Texture2D (100, 50) { name = "saltar" };
		Run ();
		Assert.Equal (-2800, cortina.transform.position.x);
		GUI.Click (new Vector2 (50, 30));
		Seconds (1.5f);
		Assert.True (cortina.transform.position.x > -2800);
		Run ();
		Assert.Equal ("A0", Application.loadedLevelName);
	}
}
