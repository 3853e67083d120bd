/*
 * Covers the screen with one of five random loading images when the scene starts. After a short
 * wait it enables player movement and starts the A2 wall destruction. Awake resets
 * DesbloqueoMurosA2.comenzarDestruir and positions the player from saved preferences. Start raises
 * the static cargando flag, starts carga and chooses the image, and OnGUI draws it while cargando
 * holds. When the saved secuencia is 18, carga advances it to 19, drops the image at once and sets
 * Decfade.decfade.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Level2LoadingScreen : MonoBehaviour
{
	public GameObject referenciaTransicion;

	public GameObject person;

	private GameObject referenciaNivelA2;

	private GameObject referenciaAmundo2;

	private float ancho;

	private float alto;

	[NonSerialized]
	public static bool cargando;

	private Texture texturaCargando;

	private int x;

	public Texture texturaCargandoA2L1;

	public Texture texturaCargandoA2L2;

	public Texture texturaCargandoA2L3;

	public Texture texturaCargandoA2L4;

	public Texture texturaCargandoA2L5;

	static Level2LoadingScreen()
	{
		cargando = false;
	}

	public virtual void Start()
	{
		cargando = true;
		Porcentaje porcentaje = (Porcentaje)GetComponent("Porcentaje");
		Porcentaje.mostrarPor = false;
		StartCoroutine_Auto(carga());
		ancho = Screen.width;
		alto = Screen.height;
		int num = 0;
		Vector3 vector = referenciaTransicion.transform.position;
		vector.x = num;
		referenciaTransicion.transform.position = vector;
		int num2 = 0;
		Vector3 vector3 = referenciaTransicion.transform.position;
		vector3.y = num2;
		referenciaTransicion.transform.position = vector3;
		// Range(1, 6) yields 1 to 5, one value for each texture, so texturaCargando is always
		// assigned. It is chosen after carga starts, but OnGUI reads it only after Start returns.
		x = UnityEngine.Random.Range(1, 6);
		if (x == 1)
		{
			texturaCargando = texturaCargandoA2L1;
		}
		if (x == 2)
		{
			texturaCargando = texturaCargandoA2L2;
		}
		if (x == 3)
		{
			texturaCargando = texturaCargandoA2L3;
		}
		if (x == 4)
		{
			texturaCargando = texturaCargandoA2L4;
		}
		if (x == 5)
		{
			texturaCargando = texturaCargandoA2L5;
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("menu");
		}
	}

	public virtual IEnumerator carga()
	{
		// This part runs synchronously inside Start, up to the first yield. Moving secuencia from
		// 18 to 19 keeps a later load of the scene from taking this branch again.
		fade.aic = false;
		if (PlayerPrefs.GetInt("secuencia") == 18)
		{
			PlayerPrefs.SetInt("secuencia", 19);
			cargando = false;
			Decfade.decfade = true;
		}
		// After 1.5 seconds, in every case: the image is cleared, the player is activated and
		// allowed to move, the percentage display returns and the A2 walls start to be destroyed.
		yield return new WaitForSeconds(1.5f);
		cargando = false;
		PlayerScript.activar();
		PlayerScript.moverse();
		Porcentaje porcentaje = (Porcentaje)GetComponent("Porcentaje");
		Porcentaje.mostrarPor = true;
		DesbloqueoMurosA2 desbloqueoMurosA = (DesbloqueoMurosA2)GetComponent("DesbloqueoMurosA2");
		DesbloqueoMurosA2.comenzarDestruir = true;
	}

	public virtual void OnGUI()
	{
		if (cargando)
		{
			// A lower GUI.depth draws on top, so this image covers GUI drawn with higher depth
			// values.
			GUI.depth = -5;
			GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaCargando);
		}
	}

	/// <summary>
	/// Follows the same placement rules as the other loading screens, using the home2 and A2 tags.
	/// Only home2 updates the saved start and sets nivel to A2. The A2 marker is handled second, so
	/// it decides the final pose when both exist.
	/// </summary>
	public virtual void Awake()
	{
		DesbloqueoMurosA2 desbloqueoMurosA = (DesbloqueoMurosA2)GetComponent("DesbloqueoMurosA2");
		DesbloqueoMurosA2.comenzarDestruir = false;
		if (PlayerPrefs.GetString("posicion") == "continue")
		{
			person.transform.position = new Vector3(PlayerPrefs.GetInt("inicioX"), PlayerPrefs.GetInt("inicioY"), PlayerPrefs.GetInt("inicioZ"));
			PlayerPrefs.SetString("posicion", "jugando");
			return;
		}
		if (PlayerPrefs.GetString("posicion") == "jugando")
		{
			referenciaNivelA2 = GameObject.FindWithTag("home2");
			referenciaAmundo2 = GameObject.FindWithTag("A2");
			if (referenciaNivelA2 != null)
			{
				transform.position = referenciaNivelA2.transform.position;
				transform.rotation = referenciaNivelA2.transform.rotation;
				PlayerPrefs.SetString("nivel", "A2");
				PlayerPrefs.SetInt("inicioX", (int)referenciaNivelA2.transform.position.x);
				PlayerPrefs.SetInt("inicioY", (int)referenciaNivelA2.transform.position.y);
				PlayerPrefs.SetInt("inicioZ", (int)referenciaNivelA2.transform.position.z);
				PlayerPrefs.SetString("posicion", "jugando");
				UnityEngine.Object.Destroy(referenciaNivelA2);
			}
			if (referenciaAmundo2 != null)
			{
				transform.position = referenciaAmundo2.transform.position;
				transform.rotation = referenciaAmundo2.transform.rotation;
				UnityEngine.Object.Destroy(referenciaAmundo2);
			}
		}
		else
		{
			PlayerPrefs.SetString("posicion", "jugando");
		}
	}
}
