/*
 * Drives a boss's on-screen display. Update swaps the body and wing textures to match the shared
 * static life counter, OnGUI draws the name label "Horiyoshi" while the battle state allows it,
 * and the static restar plays a hit sound, spawns three explosions and lowers the counter. Start
 * should run first: it resets life to 3, copies the inspector sound and explosion into the statics
 * that restar uses, and sizes and places the label from the screen width.
 */
using System;
using UnityEngine;

 [Serializable]
public class bossa2 : MonoBehaviour
{
	public GUISkin aspecto;
	public Rigidbody muerte;
	private float ancho;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	public GUISkin aspecto2;
	public AudioSource fuenteSonido;
	[System.NonSerialized]
	public static AudioSource fuenteSonido2;
	private GameObject referenciaFondo;
	private GameObject personaje;
	public AudioClip golpe;
	public GameObject leftWing;
	public GameObject rightWing;
	public GameObject explosion;
	[System.NonSerialized]
	public static GameObject explosionHoriyoshi;
	public Texture HoriVida2;
	public Texture alasVida2;
	public Texture HoriVida1;
	public Texture alasVida1;
	public Texture HoriVida0;
	public Texture alasVida0;
	[System.NonSerialized]
	public static int vida = 3;

	/// <summary>
	/// Runs every frame; only 2, 1 and 0 change textures, so at 3, or below 0 after extra hits, the
	/// current textures stay.
	/// </summary>
	public virtual void Update()
	{
		if(vida == 2)
		{
			GetComponent<Renderer>().material.SetTexture("_MainTex", ((Texture)HoriVida2));
			leftWing.GetComponent<Renderer>().material.SetTexture("_MainTex", ((Texture)alasVida2));
			rightWing.GetComponent<Renderer>().material.SetTexture("_MainTex", ((Texture)alasVida2));
		}
		if(vida == 1)
		{
			GetComponent<Renderer>().material.SetTexture("_MainTex", ((Texture)HoriVida1));
			leftWing.GetComponent<Renderer>().material.SetTexture("_MainTex", ((Texture)alasVida1));
			rightWing.GetComponent<Renderer>().material.SetTexture("_MainTex", ((Texture)alasVida1));
		}
		if(vida == 0)
		{
			GetComponent<Renderer>().material.SetTexture("_MainTex", ((Texture)HoriVida0));
			leftWing.GetComponent<Renderer>().material.SetTexture("_MainTex", ((Texture)alasVida0));
			rightWing.GetComponent<Renderer>().material.SetTexture("_MainTex", ((Texture)alasVida0));
		}
		
	}
	
	public virtual void Start ()
	{
		vida = 3;
		explosionHoriyoshi = explosion;
		fuenteSonido2 = fuenteSonido;
		referenciaFondo = new GameObject();
		ancho = Screen.width;
		alto = Screen.height;
		Debug.Log("ancho " + ancho + " alto " + alto);
		// Centre minus a thirty-second of the width; at 1280 wide this gives 640 - 40 = 600.
		float x = (ancho / 2.0f) - (ancho / 32.0f);
		Vector3 posicion = referenciaFondo.transform.position;
		posicion.x = x;
		referenciaFondo.transform.position = posicion;
		tamFontInfo = 42;
		if((ancho < 900))
		{
			tamFontInfo = 32;
		}
		if((ancho > 1500))
		{
			tamFontInfo = 62;
		}
		float z;
		// Exactly 960 or 1024 wide replaces that x; for 1024 it becomes 1024 * 13 / 40 = 332.8.
		if(((ancho == 960) || (ancho == 1024)))
		{
			Debug.Log("HOLAAAAAA IPAD");
			z = (ancho * 13) / 40;
			posicion = referenciaFondo.transform.position;
			posicion.x = z;
			referenciaFondo.transform.position = posicion;
		}
		// Label box and y offset scale with the font size; at 42 the box is 462 by 84 and y is 21.
		tamFondox = 11 * tamFontInfo;
		tamFondoy = 2 * tamFontInfo;
		float num = (0.5f) * tamFontInfo;
		posicion = referenciaFondo.transform.position;
		posicion.y = num;
		referenciaFondo.transform.position = posicion;
	}
	
	public virtual void OnGUI ()
	{
		Batallaboss2 batalla = ((Batallaboss2)GetComponent(typeof(Batallaboss2)));
		personaje = GameObject.FindWithTag("Player");
		// Label shows only when the battle state is not 0, 1 or 3 and a Player-tagged object
		// exists.
		if(((Batallaboss2.estado != 0) && (Batallaboss2.estado != 1)) && ((Batallaboss2.estado != 3) && ((personaje != null))))
		{
			GUI.skin = aspecto2;
			aspecto2.label.fontSize = tamFontInfo;
			GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), "Horiyoshi");
			GUI.skin = aspecto;
		}
	}
	
	/// <summary>
	/// Static, so it can be called without a reference, but it depends on the statics that Start
	/// fills in.
	/// </summary>
	public static void restar ()
	{
		fuenteSonido2.Play();
		UnityEngine.Object.Instantiate(((UnityEngine.Object)explosionHoriyoshi), new Vector3(104.9899f, 41.5f, 314.1802f), Quaternion.Euler(0, 0, 0));
		UnityEngine.Object.Instantiate(((UnityEngine.Object)explosionHoriyoshi), new Vector3(102.5485f, 42, 313.0903f), Quaternion.Euler(0, 0, 0));
		UnityEngine.Object.Instantiate(((UnityEngine.Object)explosionHoriyoshi), new Vector3(109.0444f, 41, 313.0903f), Quaternion.Euler(0, 0, 0));
		// No lower bound, so further calls push the counter below 0.
		--vida;
	}
	
	public virtual void Main ()
	{
	}
}
