/*
 * Shows one of six random loading images while the scene starts. Depending on the saved secuencia
 * value, it skips the image to play a scripted scene or keeps the percentage display hidden. Awake
 * resets the A3 destroy flag and positions the player. Start raises the static cargando flag,
 * starts carga and picks the image, and OnGUI draws it while the flag holds. carga checks
 * secuencia values 22, 24 and 27 before its 1.5 second wait, then starts the A3 wall destruction.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Level3LoadingScreen : MonoBehaviour
{
	public GameObject referenciaTransicion;

	public Texture texturaTransicion;

	public GameObject person;

	public GameObject secuencia25;

	public GameObject secuencia27;

	public Texture texturaTriste;

	private GameObject referenciaNivelA3;

	private GameObject referencia;

	private float ancho;

	private float alto;

	[NonSerialized]
	public static bool cargando;

	private Texture texturaCargando;

	private int x;

	public Texture texturaCargandoA3L1;

	public Texture texturaCargandoA3L2;

	public Texture texturaCargandoA3L3;

	public Texture texturaCargandoA3L4;

	public Texture texturaCargandoA3L5;

	public Texture texturaCargandoA3L6;

	public Camera camaraJuego;

	public Camera camaraGalrero;

	public GameObject dialogoSecuencia27;

	static Level3LoadingScreen()
	{
		cargando = false;
	}

	public virtual void Start()
	{
		cargando = true;
		Porcentaje porcentaje = (Porcentaje)GetComponent("Porcentaje");
		Porcentaje.mostrarPor = false;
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
		// Range(1, 7) gives 1 to 6, matching the six textures, so one is always chosen.
		x = UnityEngine.Random.Range(1, 7);
		if (x == 1)
		{
			texturaCargando = texturaCargandoA3L1;
		}
		if (x == 2)
		{
			texturaCargando = texturaCargandoA3L2;
		}
		if (x == 3)
		{
			texturaCargando = texturaCargandoA3L3;
		}
		if (x == 4)
		{
			texturaCargando = texturaCargandoA3L4;
		}
		if (x == 5)
		{
			texturaCargando = texturaCargandoA3L5;
		}
		if (x == 6)
		{
			texturaCargando = texturaCargandoA3L6;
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
		// These checks run synchronously within Start, before any frame is drawn. For 22 the
		// counter becomes 23, so the check for 24 does not match in the same call.
		if (PlayerPrefs.GetInt("secuencia") == 22)
		{
			PlayerPrefs.SetInt("secuencia", 23);
			cargando = false;
			Decfade.decfade = true;
		}
		if (PlayerPrefs.GetInt("secuencia") == 24)
		{
			Debug.Log("SECUENCIA 24");
			cargando = false;
			Decfade.decfade = true;
			fade.aic = false;
		}
		// For secuencia 27: changes the main texture of the object named Arriba, switches from the
		// game camera to camaraGalrero, calls Play for two clips on Arriba and activates the
		// dialogue object. It also clears the loading flag immediately.
		if (PlayerPrefs.GetInt("secuencia") == 27)
		{
			Debug.Log("ENTRA PARA HACER ANIMACION LEVANTARSE");
			GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaTriste);
			camaraJuego.active = false;
			camaraGalrero.active = true;
			GameObject.Find("Arriba").animation.Play("galreroCayendoseRapido");
			cargando = false;
			Decfade.decfade = true;
			fade.aic = false;
			GameObject.Find("Arriba").animation.Play("galreroLevantandose");
			dialogoSecuencia27.active = true;
		}
		// After 1.5 seconds the image is cleared, and the percentage display and A3 wall
		// destruction are switched on. For secuencia 25, 27 or 29 the display is hidden again
		// straight after.
		yield return new WaitForSeconds(1.5f);
		cargando = false;
		Porcentaje porcentaje = (Porcentaje)GetComponent("Porcentaje");
		Porcentaje.mostrarPor = true;
		DesbloqueoMurosA3 desbloqueoMurosA = (DesbloqueoMurosA3)GetComponent("DesbloqueoMurosA3");
		DesbloqueoMurosA3.comenzarDestruir = true;
		if (PlayerPrefs.GetInt("secuencia") == 25 || PlayerPrefs.GetInt("secuencia") == 27 || PlayerPrefs.GetInt("secuencia") == 29)
		{
			Porcentaje.mostrarPor = false;
		}
	}

	public virtual void OnGUI()
	{
		if (cargando)
		{
			// A depth of -900 places the image above GUI drawn with any greater depth.
			GUI.depth = -900;
			GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x, referenciaTransicion.transform.position.y, ancho, alto), texturaCargando);
		}
	}

	/// <summary>
	/// Only the home3 marker is looked up here. If present, this object takes its position and
	/// rotation, its coordinates become the saved start truncated to integers, and nivel becomes
	/// A3. A continue value restores person from the saved start instead.
	/// </summary>
	public virtual void Awake()
	{
		DesbloqueoMurosA3 desbloqueoMurosA = (DesbloqueoMurosA3)GetComponent("DesbloqueoMurosA3");
		DesbloqueoMurosA3.comenzarDestruir = false;
		if (PlayerPrefs.GetString("posicion") == "continue")
		{
			person.transform.position = new Vector3(PlayerPrefs.GetInt("inicioX"), PlayerPrefs.GetInt("inicioY"), PlayerPrefs.GetInt("inicioZ"));
			PlayerPrefs.SetString("posicion", "jugando");
			return;
		}
		if (PlayerPrefs.GetString("posicion") == "jugando")
		{
			referenciaNivelA3 = GameObject.FindWithTag("home3");
			if (referenciaNivelA3 != null)
			{
				transform.position = referenciaNivelA3.transform.position;
				transform.rotation = referenciaNivelA3.transform.rotation;
				PlayerPrefs.SetString("nivel", "A3");
				PlayerPrefs.SetInt("inicioX", (int)referenciaNivelA3.transform.position.x);
				PlayerPrefs.SetInt("inicioY", (int)referenciaNivelA3.transform.position.y);
				PlayerPrefs.SetInt("inicioZ", (int)referenciaNivelA3.transform.position.z);
				PlayerPrefs.SetString("posicion", "jugando");
				UnityEngine.Object.Destroy(referenciaNivelA3);
			}
		}
		else
		{
			PlayerPrefs.SetString("posicion", "jugando");
		}
	}
}
