using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DialogoSecuencia28 : MonoBehaviour
{
	private bool comenzarTutorial;

	public GUISkin aspecto;

	public Texture texturaFondo;
	public GameObject referenciaFondo; // puntero al objeto

	private bool entrado = true;
	private string info;

	private GameObject personaje;

	private float ancho;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	private float entrarFondo;
	private float salirFondo;
	public GUISkin aspecto2;

	public int tiempoComienzoDialogo;
	public int secuenciaAGuardar;

	public AudioClip musicaTriste;
	public Camera camaraGalrero;
	public Camera camaraJuego;
	public Camera camaraTravelling;
	public AudioClip sonidoAvanzar;
	//Nuevo formato de dialogo bilingue
	public string[] mensajes;
	public string[] mensajesIngles;
	private int i = 0;
	private bool botonDialogo = false;

	private Texture texturaOld;
	public Texture contento;

	public AudioClip map03;

	IEnumerator Start()
	{
		camaraGalrero.active = true;
		camaraJuego.active = false;

		//Ponemos el sonido finalHistoria
		GameObject.Find("Personaje").GetComponent<AudioSource>().audio.clip = musicaTriste;
		GameObject.Find("Personaje").GetComponent<AudioSource>().audio.volume = 1;
		GameObject.Find("Personaje").GetComponent<AudioSource>().audio.Play();

		i = 0;

		//Ponemos el dialogo en el sitio que toca cada vez que pasamos por 
		ancho = Screen.width;
		alto = Screen.height;
		// The box is 10/16 of the screen width and 3/16 of its height, so at 1920x1080 it is
		// 1200x202.5.
		tamFondox = ancho * 10 / 16;
		tamFondoy = alto * 3 / 16;
		Vector3 posicion = referenciaFondo.transform.position;
		// Left edge at width/8, for example 240 at 1920 wide. It starts at -tamFondoy, fully above
		// the screen.
		posicion.x = ancho / 4 - ancho / 8;
		referenciaFondo.transform.position = posicion;
		posicion = referenciaFondo.transform.position;
		posicion.y = -tamFondoy;
		referenciaFondo.transform.position = posicion;
		// The iTween tweens slide the box's y between entrarFondo (in) and salirFondo (out). OnGUI
		// draws at that position, with y measured down from the top.
		entrarFondo = alto / 16;
		salirFondo = -tamFondoy;
		tamFontInfo = 42;
		// Font size steps: 32 below 900 px wide, 42 in between, 62 above 1500. The 960 and 1024
		// widths are then overridden to 36.
		if (ancho < 900)
			tamFontInfo = 32;
		if (ancho > 1500)
			tamFontInfo = 62;
		// Construimos el cuadro de texto
		if (ancho == 960 || ancho == 1024)
		{
			posicion = referenciaFondo.transform.position;
			posicion.x = ancho / 4 - ancho / 8 - ancho / 64;
			referenciaFondo.transform.position = posicion;
			tamFontInfo = 36;
		}
		// Advancing stays disabled until the delay has passed and the box has started sliding in.
		yield return new WaitForSeconds(tiempoComienzoDialogo);
		botonDialogo = true;
		StartCoroutine(dialogo2());
	}

	void Update()
	{
		if (Input.GetButtonDown("Fire2") && botonDialogo)
		{	if (info == mensajes[i] || info == mensajesIngles[i])
			{	//Reproducimos el sonido.
				audio.PlayOneShot(sonidoAvanzar);
				i++;
				// Camera cues follow message indices: the travelling camera shows messages 2 to 4,
				// and the Galrero camera returns at 5.
				if (i == 2)
				{	camaraGalrero.active = false;
					camaraTravelling.active = true;
				}
				if (i == 5)
				{	camaraGalrero.active = true;
					camaraTravelling.active = false;
				}
				if (i == 6)
				{	camaraGalrero.active = true;
					camaraTravelling.active = false;
					// The portrait texture is saved only at index 6. The restore at the end puts
					// texturaOld back, so with fewer than seven messages it writes null instead.
					texturaOld = GameObject.Find("Arriba").renderer.material.GetTexture("_MainTex");
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", contento);
				}

				// Checked after the camera switches, so with six or fewer messages the switch for
				// the last index still runs before the restore.
				if (i >= mensajes.Length)
				{	//Se han terminado los mensajes, con lo cual quitamos el cuadro de diálogo
					//y activamos los controles de Galrero
					botonDialogo = false;

					//Ponemos el sonido del motor
					GameObject.Find("Personaje").GetComponent<AudioSource>().audio.clip = map03;
					GameObject.Find("Personaje").GetComponent<AudioSource>().audio.volume = 0.4f;
					GameObject.Find("Personaje").GetComponent<AudioSource>().audio.Play();
					//Ponemos el avatar normal de Galrero
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaOld);
					//Su Camara se inactiva
					camaraGalrero.active = false;
					camaraJuego.active = true;

					PlayerScript.activar();
					Porcentaje.mostrarPor = true;

					audio.PlayOneShot(sonidoAvanzar);
					// Setting info to null makes the guard fail, so clicks while the box slides
					// out do nothing. mensajes[i] is also never read past the end.
					info = null;
					//Cambiamos la secuencia, para guardar si alguna vez se sale del juego.

					//Y sacamos la ventana
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
					// Progress is saved only after every message has been shown.
					PlayerPrefs.SetInt("secuencia", secuenciaAGuardar);
				}
				else
				{	//Comprobamos si es ingles
					if (ManagerIdioma.idioma != "Spanish")
					{
						info = mensajesIngles[i];
					}
					else
					{
						info = mensajes[i];
					}
				}
			}
		}
	}

	IEnumerator dialogo2()
	{
		Personaje controlador2;
		controlador2 = (Personaje)GetComponent("Personaje");
		// Any language other than "Spanish" shows the English array, so mensajesIngles needs at
		// least as many entries as mensajes.
		Personaje.controlDialogo = false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
		yield return new WaitForSeconds(1);
		//Y comprobamos si es ingles
		if (ManagerIdioma.idioma != "Spanish")
		{
			info = mensajesIngles[i];
		}
		else
		{
			info = mensajes[i];
		}
	}

	void OnGUI()
	{
		//Escribimos el dialogo
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		//Comienza a escribir cada uno de los mensajes
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
		{	if (botonDialogo && (info == mensajes[i] || info == mensajesIngles[i]))
			{	//Reproducimos el sonido.
				audio.PlayOneShot(sonidoAvanzar);
				i++;
				if (i == 2)
				{	camaraGalrero.active = false;
					camaraTravelling.active = true;
				}
				if (i == 5)
				{	camaraGalrero.active = true;
					camaraTravelling.active = false;
				}
				if (i == 6)
				{	camaraGalrero.active = true;
					camaraTravelling.active = false;
					texturaOld = GameObject.Find("Arriba").renderer.material.GetTexture("_MainTex");
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", contento);
				}

				if (i >= mensajes.Length)
				{	//Se han terminado los mensajes, con lo cual quitamos el cuadro de diálogo
					//y activamos los controles de Galrero
					botonDialogo = false;

					//Ponemos el sonido del motor
					GameObject.Find("Personaje").GetComponent<AudioSource>().audio.clip = map03;
					GameObject.Find("Personaje").GetComponent<AudioSource>().audio.volume = 0.4f;
					GameObject.Find("Personaje").GetComponent<AudioSource>().audio.Play();
					//Ponemos el avatar normal de Galrero
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaOld);
					//Su Camara se inactiva
					camaraGalrero.active = false;
					camaraJuego.active = true;

					PlayerScript.activar();
					Porcentaje.mostrarPor = true;

					audio.PlayOneShot(sonidoAvanzar);
					info = null;
					//Cambiamos la secuencia, para guardar si alguna vez se sale del juego.

					//Y sacamos la ventana
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
					PlayerPrefs.SetInt("secuencia", secuenciaAGuardar);
				}
				else
				{	//Comprobamos si es ingles
					if (ManagerIdioma.idioma != "Spanish")
					{
						info = mensajesIngles[i];
					}
					else
					{
						info = mensajes[i];
					}
				}
			}
		}
		//Y escribimos la textura
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		GUI.skin = aspecto;
	}
}
