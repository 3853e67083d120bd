/*
 * Builds a trophy room and drives it with simulated input. The room has three stands that share
 * six models and one purchase message, plus a description dialog, an accept button, a sound
 * manager, page buttons, a fade and an exit. The tests check the message text, the page label, the
 * stands' static positions and the level loaded at the end. The stored "killer" value decides
 * whether trophy 0 counts as earned.
 */
using UnityEngine;
using Xunit;

public class TrophyTests : Scene
{
	GameObject mensaje, pagina;
	AudioSource sonidos;
	MostrarTrofeo stand1;

	void TrophyRoom ()
	{
		// English is chosen so the texts can be compared with their English wording.
		Idiomas.idioma = "English";
		// This static survives between tests, so it is reset before each room is built.
		SemaforosMandoTrofeo.comprarOk = false;
		Obj ("Semaforos").AddComponent<SemaforosMandoTrofeo> ();
		GameObject[] modelos = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// Loads the models "Trofeo0" to "Trofeo5". Each gets a MeshRenderer so the dimming of
			// an unearned trophy can be read from its material.
			modelos[i] = (GameObject)Resources.Load ("Trofeo" + i);
			modelos[i].AddComponent<MeshRenderer> ();
		}
		mensaje = Obj ("Mensaje");
		mensaje.SetActive (false);
		stand1 = Stand<MostrarTrofeo> (modelos);
		MostrarTrofeo2 stand2 = Stand<MostrarTrofeo2> (modelos);
		stand2.objetos = modelos; stand2.mensajeCompra = mensaje; stand2.precioVentana = Texto ("Precio2");
		MostrarTrofeo3 stand3 = Stand<MostrarTrofeo3> (modelos);
		stand3.objetos = modelos; stand3.mensajeCompra = mensaje; stand3.precioVentana = Texto ("Precio3");
		stand1.objetos = modelos; stand1.mensajeCompra = mensaje; stand1.precioVentana = Texto ("Precio1");
		// The description is the message's first child, which the tests read through GetChild (0).
		mensaje.AddComponent<DialogoDescripcionTrofeo> ().descripcionCompra = Texto ("Descripcion", mensaje);
		Obj ("Aceptar", parent: mensaje).AddComponent<AceptarTrofeo> ().mensajeCompra = mensaje;
		sonidos = Obj ("Sonidos").AddComponent<AudioSource> ();
		sonidos.gameObject.AddComponent<ManagerSonido> ().sonidoFinal = new AudioClip { name = "confirmar" };
		pagina = Texto ("Pagina");
		Obj ("Avanzar").AddComponent<AudioSource> ().gameObject.AddComponent<AvanzarListaTrofeos> ().pagina = pagina;
		Obj ("Atras").AddComponent<AudioSource> ().gameObject.AddComponent<HaciaAtrasListaTrofeos> ().pagina = pagina;
		Obj ("Fade").AddComponent<fadeTrofeos> ();
		Obj ("Salir").AddComponent<AudioSource> ().gameObject.AddComponent<SalirDeTrofeos> ();
		Run ();
	}

	/// <summary>
	/// The object is named after the component type, and an AudioSource is added before the stand
	/// component.
	/// </summary>
	static T Stand<T> (GameObject[] modelos) where T : Component
	{
		GameObject g = Obj (typeof (T).Name);
		g.AddComponent<AudioSource> ();
		return g.AddComponent<T> ();
	}

	static GameObject Texto (string name, GameObject parent = null)
	{
		GameObject g = Obj (name, parent: parent);
		g.AddComponent<TextMesh> ();
		return g;
	}

	static string Text (GameObject g) { return g.GetComponent<TextMesh> ().text; }

	[Fact]
	public void BrowseReadAcceptAndLeaveToTheMenu ()
	{
		PlayerPrefs.SetInt ("killer", 1);
		TrophyRoom ();
		// The first Fire2 opens the purchase message for the trophy at the first stand.
		Input.Press ("Fire2");
		Run (2);
		Assert.True (mensaje.activeSelf);
		Assert.Equal ("You have killed 500 shinobitos.", Text (mensaje.transform.GetChild (0).gameObject));

		// A second Fire2 closes the message and sets the confirm clip on the sound manager.
		Input.Press ("Fire2");
		Run ();
		Assert.False (mensaje.activeSelf);
		Assert.Equal ("confirmar", sonidos.clip.name);

		// The six models are shown three at a time. Paging forward from positions 0,1,2 moves the
		// first stand to 3, and the label then shows the last trophy number over the total: "6/6".
		Input.Press ("R");
		Run (2);
		Assert.Equal ("6/6", Text (pagina));
		Assert.Equal (3, MostrarTrofeo.posicion);

		Input.Press ("Start");
		Run ();
		Assert.True (fadeTrofeos.fade);
		// The menu is only loaded once the fade has had a second to run.
		Seconds (1);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void UnearnedTrophyIsDimmedAndTellsHowToEarnIt ()
	{
		PlayerPrefs.SetInt ("killer", 0);
		TrophyRoom ();
		// Unearned trophies are drawn at alpha 0.4, compared to three decimal places.
		Assert.Equal (0.4f, GameObject.Find ("Trofeo0(Clone)").renderer.material.color.a, 3);
		Input.Press ("Fire2");
		Run (2);
		Assert.Equal ("Kill 500 shinobitos.", Text (mensaje.transform.GetChild (0).gameObject));
	}

	[Fact]
	public void PagingWrapsBothWays ()
	{
		TrophyRoom ();
		// Going back from the first page wraps to the last one (positions 3, 4, 5). Going forward
		// from there wraps to position 0 with the label "3/6".
		Input.Press ("L");
		Run ();
		Assert.Equal ("6/6", Text (pagina));
		Assert.Equal (new[] { 3, 4, 5 }, new[] { MostrarTrofeo.posicion, MostrarTrofeo2.posicion, MostrarTrofeo3.posicion });
		Input.Press ("R");
		Run ();
		Assert.Equal ("3/6", Text (pagina));
		Assert.Equal (0, MostrarTrofeo.posicion);
	}
}
