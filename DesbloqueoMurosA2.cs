/*
 * Breaks a level's blocking wall once saved progress allows it. While the static comenzarDestruir
 * flag is set, Update calls estrellasTotales every frame. That method reads PlayerPrefs keys
 * chosen by nivel: it starts romper's fragment burst when the level's completion key is 1, and it
 * removes muro at once when the nivelMuro key is already 1. The LerpIda and LerpVuelta flags drive
 * a glide of camMuros. When the return glide ends, that camera goes back under the player, the
 * game camera is re-enabled and destruirMuro runs.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DesbloqueoMurosA2 : MonoBehaviour
{
	public int nivel;

	public GameObject muro;

	public GameObject estrella;

	public AudioClip escombros;

	public GameObject refMuro;

	public Transform fragmentoMuro;

	public GameObject camaraJuego;

	public GameObject camaraMuro;

	public GameObject camMuros;

	public string nivelMuro = "bloqA1L2";

	public string muroBloque = "Ma1l1";

	private GameObject pj;

	private PlayerScript bloquear;

	private int estrellasRequeridas;

	private bool primeraVez = true;

	private bool LerpIda;

	private bool LerpVuelta;

	private float toIn;

	private bool sonar = true;

	private bool destruye = true;

	private float startTime;

	private Transform[] arrayMuritos = new Transform[200];

	private Vector3 endPoint;

	private Vector3 startPoint;

	public float duracionIda = 1f;

	public float duracionVuelta = 1f;

	public int tiempoIda = 1;

	[NonSerialized]
	public static bool comenzarDestruir = false;

	public GameObject secuenciaBossA2L5;

	public virtual void Update()
	{
		if (comenzarDestruir)
		{
			// Called every frame while the flag is set, so romper is called each frame the completion
			// key reads 1; it breaks the wall only the first time.
			estrellasTotales();
			if (LerpIda)
			{
				// SmoothStep eases the fraction of duracionIda elapsed since startTime; with
				// duracionIda 1 and 0.5 s gone it gives 0.5 and the camera sits halfway, and past
				// the end it clamps to 1 and holds endPoint.
				camMuros.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
			}
			if (LerpVuelta)
			{
				camMuros.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
				// Once the return fraction reaches 1, camMuros is re-parented to the player and
				// turned off, and the game camera takes over before the wall removal starts.
				if ((Time.time - toIn) / duracionVuelta >= 1f)
				{
					camMuros.transform.parent = pj.transform;
					camMuros.active = false;
					camaraJuego.active = true;
					StartCoroutine_Auto(destruirMuro());
				}
			}
		}
	}

	public virtual IEnumerator destruirMuro()
	{
		// Acts only when the nivelMuro key is 1; clearing destruye first stops estrellasTotales
		// from destroying muro directly during the two-second wait.
		if (PlayerPrefs.GetInt(nivelMuro) == 1)
		{
			destruye = false;
			yield return new WaitForSeconds(2f);
			UnityEngine.Object.Destroy(muro);
		}
	}

	public virtual void Start()
	{
		pj = GameObject.FindWithTag("Player");
		// Needs an object tagged Player with a PlayerScript component; Update later re-parents
		// camMuros to this object.
		bloquear = (PlayerScript)pj.GetComponent("PlayerScript");
		startTime = Time.time;
		Debug.Log("a2l1= " + PlayerPrefs.GetInt(nivelMuro));
	}

	public virtual int estrellasTotales()
	{
		// Nothing below changes this value, so the method returns 0 and is called for its side
		// effects.
		int estrellasTotalesSecuencia = 0;
		// Each nivel from 1 to 6 picks one completion key, and any other value does nothing; the
		// second check in each branch clears muro at once when nivelMuro is already 1 and
		// destruirMuro has not begun.
		if (nivel == 1)
		{
			if (PlayerPrefs.GetInt("a2l1") == 1)
			{
				StartCoroutine_Auto(romper());
				Debug.Log("ENTRAMOS EN ROMPER YAA");
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				UnityEngine.Object.Destroy(muro);
			}
		}
		if (nivel == 2)
		{
			if (PlayerPrefs.GetInt("a2l2") == 1)
			{
				StartCoroutine_Auto(romper());
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				UnityEngine.Object.Destroy(muro);
			}
		}
		if (nivel == 3)
		{
			if (PlayerPrefs.GetInt("a2l3") == 1)
			{
				StartCoroutine_Auto(romper());
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				UnityEngine.Object.Destroy(muro);
			}
		}
		if (nivel == 4)
		{
			if (PlayerPrefs.GetInt("a2l4") == 1)
			{
				StartCoroutine_Auto(romper());
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				UnityEngine.Object.Destroy(muro);
			}
		}
		if (nivel == 5)
		{
			if (PlayerPrefs.GetInt("a2l5") == 1)
			{
				StartCoroutine_Auto(romper());
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				UnityEngine.Object.Destroy(muro);
			}
		}
		if (nivel == 6)
		{
			// Level 6 uses the a2s0 key and also clears Decfade.decfade before the fragments
			// start.
			if (PlayerPrefs.GetInt("a2s0") == 1)
			{
				Decfade.decfade = false;
				StartCoroutine_Auto(romper());
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				UnityEngine.Object.Destroy(muro);
			}
		}
		return estrellasTotalesSecuencia;
	}

	public virtual IEnumerator romper()
	{
		// primeraVez keeps the per-frame restarts from breaking the wall again.
		if (!primeraVez)
		{
			yield break;
		}
		primeraVez = false;
		// The outer loop runs 200 times and the inner one 199, with a 0.01 s wait on each inner
		// pass, so the burst spans 39,800 waits; Random.Range(0, 100) yields 0 to 99, so 50 to 99
		// spawn a fragment about half the time, overwriting slot i.
		for (int i = 0; i < arrayMuritos.Length; i++)
		{
			int[] tit = new int[arrayMuritos.Length];
			for (int j = 1; j < arrayMuritos.Length; j++)
			{
				tit[j - 1] = UnityEngine.Random.Range(0, 100);
				if (tit[j - 1] >= 50)
				{
					// Fragments appear at refMuro with their alphaMurito concierto flag set, and
					// endPoint becomes one unit above the current camMuros position.
					arrayMuritos[i] = (Transform)UnityEngine.Object.Instantiate(fragmentoMuro, refMuro.transform.position, Quaternion.identity);
					alphaMurito aMurito = (alphaMurito)arrayMuritos[i].gameObject.GetComponent(typeof(alphaMurito));
					aMurito.concierto = true;
					Vector3 mitad = camMuros.transform.position;
					mitad.y += 1;
					endPoint = mitad;
				}
				yield return new WaitForSeconds(0.01f);
			}
		}
	}

	public virtual void cambiarCamara(string camara)
	{
		// Only "juego" and "muro" switch cameras; any other string leaves both cameras as they
		// are.
		switch (camara)
		{
			case "juego":
				camaraJuego.active = true;
				camaraMuro.active = false;
				break;

			case "muro":
				camaraJuego.active = false;
				camaraMuro.active = true;
				break;
		}
	}
}
