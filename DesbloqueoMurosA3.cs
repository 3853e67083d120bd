/*
 * Applies the same wall-breaking logic as DesbloqueoMurosA2, but over nine nivel values and a3
 * keys. Awake repaints the object named Arriba with destrozado when a3l4 is 1. While the static
 * comenzarDestruir is set, Update calls estrellasTotales every frame: it starts romper's fragment
 * burst when the level's completion key is 1, or removes muro when nivelMuro is already 1. When
 * the LerpVuelta glide ends, camMuros returns under the player, the game camera comes back and
 * destruirMuro removes the wall after two seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DesbloqueoMurosA3 : MonoBehaviour
{
	public int nivel;

	public GameObject muro;

	public GameObject estrella;

	public AudioClip escombros;

	public GameObject refMuro;

	public Transform fragmentoMuro;

	public GameObject secuencia25;

	public GameObject secuencia29;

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

	private Transform[] arrayMuritos = new Transform[200];

	private Vector3 endPoint;

	private Vector3 startPoint;

	public float duracionIda = 1f;

	public float duracionVuelta = 1f;

	public int tiempoIda = 1;

	private bool destruye = true;

	private float startTime;

	[NonSerialized]
	public static bool comenzarDestruir = false;

	public Texture destrozado;

	public virtual void Update()
	{
		if (comenzarDestruir)
		{
			// Runs every frame, so romper is called on every frame its completion key is 1; it breaks
			// the wall only the first time.
			estrellasTotales();
			if (LerpIda)
			{
				// The outward glide eases from startPoint to endPoint over duracionIda seconds,
				// measured from startTime set in Start.
				camMuros.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
			}
			if (LerpVuelta)
			{
				camMuros.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
				// When the return fraction reaches 1, camMuros is re-parented to the player and
				// disabled, and the game camera is enabled before wall removal begins.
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
		// Clearing destruye before the wait keeps estrellasTotales from destroying muro early
		// during the two seconds.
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
		// Requires an object tagged Player carrying PlayerScript; its transform becomes camMuros'
		// parent later.
		bloquear = (PlayerScript)pj.GetComponent("PlayerScript");
		startTime = Time.time;
	}

	public virtual void Awake()
	{
		// Runs before Start, so the damaged texture is in place from the first frame when a3l4 is
		// set; GameObject.Find only finds an active object named Arriba.
		if (PlayerPrefs.GetInt("a3l4") == 1)
		{
			GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", destrozado);
		}
	}

	public virtual int estrellasTotales()
	{
		// Nothing below changes this value, so the method returns 0.
		int estrellasTotalesSecuencia = 0;
		// Keys do not follow nivel numbering: 1 a3l1, 2 a3l2, 3 a3s0, 4 a3l3, 5 a3l4, 6 a3s1, 7
		// a3l5, 8 a3l6, 9 a3s2; other values do nothing, and each branch also destroys muro when
		// nivelMuro is 1 and destruye is still true.
		if (nivel == 1)
		{
			if (PlayerPrefs.GetInt("a3l1") == 1)
			{
				StartCoroutine_Auto(romper());
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				UnityEngine.Object.Destroy(muro);
			}
		}
		if (nivel == 2)
		{
			if (PlayerPrefs.GetInt("a3l2") == 1)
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
			if (PlayerPrefs.GetInt("a3s0") == 1)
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
			if (PlayerPrefs.GetInt("a3l3") == 1)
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
			if (PlayerPrefs.GetInt("a3l4") == 1)
			{
				// Level 5 also applies destrozado to Arriba on both paths, matching what Awake
				// does when the scene loads with a3l4 set.
				GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", destrozado);
				StartCoroutine_Auto(romper());
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", destrozado);
				UnityEngine.Object.Destroy(muro);
			}
		}
		if (nivel == 6)
		{
			// Level 6 is skipped while the saved secuencia is 27; otherwise it clears fade.aic and
			// Decfade.decfade before starting the fragments.
			if (PlayerPrefs.GetInt("a3s1") == 1 && PlayerPrefs.GetInt("secuencia") != 27)
			{
				Debug.Log("DecFade de Desbloqueo Muros");
				fade.aic = false;
				Decfade.decfade = false;
				StartCoroutine_Auto(romper());
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				UnityEngine.Object.Destroy(muro);
			}
		}
		if (nivel == 7)
		{
			if (PlayerPrefs.GetInt("a3l5") == 1)
			{
				StartCoroutine_Auto(romper());
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				UnityEngine.Object.Destroy(muro);
			}
		}
		if (nivel == 8)
		{
			if (PlayerPrefs.GetInt("a3l6") == 1)
			{
				StartCoroutine_Auto(romper());
			}
			if (PlayerPrefs.GetInt(nivelMuro) == 1 && destruye)
			{
				UnityEngine.Object.Destroy(muro);
			}
		}
		if (nivel == 9)
		{
			if (PlayerPrefs.GetInt("a3s2") == 1)
			{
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
		// The loops run 200 by 199 passes with a 0.01 s wait on each inner pass; Random.Range(0,
		// 100) gives 0 to 99, so a roll of 50 or more spawns a fragment roughly half the time.
		for (int i = 0; i < arrayMuritos.Length; i++)
		{
			int[] tit = new int[arrayMuritos.Length];
			for (int j = 1; j < arrayMuritos.Length; j++)
			{
				tit[j - 1] = UnityEngine.Random.Range(0, 100);
				if (tit[j - 1] >= 50)
				{
					// Each fragment spawns at refMuro with alphaMurito.concierto set, and endPoint
					// is placed one unit above camMuros.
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
		// Any string other than "juego" or "muro" changes neither camera.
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
