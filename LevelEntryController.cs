/*
 * Slides a level-entry panel onto the screen while the Player is inside this trigger and hides it
 * again on exit, then loads one of the A2 scenes when the start button is clicked or Fire2 is
 * pressed. Start sizes every element from the screen and texture sizes and parks it off-screen.
 * The trigger handlers move the holder GameObjects with iTween, and OnGUI reads their transform
 * positions each frame as GUI pixel coordinates and draws the textures there. PlayerPrefs flags
 * decide, for each of three slots, whether the earned star or its plain icon rises. A static flag
 * covers the screen with a loading texture once a load starts.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelEntryController : MonoBehaviour
{
	/// <summary>
	/// Selects which PlayerPrefs star keys are read on entry (1 to 5) and which scene cambiarNivel
	/// loads (1 to 6); any other value raises no stars and loads no scene.
	/// </summary>
	public int nivel;
	
	/// <summary>
	/// Starts at x = -2 * ancho and is moved to x = 0 when a level load begins.
	/// </summary>
	public GameObject referenciaTransicion;
	
	public GameObject referenciaEstrellaTiempo;
	
	public GameObject referenciaEstrellaAbanico;
	
	public GameObject referenciaEstrellaCajas;
	
	public GameObject referenciaFondo;
	
	public GameObject referenciaLogo;
	
	public GameObject referenciaBotonComenzar;
	
	public GUISkin skin;
	
	public Texture texturaTransicion;
	
	public Texture texturaEstrellaTiempo;
	
	public Texture texturaEstrellaAbanico;
	
	public Texture texturaEstrellaCajas;
	
	public Texture texturaFondo;
	
	public Texture texturaLogo;
	
	public Texture texturaBotonComenzar;
	
	/// <summary>
	/// Screen width and height in pixels, read only in Start; all sizes and off-screen positions
	/// derive from them, so a resolution change after Start is not picked up.
	/// </summary>
	private float ancho;
	
	private float alto;
	
	/// <summary>
	/// For each element the px/py fields are screen-to-texture scale factors and the x/y fields are
	/// the drawn width and height; e.g. texturaLogo 512 wide on a 1024 screen gives pxLogo 2 and
	/// xLogo 256 * 2 = 512.
	/// </summary>
	private float xLogo;
	
	private float pxLogo;
	
	private float yLogo;
	
	private float pyLogo;
	
	private float xFondo;
	
	private float pxFondo;
	
	private float yFondo;
	
	private float pyFondo;
	
	private float xComenzar;
	
	private float pxComenzar;
	
	private float yComenzar;
	
	private float pyComenzar;
	
	private float xEstrellaTiempo;
	
	private float pxEstrellaTiempo;
	
	private float yEstrellaTiempo;
	
	private float pyEstrellaTiempo;
	
	private float xEstrellaAbanico;
	
	private float pxEstrellaAbanico;
	
	private float yEstrellaAbanico;
	
	private float pyEstrellaAbanico;
	
	private float xEstrellaCajas;
	
	private float pxEstrellaCajas;
	
	private float yEstrellaCajas;
	
	private float pyEstrellaCajas;
	
	public Texture texturaTiempo;
	
	public Texture texturaAbanico;
	
	public Texture texturaCaja;
	
	/// <summary>
	/// Background target y on entry, recomputed in OnTriggerEnter from alto.
	/// </summary>
	private float constFondo;
	
	/// <summary>
	/// Target y for the stars and plain icons on entry.
	/// </summary>
	private float constEstrellas;
	
	/// <summary>
	/// Y the stars and icons return to on exit; set to alto, just below the bottom edge.
	/// </summary>
	private float posEstrellas;
	
	/// <summary>
	/// Empty GameObjects created in Start that only carry the positions of the plain icons
	/// texturaTiempo, texturaAbanico and texturaCaja, shown in a slot whose star was not earned.
	/// </summary>
	private GameObject referenciaTiempo;
	
	private GameObject referenciaAbanico;
	
	private GameObject referenciaCaja;
	
	[NonSerialized]
	public static bool mostrarTrans;
	
	/// <summary>
	/// One of the five A2 loading textures, picked at random in Start.
	/// </summary>
	private Texture texturaCargando;
	
	public Texture texturaCargandoA2L1;
	
	public Texture texturaCargandoA2L2;
	
	public Texture texturaCargandoA2L3;
	
	public Texture texturaCargandoA2L4;
	
	public Texture texturaCargandoA2L5;
	
	private int x;
	
	/// <summary>
	/// Level the Player is currently inside (1 to 5), or 0 after leaving; Update reacts to Fire2
	/// only while this is 1 to 5.
	/// </summary>
	private int posicionado;
	
	static LevelEntryController()
	{
		
	}
	
	public virtual void  Start()
	{
		// Static fields survive scene loads, so without this reset the loading overlay would still
		// cover the newly loaded scene.
		mostrarTrans = false;
		referenciaTiempo = new GameObject();
		referenciaAbanico = new GameObject();
		referenciaCaja = new GameObject();
		ancho = Screen.width;
		alto = Screen.height;
		Debug.Log("Resolucion: " + ancho + "," + alto);
		// Integer division of the texture width by 2, times ancho / width, makes xLogo about half
		// the screen width whatever the texture size; yLogo is likewise about half the height.
		pxLogo = (ancho / ((float) texturaLogo.width));
		xLogo = ((texturaLogo.width / 2) * pxLogo);
		pyLogo = (alto / ((float) texturaLogo.height));
		yLogo = ((texturaLogo.height / 2) * pyLogo);
		// Centres the logo horizontally: with ancho 1024 and xLogo 512, x = 512 - 256 = 256, so it
		// spans 256 to 768.
		float x0 = ((ancho / 2f) - (xLogo / 2f));
		Vector3 newPosition = referenciaLogo.transform.position;
		float y;
		newPosition.x = (y = x0);
		Vector3 newPosition0 = (referenciaLogo.transform.position = newPosition);
		// A negative y puts the logo just above the top edge, because GUI coordinates grow
		// downward; OnTriggerEnter slides it to 0.
		float x1 = (- yLogo);
		Vector3 newPosition1 = referenciaLogo.transform.position;
		float y1;
		newPosition1.y = (y1 = x1);
		Vector3 newPosition2 = (referenciaLogo.transform.position = newPosition1);
		Debug.Log("refLogo (x,y) = (" + referenciaLogo.transform.position.x + "," + referenciaLogo.transform.position.y + ") -- tamX-tamY = " + xLogo + "-" + yLogo);
		// The background is about half the screen wide; its height is scaled by pxFondo as well,
		// so the drawn rectangle keeps the texture's aspect ratio.
		pxFondo = (ancho / ((float) texturaFondo.width));
		xFondo = ((texturaFondo.width / 2) * pxFondo);
		pyFondo = (alto / ((float) texturaFondo.height));
		yFondo = ((texturaFondo.height / 2) * pxFondo);
		float x2 = ((ancho / 2f) - (xFondo / 2f));
		Vector3 newPosition3 = referenciaFondo.transform.position;
		float y2;
		newPosition3.x = (y2 = x2);
		Vector3 newPosition4 = (referenciaFondo.transform.position = newPosition3);
		// y = alto parks the background just below the bottom edge.
		float x3 = alto;
		Vector3 newPosition5 = referenciaFondo.transform.position;
		float y3;
		newPosition5.y = (y3 = x3);
		Vector3 newPosition6 = (referenciaFondo.transform.position = newPosition5);
		Debug.Log("refFondo (x,y) = (" + referenciaFondo.transform.position.x + "," + referenciaFondo.transform.position.y + ") -- tamX-tamY = " + xFondo + "-" + yFondo);
		pxComenzar = (ancho / ((float) texturaBotonComenzar.width));
		xComenzar = ((texturaBotonComenzar.width / 2) * pxComenzar);
		pyComenzar = (alto / ((float) texturaBotonComenzar.height));
		yComenzar = ((texturaBotonComenzar.height / 2) * pyComenzar);
		// The button starts at x = ancho, just past the right edge, at mid-screen height.
		float x4 = ancho;
		Vector3 newPosition7 = referenciaBotonComenzar.transform.position;
		float y4;
		newPosition7.x = (y4 = x4);
		Vector3 newPosition8 = (referenciaBotonComenzar.transform.position = newPosition7);
		float x5 = (alto / 2f);
		Vector3 newPosition9 = referenciaBotonComenzar.transform.position;
		float y5;
		newPosition9.y = (y5 = x5);
		Vector3 newPosition10 = (referenciaBotonComenzar.transform.position = newPosition9);
		Debug.Log("refComenzar (x,y) = (" + referenciaBotonComenzar.transform.position.x + "," + referenciaBotonComenzar.transform.position.y + ") -- tamX-tamY = " + xComenzar + "-" + yComenzar);
		// Star rectangles are an eighth of the texture scaled to the screen, so about ancho / 8 by
		// alto / 8.
		pxEstrellaTiempo = (ancho / ((float) texturaEstrellaTiempo.width));
		xEstrellaTiempo = ((texturaEstrellaTiempo.width / 8) * pxEstrellaTiempo);
		pyEstrellaTiempo = (alto / ((float) texturaEstrellaTiempo.height));
		yEstrellaTiempo = ((texturaEstrellaTiempo.height / 8) * pyEstrellaTiempo);
		// Places three star columns around the centre: with ancho 1024 and xEstrellaTiempo 128,
		// tiempo x = 512 - 149.3 = 362.7, abanico 448 and cajas 533.3.
		float x6 = (((ancho / 2f) - ((xEstrellaTiempo * 7f) / 6f)));
		Vector3 newPosition11 = referenciaEstrellaTiempo.transform.position;
		float y6;
		newPosition11.x = (y6 = x6);
		Vector3 newPosition12 = (referenciaEstrellaTiempo.transform.position = newPosition11);
		float x7 = alto;
		Vector3 newPosition13 = referenciaEstrellaTiempo.transform.position;
		float y7;
		newPosition13.y = (y7 = x7);
		Vector3 newPosition14 = (referenciaEstrellaTiempo.transform.position = newPosition13);
		Debug.Log("refEstrellaTiempo (x,y) = (" + referenciaEstrellaTiempo.transform.position.x + "," + referenciaEstrellaTiempo.transform.position.y + ") -- tamX-tamY = " + xEstrellaTiempo + "-" + yEstrellaTiempo);
		pxEstrellaAbanico = (ancho / ((float) texturaEstrellaAbanico.width));
		xEstrellaAbanico = ((texturaEstrellaAbanico.width / 8) * pxEstrellaAbanico);
		pyEstrellaAbanico = (alto / ((float) texturaEstrellaAbanico.height));
		yEstrellaAbanico = ((texturaEstrellaAbanico.height / 8) * pyEstrellaAbanico);
		float x8 = ((ancho / 2f) - (xEstrellaAbanico / 2f));
		Vector3 newPosition15 = referenciaEstrellaAbanico.transform.position;
		float y8;
		newPosition15.x = (y8 = x8);
		Vector3 newPosition16 = (referenciaEstrellaAbanico.transform.position = newPosition15);
		float x9 = alto;
		Vector3 newPosition17 = referenciaEstrellaAbanico.transform.position;
		float y9;
		newPosition17.y = (y9 = x9);
		Vector3 newPosition18 = (referenciaEstrellaAbanico.transform.position = newPosition17);
		Debug.Log("refEstrellaAbanico (x,y) = (" + referenciaEstrellaAbanico.transform.position.x + "," + referenciaEstrellaAbanico.transform.position.y + ") -- tamX-tamY = " + xEstrellaAbanico + "-" + yEstrellaAbanico);
		pxEstrellaCajas = (ancho / ((float) texturaEstrellaCajas.width));
		xEstrellaCajas = ((texturaEstrellaCajas.width / 8) * pxEstrellaCajas);
		pyEstrellaCajas = (alto / ((float) texturaEstrellaCajas.height));
		yEstrellaCajas = ((texturaEstrellaCajas.height / 8) * pyEstrellaCajas);
		float x10 = (((ancho / 2f) + ((xEstrellaCajas * 1f) / 6f)));
		Vector3 newPosition19 = referenciaEstrellaCajas.transform.position;
		float y10;
		newPosition19.x = (y10 = x10);
		Vector3 newPosition20 = (referenciaEstrellaCajas.transform.position = newPosition19);
		float x11 = alto;
		Vector3 newPosition21 = referenciaEstrellaCajas.transform.position;
		float y11;
		newPosition21.y = (y11 = x11);
		Vector3 newPosition22 = (referenciaEstrellaCajas.transform.position = newPosition21);
		// The transition object starts two screen widths to the left of the screen.
		float x12 = (- (2f * ancho));
		Vector3 newPosition23 = referenciaTransicion.transform.position;
		float y12;
		newPosition23.x = (y12 = x12);
		Vector3 newPosition24 = (referenciaTransicion.transform.position = newPosition23);
		int x13 = 0;
		Vector3 newPosition25 = referenciaTransicion.transform.position;
		float y13;
		newPosition25.y = (y13 = x13);
		Vector3 newPosition26 = (referenciaTransicion.transform.position = newPosition25);
		// Each plain icon takes the x of its star and is drawn at the star's size, so whichever
		// one rises fills the same slot.
		float x14 = ((ancho / 2f) - ((xEstrellaTiempo * 7f) / 6f));
		Vector3 newPosition27 = referenciaTiempo.transform.position;
		float y14;
		newPosition27.x = (y14 = x14);
		Vector3 newPosition28 = (referenciaTiempo.transform.position = newPosition27);
		float x15 = (((ancho / 2f) - (xEstrellaAbanico / 2f)));
		Vector3 newPosition29 = referenciaAbanico.transform.position;
		float y15;
		newPosition29.x = (y15 = x15);
		Vector3 newPosition30 = (referenciaAbanico.transform.position = newPosition29);
		float x16 = ((ancho / 2f) + ((xEstrellaCajas * 1f) / 6f));
		Vector3 newPosition31 = referenciaCaja.transform.position;
		float y16;
		newPosition31.x = (y16 = x16);
		Vector3 newPosition32 = (referenciaCaja.transform.position = newPosition31);
		float x17 = alto;
		Vector3 newPosition33 = referenciaTiempo.transform.position;
		float y17;
		newPosition33.y = (y17 = x17);
		Vector3 newPosition34 = (referenciaTiempo.transform.position = newPosition33);
		float x18 = alto;
		Vector3 newPosition35 = referenciaAbanico.transform.position;
		float y18;
		newPosition35.y = (y18 = x18);
		Vector3 newPosition36 = (referenciaAbanico.transform.position = newPosition35);
		float x19 = alto;
		Vector3 newPosition37 = referenciaCaja.transform.position;
		float y19;
		newPosition37.y = (y19 = x19);
		Vector3 newPosition38 = (referenciaCaja.transform.position = newPosition37);
		// Exit target shared by all six star and icon objects.
		posEstrellas = alto;
		// Random.Range with int arguments excludes the maximum, so x is 1 to 5 and exactly one of
		// the branches below assigns texturaCargando.
		x = UnityEngine.Random.Range(1, 6);
		if (x == 1) texturaCargando = texturaCargandoA2L1;
		if (x == 2) texturaCargando = texturaCargandoA2L2;
		if (x == 3) texturaCargando = texturaCargandoA2L3;
		if (x == 4) texturaCargando = texturaCargandoA2L4;
		if (x == 5) texturaCargando = texturaCargandoA2L5;
	}
	
	public virtual void  OnTriggerEnter(Collider hit)
	{
		Debug.Log(nivel);
		// Only a collider tagged Player starts the entry animation.
		if (hit.gameObject.tag == "Player")
		{
			// The default background target is three quarters down the screen, and constEstrellas
			// is taken from it before the resolution adjustments below; e.g. alto 640 gives
			// constEstrellas = 480 + yEstrellaTiempo.
			constFondo = ((alto * 6f) / 8f);
			constEstrellas = (constFondo + yEstrellaTiempo);
			Debug.Log("ANTES ancho = " + ancho + ", alto = " + alto + ", consFondo = " + constFondo);
			// Near 960x640 and near 1024x768 the background target is replaced: 640 * 500 / 640 =
			// 500 instead of 480, and 768 * 620 / 768 = 620 instead of 576.
			if ((alto > 620f && alto < 660f) && (ancho > 950f && ancho < 970f))
			{
				constFondo = ((alto * 500f) / 640f);
				Debug.Log("DESPUES ancho = " + ancho + ", alto = " + alto + ", consFondo = " + constFondo);
			}
			if ((alto > 758f && alto < 778f) && (ancho > 1014f && ancho < 1034f))
			{
				constFondo = ((alto * 620f) / 768f);
				Debug.Log("DESPUES ancho = " + ancho + ", alto = " + alto + ", consFondo = " + constFondo);
			}
			iTween.MoveTo(referenciaLogo, iTween.Hash("y", 0, "easeType", "easeOutBack", "delay", 0.03f, "speed", 1000));
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", constFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
			// nivel picks the PlayerPrefs keys for the three slots and is copied into posicionado
			// so Fire2 can load it; a value outside 1 to 5 raises no stars and leaves posicionado
			// unchanged.
			int switchVariable = nivel;
			if (switchVariable == 1)
			{
				EfectoEnter("a2l1t", "a2l1a", "a2l1c");
				posicionado = 1;
			}
			else
			{
				if (switchVariable == 2)
				{
					EfectoEnter("a2l2t", "a2l2a", "a2l2c");
					posicionado = 2;
				}
				else
				{
					if (switchVariable == 3)
					{
						EfectoEnter("a2l3t", "a2l3a", "a2l3c");
						posicionado = 3;
					}
					else
					{
						if (switchVariable == 4)
						{
							EfectoEnter("a2l4t", "a2l4a", "a2l4c");
							posicionado = 4;
						}
						else
						{
							if (switchVariable == 5)
							{
								EfectoEnter("a2l5t", "a2l5a", "a2l5c");
								posicionado = 5;
							}
						}
					}
				}
			}
			// The button slides to xComenzar + ancho / 8, e.g. 512 + 128 = 640 on a 1024-wide
			// screen.
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", (xComenzar + (ancho / 8f)), "easeType", "easeOutBack", "delay", 0.06f, "speed", 1500));
		}
	}
	
	public virtual void  OnTriggerExit(Collider hit)
	{
		// Sends every element back to its off-screen Start position and clears posicionado; the
		// logo goes to -alto rather than its starting -yLogo.
		if (hit.gameObject.tag == "Player")
		{
			posicionado = 0;
			iTween.MoveTo(referenciaLogo, iTween.Hash("y", - alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 1500));
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", alto, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
			iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", 0.06f, "speed", 2000));
			iTween.MoveTo(referenciaTiempo, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", 0.06f, "speed", 2000));
			iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000));
			iTween.MoveTo(referenciaAbanico, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000));
			iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", 0f, "speed", 2000));
			iTween.MoveTo(referenciaCaja, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", 0f, "speed", 2000));
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500));
		}
	}
	
	/// <summary>
	/// Waits 1.5 seconds while the transition and loading overlay show, then loads the scene for
	/// nivel; 6 maps to A2F0, and a value outside 1 to 6 loads nothing while the overlay stays up.
	/// </summary>
	public virtual System.Collections.IEnumerator cambiarNivel()
	{
		Debug.Log(nivel);
		yield return new WaitForSeconds(1.5f);
		int switchVariable = nivel;
		if (switchVariable == 1) Application.LoadLevel("A2L1");
		else if (switchVariable == 2) Application.LoadLevel("A2L2");
		else if (switchVariable == 3) Application.LoadLevel("A2L3");
		else if (switchVariable == 4) Application.LoadLevel("A2L4");
		else if (switchVariable == 5) Application.LoadLevel("A2L5");
		else if (switchVariable == 6) Application.LoadLevel("A2F0");
	}
	
	/// <summary>
	/// Each texture is drawn at its GameObject's transform x and y, read as GUI pixels from the
	/// top-left, with the sizes computed in Start. Star and plain icon are both drawn on every
	/// pass; whichever was not raised stays off-screen.
	/// </summary>
	public virtual void  OnGUI()
	{
		GUI.skin = skin;
		GUI.DrawTexture(new Rect(referenciaLogo.transform.position.x, referenciaLogo.transform.position.y, xLogo, yLogo), texturaLogo, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, xFondo, yFondo), texturaFondo, ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y, xEstrellaTiempo, yEstrellaTiempo), texturaEstrellaTiempo, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaTiempo.transform.position.x, referenciaTiempo.transform.position.y, xEstrellaTiempo, yEstrellaTiempo), texturaTiempo, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, xEstrellaAbanico, yEstrellaAbanico), texturaEstrellaAbanico, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaAbanico.transform.position.x, referenciaAbanico.transform.position.y, xEstrellaAbanico, yEstrellaAbanico), texturaAbanico, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, xEstrellaCajas, yEstrellaCajas), texturaEstrellaCajas, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaCaja.transform.position.x, referenciaCaja.transform.position.y, xEstrellaCajas, yEstrellaCajas), texturaCaja, ScaleMode.ScaleToFit);
		// A click starts the transition slide and the delayed load for nivel.
		if (GUI.Button(new Rect(referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y, xComenzar, yComenzar), texturaBotonComenzar))
		{
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel());
		}
		// Drawn last in this call so the loading texture covers everything drawn before it.
		if (mostrarTrans) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texturaCargando);
	}
	
	/// <summary>
	/// t, a and c are PlayerPrefs keys for the time, fan and box slots. A stored 1 raises the star;
	/// any other value, including a missing key that reads as 0, raises the plain icon. Delays of
	/// 0.03, 0.06 and 0.09 stagger the three columns.
	/// </summary>
	public virtual void  EfectoEnter(System.String t, System.String a, System.String c)
	{
		if (PlayerPrefs.GetInt(t) == 1)
			iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", 0.03f, "speed", 1500));
		else
			iTween.MoveTo(referenciaTiempo, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", 0.03f, "speed", 1500));
		if (PlayerPrefs.GetInt(a) == 1)
			iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", 0.06f, "speed", 1500));
		else
			iTween.MoveTo(referenciaAbanico, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", 0.06f, "speed", 1500));
		if (PlayerPrefs.GetInt(c) == 1)
			iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", 0.09f, "speed", 1500));
		else
			iTween.MoveTo(referenciaCaja, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", 0.09f, "speed", 1500));
	}
	
	/// <summary>
	/// Works like cambiarNivel but loads the level passed in, which Update takes from posicionado.
	/// </summary>
	public virtual System.Collections.IEnumerator cambiarNivel2(int cargarNivel)
	{
		yield return new WaitForSeconds(1.5f);
		int switchVariable = cargarNivel;
		if (switchVariable == 1) Application.LoadLevel("A2L1");
		else if (switchVariable == 2) Application.LoadLevel("A2L2");
		else if (switchVariable == 3) Application.LoadLevel("A2L3");
		else if (switchVariable == 4) Application.LoadLevel("A2L4");
		else if (switchVariable == 5) Application.LoadLevel("A2L5");
		else if (switchVariable == 6) Application.LoadLevel("A2F0");
	}
	
	/// <summary>
	/// The five blocks below are identical except for the posicionado value they test, so at most
	/// one matches per frame and Fire2 does nothing once the Player has left the trigger.
	/// </summary>
	public virtual void  Update()
	{
		if (Input.GetButtonDown("Fire2") && posicionado == 1)
		{
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if (Input.GetButtonDown("Fire2") && posicionado == 2)
		{
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if (Input.GetButtonDown("Fire2") && posicionado == 3)
		{
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if (Input.GetButtonDown("Fire2") && posicionado == 4)
		{
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if (Input.GetButtonDown("Fire2") && posicionado == 5)
		{
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", 0.1f, "speed", 1000));
			StartCoroutine(cambiarNivel2(posicionado));
		}
	}
	
	public virtual void  Main()
	{
	}
	
}
