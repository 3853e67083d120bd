/*
 * Loading screen for the A1 area. It shows one of ten random images, positions the player from
 * saved preferences, and after two seconds calls PlayerScript.activar and starts the
 * DesbloqueoMuros wall destruction. Awake deactivates the player and resets the destroy flag.
 * Start raises the static cargando flag and launches carga, and OnGUI draws the chosen image while
 * the flag holds. When secuencia is 8, the image is dropped at once and Decfade.decfade is set.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PersonajeMenu : MonoBehaviour
{
	public GameObject referenciaTransicion;

	private Texture texturaCargando;

	private int x;

	public Texture texturaTransicion;

	public Texture texturaCargandoA1L1;

	public Texture texturaCargandoA1L2;

	public Texture texturaCargandoA1L3;

	public Texture texturaCargandoA1L4;

	public Texture texturaCargandoA1L5;

	public Texture texturaCargandoA1L6;

	public Texture texturaCargandoA1L7;

	public Texture texturaCargandoA1L8;

	public Texture texturaCargandoA1L9;

	public GameObject person;

	private GameObject referenciaNivel1;

	private GameObject referenciaNivel2;

	private GameObject referenciaNivelA2;

	private float ancho;

	private float alto;

	[NonSerialized]
	public static bool cargando;

	static PersonajeMenu()
	{
		cargando = false;
	}

	public virtual void Start()
	{
		cargando = true;
		// Gives 0 to 9: 0 selects texturaTransicion, and 1 to 9 select the numbered textures.
		x = UnityEngine.Random.Range(0, 10);
		if (x == 0)
		{
			texturaCargando = texturaTransicion;
		}
		if (x == 1)
		{
			texturaCargando = texturaCargandoA1L1;
		}
		if (x == 2)
		{
			texturaCargando = texturaCargandoA1L2;
		}
		if (x == 3)
		{
			texturaCargando = texturaCargandoA1L3;
		}
		if (x == 4)
		{
			texturaCargando = texturaCargandoA1L4;
		}
		if (x == 5)
		{
			texturaCargando = texturaCargandoA1L5;
		}
		if (x == 6)
		{
			texturaCargando = texturaCargandoA1L6;
		}
		if (x == 7)
		{
			texturaCargando = texturaCargandoA1L7;
		}
		if (x == 8)
		{
			texturaCargando = texturaCargandoA1L8;
		}
		if (x == 9)
		{
			texturaCargando = texturaCargandoA1L9;
		}
		Porcentaje porcentaje = (Porcentaje)GetComponent("Porcentaje");
		Porcentaje.mostrarPor = false;
		// Activates the player that Awake deactivated. carga calls it again once its wait ends.
		PlayerScript.activar();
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
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("menu");
		}
		// Logs the saved secuencia on every frame.
		Debug.Log("Numero de secuencia: " + PlayerPrefs.GetInt("secuencia"));
	}

	public virtual IEnumerator carga()
	{
		// This part runs synchronously inside Start, before the first frame is drawn.
		fade.aic = false;
		if (PlayerPrefs.GetInt("secuencia") == 8)
		{
			cargando = false;
			Decfade.decfade = true;
		}
		// After two seconds the image is cleared in every case, the percentage display returns and
		// wall destruction begins.
		yield return new WaitForSeconds(2f);
		PlayerScript.activar();
		cargando = false;
		Porcentaje porcentaje = (Porcentaje)GetComponent("Porcentaje");
		Porcentaje.mostrarPor = true;
		DesbloqueoMuros desbloqueoMuros = (DesbloqueoMuros)GetComponent("DesbloqueoMuros");
		DesbloqueoMuros.comenzarDestruir = true;
	}

	public virtual void OnGUI()
	{
		if (cargando)
		{
			GUI.depth = -5;
			// A depth of -5 draws the image above GUI with higher depth values. Its origin is the
			// zeroed transition position.
			GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaCargando);
		}
	}

	/// <summary>
	/// Uses the home and A1 tags. The home marker updates the saved start and sets nivel to A1. The
	/// A1 marker is handled second, so it decides the final pose when both exist. For example, a
	/// home marker at (12.9, 0.5, -3.2) saves 12, 0, -3.
	/// </summary>
	public virtual void Awake()
	{
		PlayerScript.desactivar();
		DesbloqueoMuros desbloqueoMuros = (DesbloqueoMuros)GetComponent("DesbloqueoMuros");
		DesbloqueoMuros.comenzarDestruir = false;
		if (PlayerPrefs.GetString("posicion") == "continue")
		{
			person.transform.position = new Vector3(PlayerPrefs.GetInt("inicioX"), PlayerPrefs.GetInt("inicioY"), PlayerPrefs.GetInt("inicioZ"));
			PlayerPrefs.SetString("posicion", "jugando");
			return;
		}
		if (PlayerPrefs.GetString("posicion") == "jugando")
		{
			referenciaNivel1 = GameObject.FindWithTag("home");
			referenciaNivelA2 = GameObject.FindWithTag("A1");
			if (referenciaNivel1 != null)
			{
				transform.position = referenciaNivel1.transform.position;
				transform.rotation = referenciaNivel1.transform.rotation;
				PlayerPrefs.SetString("nivel", "A1");
				PlayerPrefs.SetInt("inicioX", (int)referenciaNivel1.transform.position.x);
				PlayerPrefs.SetInt("inicioY", (int)referenciaNivel1.transform.position.y);
				PlayerPrefs.SetInt("inicioZ", (int)referenciaNivel1.transform.position.z);
				PlayerPrefs.SetString("posicion", "jugando");
				UnityEngine.Object.Destroy(referenciaNivel1);
			}
			if (referenciaNivelA2 != null)
			{
				transform.position = referenciaNivelA2.transform.position;
				transform.rotation = referenciaNivelA2.transform.rotation;
				UnityEngine.Object.Destroy(referenciaNivelA2);
			}
		}
		else
		{
			PlayerPrefs.SetString("posicion", "jugando");
		}
	}
}
