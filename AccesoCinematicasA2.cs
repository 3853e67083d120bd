/*
 * Runs a trigger zone that offers a start menu. When the player enters, iTween slides a logo down
 * and a start button in from the right, and leaving slides them back out. Clicking the button, or
 * pressing Fire2 while inside, slides a transition object in and, after 1.5 s, loads the scene
 * chosen by nivel. If the saved "secuencia" int is 17, no full-screen transition texture is drawn;
 * a cinematic branch dims luzGalrero and, for nivel 6, activates secuenciaA2S0 instead of loading
 * a scene. Start must run first, because it sizes everything from the screen and texture sizes and
 * parks the objects offscreen.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class AccesoCinematicasA2 : MonoBehaviour
{
	/// <summary>
	/// cambiarNivel and cambiarNivel2 map 1–5 to A2L1–A2L5, 6 to A2S0 or secuenciaA2S0, and 7 to
	/// A3; any other value loads nothing.
	/// </summary>
	public int nivel;
	public GameObject referenciaTransicion;
	public GameObject referenciaLogo;
	public GameObject referenciaBotonComenzar;
	public GUISkin skin;
	public UnityEngine.Texture texturaTransicion;
	public UnityEngine.Texture texturaLogo;
	public UnityEngine.Texture texturaBotonComenzar;
	private float ancho;
	private float alto;
	private float xLogo;
	private float pxLogo;
	private float yLogo;
	private float pyLogo;
	private float xComenzar;
	private float pxComenzar;
	private float yComenzar;
	private float pyComenzar;
	/// <summary>
	/// Static, so every instance shares one flag, and it survives scene loads; Start clears it so a
	/// new scene does not open covered by texturaTransicion.
	/// </summary>
	[NonSerialized]
	public static bool mostrarTrans = false;
	public GameObject secuenciaA2S0;
	public GameObject luzGalrero;
	private bool decrementarLuz = false;
	/// <summary>
	/// Set to 6 while the player is inside the trigger and 0 after leaving; Update reacts to Fire2
	/// only when it is 6.
	/// </summary>
	private int posicionado = 0;
	
	public virtual void Start()
	{
		mostrarTrans = false;
		ancho = Screen.width;
		alto = Screen.height;
		Debug.Log(((("Resolucion: " + ancho) + ",") + alto));
		// Texture.width is an int, so width / 2 truncates, and xLogo comes out at about half the
		// screen width. Example: ancho 1024 and width 512 give pxLogo 2 and xLogo 256 * 2 = 512.
		pxLogo = (ancho / texturaLogo.width);
		xLogo = (((texturaLogo.width / 2)) * pxLogo);
		pyLogo = (alto / texturaLogo.height); 
		yLogo = (((texturaLogo.height / 2)) * pyLogo);
		// Centres the xLogo-wide rect: 1024 / 2 - 512 / 2 = 256, so the logo spans 256–768.
		float antX = ((ancho / 2) - (xLogo / 2));
		Vector3 positionAux = referenciaLogo.transform.position;
		positionAux.x = antX;
		referenciaLogo.transform.position = positionAux;
		// GUI y grows downward, so -yLogo parks the logo just above the top edge until
		// OnTriggerEnter tweens y to 0.
		float antY = -yLogo;
		positionAux = referenciaLogo.transform.position;
		positionAux.y = antY;
		referenciaLogo.transform.position = positionAux;
		Debug.Log((((((((("refLogo (x,y) = (" + referenciaLogo.transform.position.x) + ",") + referenciaLogo.transform.position.y) + ") -- tamX-tamY = ") + xLogo) + "-") + yLogo)));
		pxComenzar = (ancho / texturaBotonComenzar.width);
		xComenzar = (((texturaBotonComenzar.width / 2)) * pxComenzar);
		pyComenzar = (alto / texturaBotonComenzar.height);
		yComenzar = (((texturaBotonComenzar.height / 2)) * pyComenzar);
		// The button starts just past the right edge, halfway down the screen.
		antX = ancho;
		positionAux = referenciaBotonComenzar.transform.position;
		positionAux.x = antX;
		referenciaBotonComenzar.transform.position = positionAux;
		float antY2 = (alto / 2);
		positionAux = referenciaBotonComenzar.transform.position;
		positionAux.y = antY2;
		referenciaBotonComenzar.transform.position = positionAux;
		Debug.Log((((((((("refComenzar (x,y) = (" + referenciaBotonComenzar.transform.position.x) + ",") + referenciaBotonComenzar.transform.position.y) + ") -- tamX-tamY = ") + xComenzar) + "-") + yComenzar)));
		// The transition object is parked two screen widths to the left; the click and Fire2 paths
		// tween its x to 0.
		float antX2 = ((-2 * ancho));
		positionAux = referenciaTransicion.transform.position;
		positionAux.x = antX2;
		referenciaTransicion.transform.position = positionAux;
		int antY3 = 0;
		positionAux = referenciaTransicion.transform.position;
		positionAux.y = antY3;
		referenciaTransicion.transform.position = positionAux;
	}
	
	public virtual void OnTriggerEnter(Collider hit)
	{
		Debug.Log(nivel);
		if ((hit.gameObject.tag == "Player"))
		{
			posicionado = 6;
			// OnGUI reads these transform positions as GUI pixel coordinates, so tweening them
			// moves what is drawn. With ancho 1024 and xComenzar 512, the button's target x is 512
			// + 128 = 640.
			iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]
			{
				"y",
				0,
				"easeType",
				"easeOutBack",
				"delay",
				0.03f,
				"speed",
				1000
			}));
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]
			{
				"x",
				(xComenzar + (ancho / 8)),
				"easeType",
				"easeOutBack",
				"delay",
				0.06f,
				"speed",
				1500
			}));
		}
	}
	
	public virtual void OnTriggerExit(Collider hit)
	{
		if ((hit.gameObject.tag == "Player"))
		{
			posicionado = 0;
			// Sends both elements back offscreen; the logo goes a full screen height up (-alto),
			// further than its start at -yLogo.
			iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]
			{
				"y",
				-alto,
				"easeType",
				"easeInBack",
				"delay",
				0.03f,
				"speed",
				1500
			}));
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]
			{
				"x",
				ancho,
				"easeType",
				"easeInBack",
				"delay",
				0.06f,
				"speed",
				1500
			}));
		}
	}
	
	/// <summary>
	/// The 1.5 s wait gives the tweens started just before it (delays 0.03–0.1 s) time to play
	/// before the scene changes.
	/// </summary>
	public virtual IEnumerator cambiarNivel()
	{
		Debug.Log(nivel);
		yield return new WaitForSeconds(1.5f);
		switch (nivel)
		{
		case 1:
			Application.LoadLevel("A2L1");
			break;
		case 2:
			Application.LoadLevel("A2L2");
			break;
		case 3:
			Application.LoadLevel("A2L3");
			break;
		case 4:
			Application.LoadLevel("A2L4");
			break;
		case 5:
			Application.LoadLevel("A2L5");
			break;
		case 6:
			// With secuencia 17, the current scene stays loaded and its sequence object is
			// switched on.
			if ((PlayerPrefs.GetInt("secuencia") != 17))
			{
				Application.LoadLevel("A2S0");
			}
			else
			{
				secuenciaA2S0.active = true;
			}
			break;
		case 7:
			Application.LoadLevel("A3");
			break;
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = skin;
		GUI.DrawTexture(new Rect(referenciaLogo.transform.position.x, referenciaLogo.transform.position.y, xLogo, yLogo), texturaLogo, ScaleMode.ScaleToFit);
		// GUI.Button returns true only on the click event. Both branches then slide the transition
		// object in and start cambiarNivel.
		if (GUI.Button(new Rect(referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y, xComenzar, yComenzar), texturaBotonComenzar))
		{
			// Any other secuencia raises mostrarTrans, so the full-screen texture is drawn from
			// the next GUI pass onward.
			if ((PlayerPrefs.GetInt("secuencia") != 17))
			{
				Debug.Log("ENTRAMOS EN IF");
				mostrarTrans = true;
			}
			else
			{
				// GameObject.Find returns null when no active object is named Arriba, and this
				// call would then throw.
				GameObject.Find("Arriba").animation.Stop();
				Debug.Log("ENTRAMOS EN ELSE");
				PlayerScript.desactivar();
				decrementarLuz = true;
				Porcentaje.mostrarPor = false;
				iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]
				{
					"y",
					-alto,
					"easeType",
					"easeInBack",
					"delay",
					0.03f,
					"speed",
					1500
				}));
				iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]
				{
					"x",
					ancho,
					"easeType",
					"easeInBack",
					"delay",
					0.06f,
					"speed",
					1500
				}));
			}
			iTween.MoveTo(referenciaTransicion, iTween.Hash(new object[]
			{
				"x",
				0,
				"delay",
				0.1f,
				"speed",
				1000
			}));
			StartCoroutine(cambiarNivel());
		}
		if (mostrarTrans)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texturaTransicion);
		}
	}
	
	public virtual void Update()
	{
		// Lowers the intensity by 0.01 per frame with no bound here. From 1 it takes 100 frames,
		// so the fade speed depends on the frame rate.
		if (decrementarLuz)
		{
			((Light)luzGalrero.GetComponent(typeof(Light))).light.intensity = (((Light)luzGalrero.GetComponent(typeof(Light))).light.intensity - 0.01f);
		}
		// Repeats the button logic for the Fire2 input, but only while the player is inside the
		// trigger.
		if (Input.GetButtonDown("Fire2"))
		{
			
			if ((posicionado == 6))
			{
				if ((PlayerPrefs.GetInt("secuencia") != 17))
				{
					Debug.Log("ENTRAMOS EN IF");
					mostrarTrans = true;
				}
				else
				{
					GameObject.Find("Arriba").animation.Stop();
					Debug.Log("ENTRAMOS EN ELSE");
					PlayerScript.desactivar();
					decrementarLuz = true;
					Porcentaje.mostrarPor = false;
					iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]
					{
						"y",
						-alto,
						"easeType",
						"easeInBack",
						"delay",
						0.03f,
						"speed",
						1500
					}));
					iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]
					{
						"x",
						ancho,
						"easeType",
						"easeInBack",
						"delay",
						0.06f,
						"speed",
						1500
					}));
				}
				iTween.MoveTo(referenciaTransicion, iTween.Hash(new object[]
				{
					"x",
					0,
					"delay",
					0.1f,
					"speed",
					1000
				}));
				StartCoroutine(cambiarNivel2(nivel));
			}
		}
	}
	
	/// <summary>
	/// Picks the same scenes as cambiarNivel from the argument; Update passes nivel, so the result
	/// is the same.
	/// </summary>
	public virtual IEnumerator cambiarNivel2(int cargarNivel)
	{
		Debug.Log(nivel);
		yield return new WaitForSeconds(1.5f);
		switch (cargarNivel)
		{
		case 1:
			Application.LoadLevel("A2L1");
			break;
		case 2:
			Application.LoadLevel("A2L2");
			break;
		case 3:
			Application.LoadLevel("A2L3");
			break;
		case 4:
			Application.LoadLevel("A2L4");
			break;
		case 5:
			Application.LoadLevel("A2L5");
			break;
		case 6:
			if ((PlayerPrefs.GetInt("secuencia") != 17))
			{
				Application.LoadLevel("A2S0");
			}
			else
			{
				secuenciaA2S0.active = true;
			}
			break;
		case 7:
			Application.LoadLevel("A3");
			break;
		}
	}
}
