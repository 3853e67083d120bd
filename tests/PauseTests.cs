/*
 * Builds each level's Personaje, icon and panel by type name and walks a pause through frames. The
 * panel reaches Screen.height / 16 within half a second, time stops only by 1.1 s, and after a
 * resume the HUD and icon return by about a second. Escape, Start and a held Fire2 reach the panel
 * through the level's class. Drawn counts only on-screen items, so a panel slid away reads as
 * hidden.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The pause icon, Escape or the Start button (through the level's Personaje class)
/// slide the pause panel in and stop time once it is in; Retry or Fire2 resume; Main Menu loads
/// the area. Pausing holds the invisibility timer (DuracionInvisible.contar).</summary>
public class PauseTests : Scene
{
	static Texture Tex (string name) { return new Texture2D (200, 100) { name = name }; }
	/// <summary>
	/// Only items whose top lies between 0 and the screen height count.
	/// </summary>
	static bool Drawn (string texture) { return GUI.Drawn.Any (i => i.texture == texture && i.rect.y >= 0 && i.rect.y < Screen.height); }
	/// <summary>Clicks, in the next OnGUI pass, the button last drawn with this texture.</summary>
	static void Click (string texture) { GUI.Click (GUI.Drawn.Last (i => i.kind == "Button" && i.texture == texture).rect.center); }

	/// <summary>The Player with the level's class, the pause icon and the panel tagged "Pausa", with
	/// the fields their Awake and Start read; time running.</summary>
	static MonoBehaviour Level (string personaje, string icono, string panel, string area)
	{
		Time.timeScale = 1;
		DuracionInvisible.contar = true;
		// Added by type name so one builder serves every level; Set throws if a listed field is
		// missing from the class.
		Component pj = Obj ("Galrero", "Player").AddComponent (personaje);
		foreach (string f in new[] { "textPergamino", "textBallesta", "texturaEstrella", "texturaSiguiente" })
			Set (pj, f, Tex (f));
		foreach (string f in new[] { "referenciaTransicion", "referenciaMensajeEmergente", "referenciaEstrellaTiempo", "referenciaEstrellaAbanico", "referenciaEstrellaCajas" })
			Set (pj, f, Obj (f));
		Obj ("Arriba").AddComponent<UnityEngine.Animation> ();
		Component i = Obj ("Icono").AddComponent (icono);
		Set (i, "texturaPausa", Tex ("pausa"));
		Set (i, "pausita", Tex ("pausita"));
		MonoBehaviour p = (MonoBehaviour)Obj ("Panel", "Pausa").AddComponent (panel);
		Set (p, "texturaMuerte", Tex ("panel"));
		Set (p, "retry", Tex ("retry"));
		Set (p, "mainMenu", Tex ("mainMenu"));
		Set (p, "esteArea", area);
		foreach (string f in new[] { "referenciaMuerte", "referenciaRetry", "referenciaMainMenu" })
			Set (p, f, Obj (f));
		return p;
	}

	[Fact]
	public void TheIconPausesOnceThePanelIsInRetryResumesAndMainMenuLoadsTheArea ()
	{
		objetoPausaA1L9.mostrar = true;
		pausarA1L9 panel = (pausarA1L9)Level ("PersonajeA1L9", "objetoPausaA1L9", "pausarA1L9", "A1");
		Run (2);
		Click ("pausa");
		Seconds (0.5f);
		// Half a second after the click the panel is in but time still runs, with the HUD hidden
		// and the invisibility timer held.
		Assert.Equal (Screen.height / 16f, panel.referenciaMuerte.transform.position.y, 2);
		Assert.Equal (1, Time.timeScale);
		Assert.False (objetoPausaA1L9.mostrar || Drawn ("textPergamino"));
		Assert.False (DuracionInvisible.contar);
		Seconds (0.6f);
		Assert.Equal (0, Time.timeScale);

		// Retry resumes within two frames; the HUD and small icon return by 1.1 s, with the panel
		// below the screen.
		Click ("retry");
		Run (2);
		Assert.Equal (1, Time.timeScale);
		Assert.True (objetoPausaA1L9.mostrar && DuracionInvisible.contar);
		Seconds (1.1f);
		Assert.True (Drawn ("textPergamino") && Drawn ("pausita"));
		Assert.True (panel.referenciaMuerte.transform.position.y < 0);

		Click ("pausita");
		Seconds (1.1f);
		// Main Menu loads the panel's esteArea and puts time back to 1.
		Click ("mainMenu");
		Run ();
		Assert.Equal ("A1", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void EscapeTakesThePowersUntilAHeldFire2ResumesAndASecondEscapeWaitsForTheResume ()
	{
		PersonajeA0.startPulsado = true;
		PersonajeA0.usarPoderes = true;
		pausarA0.espero = true;
		Level ("PersonajeA0", "objetoPausaA0", "pausarA0", "A0");
		Set (Object.FindObjectOfType<PersonajeA0> (), "tutorialLLaves", Obj ("tutorialLLaves"));
		Run (2);
		Input.Press ("Escape");
		Seconds (1.1f);
		Assert.Equal (0, Time.timeScale);
		Assert.False (PersonajeA0.usarPoderes || objetoPausaA0.mostrar);
		// For pausarA0 the invisibility timer keeps counting while paused.
		Assert.True (DuracionInvisible.contar);
		// A second Escape while paused must not log the pause message again.
		Input.Press ("Escape");
		Run ();
		Assert.Single (UnityEngine.StandIn.Engine.Events, e => e == "[log] pauso el juego");

		// Fire2 held one frame then released: time resumes at once, the powers only by 1.1 s.
		Input.Hold ("Fire2", true);
		Run ();
		Input.Hold ("Fire2", false);
		Run ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (objetoPausaA0.mostrar && PersonajeA0.startPulsado);
		Assert.False (PersonajeA0.usarPoderes);
		Seconds (1.1f);
		Assert.True (PersonajeA0.usarPoderes);
	}

	[Fact]
	public void AHiddenIconCannotPauseButTheStartButtonCanAndTheInvisibilityWaitsForTheResume ()
	{
		Personaje.startPulsado = true;
		pausarA1.espero = true;
		Level ("Personaje", "objetoPausa", "pausarA1", "A1");
		objetoPausa.mostrar = false;
		Run (2);
		Assert.False (Drawn ("pausa"));
		// A click where the icon would be does nothing while it is hidden.
		GUI.Click (new Vector2 (950, 30));
		Seconds (1.1f);
		Assert.Equal (1, Time.timeScale);

		Input.Press ("Start");
		Seconds (1.1f);
		Assert.Equal (0, Time.timeScale);
		Assert.False (DuracionInvisible.contar);
		Input.Press ("Fire2");
		Run (2);
		Assert.Equal (1, Time.timeScale);
		Assert.True (DuracionInvisible.contar && objetoPausa.mostrar);
		Run ();
		Assert.True (Drawn ("pausita"));
	}

	[Fact]
	public void AResumeBeforeTheFreezeKeepsTimeRunning ()
	{
		objetoPausaA3.mostrar = true;
		Level ("PersonajeA3", "objetoPausaA3", "pausarA3", "A3");
		Run (2);
		Click ("pausa");
		Seconds (0.6f);
		// Retry 0.6 s after the click comes before the freeze, and time still runs a second later.
		Click ("retry");
		Seconds (1);
		Assert.Equal (1, Time.timeScale);
	}

	/// <summary>
	/// Any drawn text starting with "0:" is taken as the level clock.
	/// </summary>
	static bool Reloj () { return GUI.Drawn.Any (i => i.text != null && i.text.StartsWith ("0:")); }

	[Fact]
	public void A3L2ResumesWithItsHudAndPausesAgain ()
	{
		objetoPausaA3.mostrar = true;
		Level ("PersonajeA3L2", "objetoPausaA3", "pausarA3", "A3");
		Run (2);
		Assert.True (Reloj ());
		// Two rounds show that a level paused and resumed once can pause again.
		for (int pausa = 0; pausa < 2; pausa++)
		{
			Input.Press ("Escape");
			Seconds (1.1f);
			Assert.Equal (0, Time.timeScale);
			Assert.False (Reloj ());
			Input.Hold ("Fire2", true);
			Run ();
			Input.Hold ("Fire2", false);
			Seconds (1.1f);
			Assert.Equal (1, Time.timeScale);
			Assert.True (Reloj () && PersonajeA3L2.usarPoderes);
		}
	}

	[Fact]
	public void ItsOwnIconResumesWithTheIconBackAndAQuickResumeKeepsTimeRunning ()
	{
		MonoBehaviour panel = Level ("PersonajeA1L9", "objetoPausaA1L9", "pausar", "A1");
		Set (panel, "pausa", Tex ("icono"));
		Set (panel, "texturaPausa", Tex ("icono"));
		// With the level's icon object removed, the panel's own icon both pauses and resumes, 0.3
		// s apart.
		Object.Destroy (Object.FindObjectOfType<objetoPausaA1L9> ());
		Run (2);
		Vector2 icono = GUI.Drawn.Last (i => i.texture == "icono").rect.center;
		GUI.Click (icono);
		Seconds (0.3f);
		GUI.Click (icono);
		Seconds (1.2f);
		Assert.Equal (1, Time.timeScale);
		Assert.True (Drawn ("icono") && Drawn ("textPergamino"));
	}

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
	public void EachUseLastsTheFullDuration ()
	{
		GameObject invisible = Invisible ();
		invisible.SetActive (true);
		Seconds (1.1f);
		Assert.False (invisible.activeSelf);
		// Each use gets the full one-second duration, so it is still on at 0.8 s and off by 1.1 s.
		invisible.SetActive (true);
		Seconds (0.8f);
		Assert.True (invisible.activeSelf);
		Seconds (0.3f);
		Assert.False (invisible.activeSelf);
	}
}
