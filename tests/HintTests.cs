/*
 * Checks the hint characters, altar texts and the dragon and Kappa animation triggers. The hint
 * scenes slide a scroll in on entry, show text in the chosen language and hide the pause button
 * and clock while it shows, then restore them on exit. Level builds the shared player, scroll
 * holder and animated model, and Hint fills each hint component's fields by name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HintTests : Scene
{
	GameObject player, fondo, animado;

	/// <summary>The player, the scroll holder (x/y are GUI pixels) and the NPC's animated model.</summary>
	void Level (string idioma)
	{
		ManagerIdioma.idioma = idioma;
		player = Obj ("Galrero", "Player");
		// The last test reads this BoxCollider, which the Kappa animation events resize.
		player.AddComponent<BoxCollider> ();
		fondo = Obj ("Fondo");
		animado = Obj ("Modelo");
		// A one-second "salir" clip, so a started clip shows as isPlaying when the next assert
		// runs.
		animado.AddComponent<UnityEngine.Animation> ()["salir"].length = 1;
	}

	/// <summary>A hint NPC or altar text (Kappa, Tanuki, Macaco, Altar*): the fields they share.</summary>
	T Hint<T> (string name, string mensaje, string ingles) where T : Component
	{
		GameObject g = Obj (name);
		g.AddComponent<AudioSource> ();
		T t = g.AddComponent<T> ();
		Set (t, "mensaje", mensaje);
		Set (t, "mensajeIngles", ingles);
		Set (t, "aspecto", new GUISkin ());
		Set (t, "aspecto2", new GUISkin ());
		Set (t, "texturaFondo", new Texture2D (64, 64) { name = "pergamino" });
		Set (t, "referenciaFondo", fondo);
		return t;
	}

	/// <summary>
	/// Gives the text of the latest label and throws if no label was drawn; an empty string means
	/// the label is drawn without text.
	/// </summary>
	static string Label () { return GUI.Drawn.Last (i => i.kind == "Label").text; }

	[Fact]
	public void TanukiSpeaksAndItsScrollSlidesInWithTheEnglishTextThenOutOnLeaving ()
	{
		Level ("English");
		objetoPausaA2.mostrar = true;
		PersonajeA2.mostrarTiempo = true;
		Tanuki tanuki = Hint<Tanuki> ("Tanuki", "Busca en las charcas", "Look in the ponds");
		tanuki.kappa = animado;
		tanuki.sonido_kappa = new AudioClip { name = "tanuki" };
		Run ();
		// The scroll rests at y −150, slides to 50 within 0.7 s of entry, and returns to −150
		// within 0.5 s of leaving.
		Assert.Equal (-150, fondo.transform.position.y, 1);
		Enter (tanuki.gameObject, player);
		// Entry plays the tanuki sound on the Tanuki object, starts the model's animation and
		// clears the A2 pause and clock flags.
		Assert.True (Printed ("[sound] tanuki on Tanuki"));
		Assert.True (animado.animation.isPlaying);
		Assert.False (objetoPausaA2.mostrar);
		Assert.False (PersonajeA2.mostrarTiempo);
		Seconds (0.7f);
		Assert.Equal (50, fondo.transform.position.y, 1);
		Assert.Equal ("Look in the ponds", Label ());

		Enter (tanuki.gameObject, player, "OnTriggerExit");
		Run ();
		Assert.Equal ("", Label ());
		Assert.True (objetoPausaA2.mostrar);
		Assert.True (PersonajeA2.mostrarTiempo);
		Seconds (0.5f);
		Assert.Equal (-150, fondo.transform.position.y, 1);
	}

	[Fact]
	public void KappaShowsTheSpanishTextOnEveryEntryButJumpsOutOnlyTheFirstTime ()
	{
		Level ("Spanish");
		Kappa kappa = Hint<Kappa> ("Kappa", "Hola, humano", "Hello, human");
		kappa.kappa = animado;
		Run ();
		Enter (kappa.gameObject, player);
		Seconds (0.7f);
		Assert.Equal ("Hola, humano", Label ());
		Assert.False (objetoPausa.mostrar);
		Assert.False (Personaje.mostrarTiempo);
		Enter (kappa.gameObject, player, "OnTriggerExit");
		Assert.True (objetoPausa.mostrar);
		Assert.True (Personaje.mostrarTiempo);

		// The animation is stopped before the second entry to show the model does not jump out
		// again, while the Spanish text still appears.
		animado.animation.Stop ();
		Enter (kappa.gameObject, player);
		Seconds (0.7f);
		Assert.Equal ("Hola, humano", Label ());
		Assert.False (animado.animation.isPlaying);
	}

	[Fact]
	public void LevelEightKappaUsesItsFixedPixelPlaceAndItsOnlyText ()
	{
		Level ("English");
		Screen.height = 800;
		GameObject g = Obj ("Kappa8");
		g.AddComponent<AudioSource> ();
		KappaLevel8 kappa = g.AddComponent<KappaLevel8> ();
		kappa.mensaje = "Busca la llave";
		kappa.aspecto = new GUISkin ();
		kappa.referenciaFondo = fondo;
		kappa.kappa = animado;
		Run ();
		// This Kappa takes no mensajeIngles and uses fixed pixel places on an 800-high screen:
		// (30, −1000, 0) at rest, y 150 when shown and −750 after leaving.
		Assert.Equal (new Vector3 (30, -1000, 0), fondo.transform.position);
		Enter (g, player);
		Seconds (1.5f);
		Assert.Equal (150, fondo.transform.position.y, 1);
		Assert.Equal ("Busca la llave", Label ());
		Enter (g, player, "OnTriggerExit");
		Seconds (1);
		Assert.Equal (-750, fondo.transform.position.y, 1);
	}

	[Fact]
	public void AltarTextShowsAtOnceOnEntryAndLeavingRestoresPauseAndClock ()
	{
		Level ("English");
		AltarA2L5 altar = Hint<AltarA2L5> ("Altar", "Altar del fuego", "Fire altar");
		Run ();
		// The altar's text is up one frame after entry, with no slide delay, and it uses the A2L5
		// pause and clock flags.
		Enter (altar.gameObject, player);
		Run ();
		Assert.Equal ("Fire altar", Label ());
		Assert.False (objetoPausaA2L5.mostrar);
		Assert.False (PersonajeA2L5.mostrarTiempo);
		Enter (altar.gameObject, player, "OnTriggerExit");
		Run ();
		Assert.Equal ("", Label ());
		Assert.True (objetoPausaA2L5.mostrar);
		Assert.True (PersonajeA2L5.mostrarTiempo);
	}

	[Fact]
	public void DragonFliesOnlyOnThePlayersFirstEntry ()
	{
		Level ("English");
		GameObject dragon = Obj ("Dragon");
		dragon.AddComponent<UnityEngine.Animation> ()["volar"].length = 2;
		triggerDragon trigger = Obj ("Zona").AddComponent<triggerDragon> ();
		trigger.dragon = dragon;
		trigger.animacion = "volar";
		Run ();
		// A box entering the zone does not start the dragon. The player's first entry plays
		// "volar", and a second entry after stopping the clip does not.
		Enter (Obj ("Caja", "Caja"), trigger.gameObject);
		Assert.False (dragon.animation.isPlaying);
		Enter (trigger.gameObject, player);
		Assert.True (dragon.animation.IsPlaying ("volar"));
		dragon.animation.Stop ();
		Enter (trigger.gameObject, player);
		Assert.False (dragon.animation.isPlaying);
	}

	[Fact]
	public void KappaAnimationEventsShowHimHideTheSeenMarksAndResizeThePlayer ()
	{
		Level ("English");
		GameObject g = Obj ("KappaAnimado");
		g.AddComponent<AudioSource> ();
		animacionKappa a = g.AddComponent<animacionKappa> ();
		a.kappa = animado;
		a.contenedor = Obj ("Contenedor");
		a.contenedor.AddComponent<UnityEngine.Animation> ()["nadar"].length = 5;
		a.dialogoKappa = Obj ("DialogoKappa");
		a.dialogoKappa.SetActive (false);
		(a.referenciaTeViArriba = Obj ("TeViArriba")).AddComponent<MeshRenderer> ();
		(a.referenciaTeViAbajo = Obj ("TeViAbajo")).AddComponent<MeshRenderer> ();
		a.texturaTeVi = new Texture2D (8, 8) { name = "tevi" };
		a.fuenteSonido = Obj ("Fuente").AddComponent<AudioSource> ();
		Run ();
		// These are animation events called by name. SalKappa plays the model and puts tevi on the
		// seen marks, which are hidden 1.1 s later. PararAnimacion stops the swimming clip and
		// shows the dialogue, and the two collider events set the player's BoxCollider centre y to
		// 0.4 and then 0.12.
		Call (a, "SalKappa");
		Assert.True (animado.animation.isPlaying);
		Assert.Equal ("tevi", a.referenciaTeViArriba.renderer.material.GetTexture ("_MainTex").name);
		Seconds (1.1f);
		Assert.False (a.referenciaTeViArriba.activeSelf);
		Assert.False (a.referenciaTeViAbajo.activeSelf);

		a.contenedor.animation.Play ("nadar");
		Call (a, "PararAnimacion");
		Assert.False (a.contenedor.animation.isPlaying);
		Assert.True (a.dialogoKappa.activeSelf);
		Call (a, "cambiarCollider");
		Assert.Equal (0.4f, player.GetComponent<BoxCollider> ().center.y);
		Call (a, "cambiarCollider2");
		Assert.Equal (0.12f, player.GetComponent<BoxCollider> ().center.y);
	}
}
