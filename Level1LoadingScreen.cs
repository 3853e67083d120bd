/*
 * Shows a randomly picked full-screen loading image while the scene starts, then starts the
 * wall-destruction stages on a timer. Awake runs first and places the player from saved
 * preferences. Start picks the image, raises the static cargando flag and launches the carga
 * coroutine. OnGUI draws the image only while that flag is true, and carga clears it after two
 * seconds, then sets the DesbloqueoMurosA0L1 flags six seconds later. The flags on this class,
 * Porcentaje and the DesbloqueoMuros classes are static, so every script that reads them shares
 * them.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Level1LoadingScreen : MonoBehaviour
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

	/// <summary>
	/// Static, so other scripts can read it without a reference. Start sets it true, and carga
	/// clears it after its first wait.
	/// </summary>
	[NonSerialized]
	public static bool cargando;

	private DesbloqueoMurosA0L1 secuencia;

	private dialogoCamInicio presentacion;

	static Level1LoadingScreen()
	{
		cargando = false;
	}

	public virtual void Start()
	{
		cargando = true;
		presentacion = (dialogoCamInicio)GetComponent("dialogoCamInicio");
		secuencia = (DesbloqueoMurosA0L1)GetComponent("DesbloqueoMurosA0L1");
		// Random.Range with int bounds excludes the upper bound, so x is 0 to 9 and every value
		// picks one of the ten textures. A value of 0 shows texturaTransicion.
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
		// Hides the percentage display behind the loading image. carga turns it back on only if
		// the saved cargando preference is 1.
		Porcentaje.mostrarPor = false;
		PlayerScript.activar();
		StartCoroutine_Auto(carga());
		ancho = Screen.width;
		alto = Screen.height;
		// Pins the transition object at x 0 and y 0, so OnGUI draws from the top-left corner
		// across the screen size captured just above.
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
			Application.LoadLevel("Menu");
		}
	}

	/// <summary>
	/// The two yields split the work into three stages: clear the image after two seconds, start
	/// the A0 walls, then start the A0L1 sequence six seconds later.
	/// </summary>
	public virtual IEnumerator carga()
	{
		yield return new WaitForSeconds(2f);
		cargando = false;
		if (PlayerPrefs.GetInt("cargando") == 1)
		{
			Porcentaje porcentaje = (Porcentaje)GetComponent("Porcentaje");
			Porcentaje.mostrarPor = true;
		}
		DesbloqueoMurosA0 desbloqueoMurosA = (DesbloqueoMurosA0)GetComponent("DesbloqueoMurosA0");
		DesbloqueoMurosA0.comenzarDestruir = true;
		yield return new WaitForSeconds(6f);
		DesbloqueoMurosA0L1.mostrarSecuencia = true;
		DesbloqueoMurosA0L1.comenzarDestruir = true;
	}

	public virtual void OnGUI()
	{
		if (cargando)
		{
			// The rect takes the transition object's world position as screen pixels. Start zeroed
			// that position, so the texture spans from 0,0 to the measured screen size.
			GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaCargando);
		}
	}

	/// <summary>
	/// Resets the A0 destroy flag before carga can set it, then acts on the saved posicion string.
	/// With jugando, this object moves onto the home0 marker, stores that spot as the new start and
	/// destroys the marker. It then does the same move for an A0 marker, which wins when both
	/// exist. Casting to int truncates toward zero, so a marker at (3.7, 0.2, -2.5) saves 3, 0, -2.
	/// </summary>
	public virtual void Awake()
	{
		DesbloqueoMurosA0 desbloqueoMurosA = (DesbloqueoMurosA0)GetComponent("DesbloqueoMurosA0");
		DesbloqueoMurosA0.comenzarDestruir = false;
		if (PlayerPrefs.GetString("posicion") == "continue")
		{
			// The start is saved as integers, so a restored position always lands on whole units.
			person.transform.position = new Vector3(PlayerPrefs.GetInt("inicioX"), PlayerPrefs.GetInt("inicioY"), PlayerPrefs.GetInt("inicioZ"));
			PlayerPrefs.SetString("posicion", "jugando");
			return;
		}
		if (PlayerPrefs.GetString("posicion") == "jugando")
		{
			referenciaNivel1 = GameObject.FindWithTag("home0");
			referenciaNivelA2 = GameObject.FindWithTag("A0");
			if (referenciaNivel1 != null)
			{
				transform.position = referenciaNivel1.transform.position;
				transform.rotation = referenciaNivel1.transform.rotation;
				PlayerPrefs.SetString("nivel", "A0");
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
			// Any value other than continue or jugando simply becomes jugando, and the character
			// stays where the scene placed it.
			PlayerPrefs.SetString("posicion", "jugando");
		}
	}
}
