/*
 * Checks the area 2 map entry screen: whether it shows the loading splash, or instead skips it and
 * fades in from black after a story step. It reads the alpha of the named overlay textures to tell
 * the two apart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FadeTests : Scene
{
	Level2LoadingScreen Mapa ()
	{
		GameObject camara = Obj ("Camara");
		camara.AddComponent<fade> ().texturaNegro = new Texture2D (4, 4) { name = "negro" };
		camara.AddComponent<Decfade> ().texturaNegro = new Texture2D (4, 4) { name = "negroDec" };
		GameObject player = Obj ("Galrero", "Player");
		Level2LoadingScreen carga = player.AddComponent<Level2LoadingScreen> ();
		carga.referenciaTransicion = Obj ("Transicion");
		carga.person = player;
		// All five loading textures share the name "splash", so one check covers whichever of them
		// is drawn.
		carga.texturaCargandoA2L1 = carga.texturaCargandoA2L2 = carga.texturaCargandoA2L3 = carga.texturaCargandoA2L4 = carga.texturaCargandoA2L5 = new Texture2D (4, 4) { name = "splash" };
		return carga;
	}

	static float Negro (string textura)
	{
		GUI.Item i = GUI.Drawn.LastOrDefault (d => d.texture == textura);
		return i == null ? 0 : i.color.a;
	}

	[Fact]
	public void StoryStepSkipsTheSplashAndFadesInFromBlack ()
	{
		fade.aic = true;
		Decfade.decfade = false;
		// With fade.aic set and step 18 saved, the screen skips the splash, clears aic and saves
		// 19. The Decfade overlay starts above 0.9 alpha and is between 0.1 and 0.5 at 1.5 s, with
		// movement and wall destruction on. It is gone 1 s later with decfade cleared.
		PlayerPrefs.SetInt ("secuencia", 18);
		Mapa ();
		Run ();
		Assert.False (fade.aic);
		Assert.Equal (19, PlayerPrefs.GetInt ("secuencia"));
		Assert.False (Level2LoadingScreen.cargando);
		Assert.DoesNotContain (GUI.Drawn, d => d.texture == "splash");
		Assert.True (Negro ("negroDec") > 0.9f);
		Assert.Equal (0, Negro ("negro"));

		Seconds (1.5f);
		Assert.True (PlayerMovement.movernos);
		Assert.True (DesbloqueoMurosA2.comenzarDestruir);
		Assert.InRange (Negro ("negroDec"), 0.1f, 0.5f);
		Seconds (1);
		Assert.False (Decfade.decfade);
		Assert.Equal (0, Negro ("negroDec"));
	}

	[Fact]
	public void OrdinaryVisitShowsTheSplashWithoutFade ()
	{
		// Without a story fade the splash is drawn at once. It is gone by 1.5 s, when "posicion"
		// reads "jugando".
		Decfade.decfade = false;
		Mapa ();
		Run ();
		Assert.True (Level2LoadingScreen.cargando);
		Assert.Contains (GUI.Drawn, d => d.texture == "splash");
		Assert.Equal (0, Negro ("negroDec"));
		Seconds (1.5f);
		Assert.Equal ("jugando", PlayerPrefs.GetString ("posicion"));
		Assert.DoesNotContain (GUI.Drawn, d => d.texture == "splash");
	}
}
