/*
 * Runs a level entrance on a world map. Start sizes each panel from the screen and texture sizes
 * and parks every holder object off screen. OnTriggerEnter and OnTriggerExit tween those holders
 * in and out as the Player enters or leaves, and OnGUI draws each texture at its holder's
 * position. The holders' transform x and y are read as GUI pixel coordinates, with x growing
 * rightward and y growing downward from the top left. The start button, or Fire2 while the trigger
 * is occupied, sets the shared overlay flag, slides the transition holder in and loads a scene
 * after a 1.5 second wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Acceso : MonoBehaviour
{
	
	/// <summary>
	/// Picks the PlayerPrefs star keys on enter and the scene to load. Only values 1 to 9 get stars
	/// and Fire2 handling; 0, 10 and 11 are mapped only to a scene by the loading coroutines.
	/// </summary>
	public int nivel;

	/// <summary>
	/// Holder objects whose transform x and y serve as the top-left corners used by OnGUI; this
	/// script only moves them and reads their positions.
	/// </summary>
	public GameObject referenciaTransicion;
	public GameObject referenciaEstrellaTiempo;
	public GameObject referenciaEstrellaAbanico;
	public GameObject referenciaEstrellaCajas;
	public GameObject referenciaFondo;
	public GameObject referenciaLogo;
	public GameObject referenciaBotonComenzar;

	
	public GUISkin skin;
	/// <summary>
	/// Filled in Start with one of the nine texturaCargandoA1L textures, and drawn over the whole
	/// screen while mostrarTrans is true.
	/// </summary>
	private Texture texturaCargando; //texturas
	public Texture texturaEstrellaTiempo; //texturas
	public Texture texturaEstrellaAbanico; //texturas
	public Texture texturaEstrellaCajas; //texturas
	public Texture texturaFondo; //texturas
	public Texture texturaLogo; //texturas
	public Texture texturaBotonComenzar; //texturas

	//VARIABLES PARA EL ESCALADO DINÁMICO
	private float ancho;
	private float alto;
	/// <summary>
	/// Each px/py pair is the screen size divided by the texture size, and each x/y pair is a drawn
	/// width or height. Because the texture size cancels, the logo, background and button come out
	/// near half the screen and the stars near an eighth. For example, a 512 wide logo on a 1024
	/// screen gives px 2 and a width of (512/2)*2 = 512.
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
	/// <summary>
	/// EfectoEnter raises the holder for one of these whenever the matching star's PlayerPrefs key
	/// is not 1.
	/// </summary>
	public Texture texturaTiempo; //texturas para sustituir las estrellas
	public Texture texturaAbanico; //texturas para sustituir las estrellas
	public Texture texturaCaja; //texturas para sustituir las estrellas

	/// <summary>
	/// Target y values set in OnTriggerEnter: constFondo for the background and constEstrellas for
	/// whichever texture rises in each star slot.
	/// </summary>
	private float constFondo;
	private float constEstrellas;
	/// <summary>
	/// Off-screen y (the screen height) that OnTriggerExit sends all six star holders back to.
	/// </summary>
	private float posEstrellas;

	/// <summary>
	/// Empty holders created in Start for the placeholder textures. Each shares the x of its star
	/// holder, so a placeholder fills the star's slot.
	/// </summary>
	private GameObject referenciaTiempo;
	private GameObject referenciaAbanico;
	private GameObject referenciaCaja;

	/// <summary>
	/// Static, so it is shared by every Acceso in the scene: once any instance sets it, each
	/// instance draws its own loading texture over the whole screen.
	/// </summary>
	static public bool mostrarTrans;

	/// <summary>
	/// Random pick from 1 to 9 for the loading texture; Random.Range with int arguments excludes
	/// the upper bound, so 10 never comes up.
	/// </summary>
	private int x;

	/// <summary>
	/// Start copies exactly one of these nine into texturaCargando.
	/// </summary>
	public Texture texturaCargandoA1L1;
	public Texture texturaCargandoA1L2;
	public Texture texturaCargandoA1L3;
	public Texture texturaCargandoA1L4;
	public Texture texturaCargandoA1L5;
	public Texture texturaCargandoA1L6;
	public Texture texturaCargandoA1L7;
	public Texture texturaCargandoA1L8;
	public Texture texturaCargandoA1L9;

	/// <summary>
	/// Equals nivel only while the Player is inside the trigger of a level from 1 to 9, and Update
	/// reads it to allow Fire2. OnTriggerExit puts it back to 0.
	/// </summary>
	private int posicionado;

	// Use this for initialization
	public void  Start ()
	{
		// Static fields outlive a scene load, so clearing the flag here keeps a true left from the
		// previous scene from showing the overlay at once.
		mostrarTrans = false;
		// New empty objects start at the origin; their x and y are set further down.
		referenciaTiempo = new GameObject();
		referenciaAbanico = new GameObject();
		referenciaCaja = new GameObject();


		//ESCALADO DINÁMICO

		ancho = Screen.width;
		alto = Screen.height;

		Debug.Log ("Resolucion: " + ancho + "," + alto);

		//LOGO
		pxLogo = ancho/texturaLogo.width;
		xLogo = (texturaLogo.width/2) * pxLogo;
		pyLogo = alto/texturaLogo.height;
		yLogo = (texturaLogo.height/2) * pyLogo;

		//pos left
		float posX = ancho/2 - xLogo/2;
		// Centres the half-width logo: with ancho 1024 and xLogo 512, the left edge is 512 - 256 =
		// 256.
		referenciaLogo.transform.position = new Vector3(posX, referenciaLogo.transform.position.y, referenciaLogo.transform.position.z);

		//pos top
		float posY = -yLogo;
		// Puts the logo's bottom edge at the top of the screen, so it starts hidden;
		// OnTriggerEnter tweens its y to 0.
		referenciaLogo.transform.position = new Vector3(referenciaLogo.transform.position.x, posY, referenciaLogo.transform.position.z);


		//FONDO
		pxFondo = ancho/texturaFondo.width;
		xFondo = (texturaFondo.width/2) * pxFondo;
		pyFondo = alto/texturaFondo.height;
		yFondo = (texturaFondo.height/2) * pxFondo;


		//pos left
		posX = ancho/2 - xFondo/2;
		// Same centring as the logo, using the background's drawn width.
		referenciaFondo.transform.position = new Vector3(posX, referenciaFondo.transform.position.y, referenciaFondo.transform.position.z);

		//pos top
		posY = alto;
		// The background waits just below the bottom edge until OnTriggerEnter raises it to
		// constFondo.
		referenciaFondo.transform.position = new Vector3(referenciaFondo.transform.position.x, posY, referenciaFondo.transform.position.z);


		//BOTÓN COMENZAR
		pxComenzar = ancho/texturaBotonComenzar.width;
		xComenzar = (texturaBotonComenzar.width/2) * pxComenzar;
		pyComenzar = alto/texturaBotonComenzar.height;
		yComenzar = (texturaBotonComenzar.height/2) * pyComenzar;
		// The button starts just past the right edge; OnTriggerEnter slides its x to xComenzar +
		// ancho/8.
		posX = ancho;
		referenciaBotonComenzar.transform.position = new Vector3(posX, referenciaBotonComenzar.transform.position.y, referenciaBotonComenzar.transform.position.z);

		//pos top
		posY = alto/2;
		// The button's top stays at mid-screen, because the tweens change only its x.
		referenciaBotonComenzar.transform.position = new Vector3(referenciaBotonComenzar.transform.position.x, posY, referenciaBotonComenzar.transform.position.z);


		//ESTRELLA TIEMPO
		pxEstrellaTiempo = ancho/texturaEstrellaTiempo.width;
		// Each star is about an eighth of the screen in each direction, roughly 128 by 96 on a
		// 1024 by 768 screen.
		xEstrellaTiempo = (texturaEstrellaTiempo.width/8) * pxEstrellaTiempo;
		pyEstrellaTiempo = alto/texturaEstrellaTiempo.height;
		yEstrellaTiempo = (texturaEstrellaTiempo.height/8) * pyEstrellaTiempo;


		//pos left
		posX = ancho/2 - xEstrellaTiempo*7/6;
		// Left slot: 512 - 128*7/6 ≈ 362.7 on a 1024 wide screen.
		referenciaEstrellaTiempo.transform.position = new Vector3(posX, referenciaEstrellaTiempo.transform.position.y, referenciaEstrellaTiempo.transform.position.z);

		//pos top
		posY = alto;
		// All star holders start at y = alto, below the visible area.
		referenciaEstrellaTiempo.transform.position = new Vector3(referenciaEstrellaTiempo.transform.position.x, posY, referenciaEstrellaTiempo.transform.position.z);

		
		//ESTRELLA ABANICO
		pxEstrellaAbanico = ancho/texturaEstrellaAbanico.width;
		xEstrellaAbanico = (texturaEstrellaAbanico.width/8) * pxEstrellaAbanico;
		pyEstrellaAbanico = alto/texturaEstrellaAbanico.height;
		yEstrellaAbanico = (texturaEstrellaAbanico.height/8) * pyEstrellaAbanico;


		//pos left
		posX = ancho/2 - xEstrellaAbanico/2;
		// Middle slot: 512 - 128/2 = 448 on a 1024 wide screen.
		referenciaEstrellaAbanico.transform.position = new Vector3(posX, referenciaEstrellaAbanico.transform.position.y, referenciaEstrellaAbanico.transform.position.z);

		//pos top
		posY = alto;
		referenciaEstrellaAbanico.transform.position = new Vector3(referenciaEstrellaAbanico.transform.position.x, posY, referenciaEstrellaAbanico.transform.position.z);
		
		
		//ESTRELLA CAJAS
		pxEstrellaCajas = ancho/texturaEstrellaCajas.width;
		xEstrellaCajas = (texturaEstrellaCajas.width/8) * pxEstrellaCajas;
		pyEstrellaCajas = alto/texturaEstrellaCajas.height;
		yEstrellaCajas = (texturaEstrellaCajas.height/8) * pyEstrellaCajas;


		//pos left
		posX = ancho/2 + xEstrellaCajas*1/6;
		// Right slot: 512 + 128/6 ≈ 533.3 on a 1024 wide screen.
		referenciaEstrellaCajas.transform.position = new Vector3(posX, referenciaEstrellaCajas.transform.position.y, referenciaEstrellaCajas.transform.position.z);

		//pos top
		posY = alto;
		referenciaEstrellaCajas.transform.position = new Vector3(referenciaEstrellaCajas.transform.position.x, posY, referenciaEstrellaCajas.transform.position.z);

		
		//TRANSICON
		posX = -2*ancho;
		// The transition holder waits two screen widths to the left; both start paths tween its x
		// to 0.
		referenciaTransicion.transform.position = new Vector3(posX, referenciaTransicion.transform.position.y, referenciaTransicion.transform.position.z);
		
		//pos top
		posY = 0;
		referenciaTransicion.transform.position = new Vector3(referenciaTransicion.transform.position.x, posY, referenciaTransicion.transform.position.z);
		
		
		
		//ESTRELLA TIEMPO
		posX = ancho/2 - xEstrellaTiempo*7/6;
		// The placeholder holders reuse the star x values, so either texture appears in the same
		// slot.
		referenciaTiempo.transform.position = new Vector3(posX, referenciaTiempo.transform.position.y, referenciaTiempo.transform.position.z);

		posX = ancho/2 - xEstrellaAbanico/2;
		referenciaAbanico.transform.position = new Vector3(posX, referenciaAbanico.transform.position.y, referenciaAbanico.transform.position.z);
		

		//ESTRELLA CAJAS
		posX = ancho/2 + xEstrellaCajas*1/6;
		referenciaCaja.transform.position = new Vector3(posX, referenciaCaja.transform.position.y, referenciaCaja.transform.position.z);
		
		//pos top
		posY = alto;
		referenciaTiempo.transform.position = new Vector3(referenciaTiempo.transform.position.x, posY, referenciaTiempo.transform.position.z);
		
		//ESTRELLA ABANICO
		posY = alto;
		referenciaAbanico.transform.position = new Vector3(referenciaAbanico.transform.position.x, posY, referenciaAbanico.transform.position.z);
		
		//ESTRELLA CAJAS
		posY = alto;
		referenciaCaja.transform.position = new Vector3(referenciaCaja.transform.position.x, posY, referenciaCaja.transform.position.z);

		// Kept so that OnTriggerExit returns the stars to the same off-screen y they started at.
		posEstrellas = alto;

		x = Random.Range(1, 10);
		// x is always 1 to 9, so exactly one of these assignments runs.
		if (x == 1) texturaCargando = texturaCargandoA1L1;
		if (x == 2) texturaCargando = texturaCargandoA1L2;
		if (x == 3) texturaCargando = texturaCargandoA1L3;
		if (x == 4) texturaCargando = texturaCargandoA1L4;
		if (x == 5) texturaCargando = texturaCargandoA1L5;
		if (x == 6) texturaCargando = texturaCargandoA1L6;
		if (x == 7) texturaCargando = texturaCargandoA1L7;
		if (x == 8) texturaCargando = texturaCargandoA1L8;
		if (x == 9) texturaCargando = texturaCargandoA1L9;
	}

	/// <summary>
	/// Reacts only to colliders tagged Player. It brings the logo, background, this level's stars
	/// and the start button into view, and records the level in posicionado for Update.
	/// </summary>
	public void OnTriggerEnter (Collider hit)
	{
		if (hit.gameObject.tag == "Player") 
		{
			// The background's top goes to three quarters of the screen height, which is 576 when
			// alto is 768.
			constFondo = alto*6/8;

			// Computed before the resolution cases below, so those cases move only the background
			// and not the stars: 576 + 96 = 672 on a 1024 by 768 screen.
			constEstrellas = constFondo + yEstrellaTiempo;

			Debug.Log ("ANTES ancho = " + ancho + ", alto = " + alto + ", consFondo = " + constFondo);

			// Screens near 960 by 640 put the background at 500/640 of the height, which is 500 at
			// exactly 640.
			if(alto>620 && alto<660 && ancho>950 && ancho<970)
			{
				constFondo = alto*500/640;
				Debug.Log ("DESPUES ancho = " + ancho + ", alto = " + alto + ", consFondo = " + constFondo);
			}

			// Screens near 1024 by 768 use 620/768 instead, which gives 620 rather than the 576
			// above.
			if(alto>758 && alto<778 && ancho>1014 && ancho<1034)
			{
				constFondo = alto*620/768;
				Debug.Log ("DESPUES ancho = " + ancho + ", alto = " + alto + ", consFondo = " + constFondo);
			}


			// Only y is passed, so the logo keeps its centred x while dropping to the top edge.
			iTween.MoveTo (referenciaLogo, iTween.Hash ("y", (0), "easeType", "easeOutBack", "delay", 0.03f, "speed", 1000));

			iTween.MoveTo (referenciaFondo, iTween.Hash ("y", (constFondo), "easeType", "easeOutBack", "delay", 0F, "speed", 1500));

			// Mover estrellas según progresión

			switch (nivel) 
			{
			// Each level passes its own three PlayerPrefs keys. A nivel outside 1 to 9 matches no
			// case, so no star rises and posicionado keeps its previous value.
			case 1:
				EfectoEnter("a1l1t","a1l1a","a1l1c");
				posicionado = 1;
				break;
				
			case 2:
				EfectoEnter("a1l2t","a1l2a","a1l2c");
				posicionado = 2;
				break;
				
			case 3:
				EfectoEnter("a1l3t","a1l3a","a1l3c");
				posicionado = 3;
				break;
				
			case 4:
				EfectoEnter("a1l4t","a1l4a","a1l4c");
				posicionado = 4;
				break;

			case 5:
				EfectoEnter("a1l5t","a1l5a","a1l5c");
				posicionado = 5;
				break;
				
			case 6:
				EfectoEnter("a1l6t","a1l6a","a1l6c");
				posicionado = 6;
				break;
				
			case 7:
				EfectoEnter("a1l7t","a1l7a","a1l7c");
				posicionado = 7;
				break;
				
			case 8:
				EfectoEnter("a1l8t","a1l8a","a1l8c");
				posicionado = 8;
				break;
				
			case 9:
				EfectoEnter("a1l9t","a1l9a","a1l9c");
				posicionado = 9;
				break;
			
			}

			// The button slides to xComenzar + ancho/8, about 512 + 128 = 640 on a 1024 wide
			// screen.
			iTween.MoveTo (referenciaBotonComenzar, iTween.Hash ("x", (xComenzar + ancho/8), "easeType", "easeOutBack", "delay", 0.06f, "speed", 1500));
		}
	}
	
	/// <summary>
	/// Mirrors OnTriggerEnter for the Player tag: it clears posicionado so Fire2 stops working, and
	/// tweens every panel back off screen with easeInBack.
	/// </summary>
	public void OnTriggerExit (Collider hit)
	{
		if (hit.gameObject.tag == "Player") 
		{
			posicionado = 0;

			// The logo goes to -alto, which is farther above the screen than its starting y of
			// -yLogo.
			iTween.MoveTo(referenciaLogo, iTween.Hash ("y", -alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 1500));
			iTween.MoveTo(referenciaFondo, iTween.Hash ("y", (alto), "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));

			// Both the earned-star and placeholder holders go down, because this method does not
			// track which one EfectoEnter raised; a holder already at posEstrellas stays where it
			// is.
			iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash ("y", posEstrellas, "easeType", "easeInBack", "delay", 0.06f, "speed", 2000));
			iTween.MoveTo(referenciaTiempo, iTween.Hash ("y", posEstrellas, "easeType", "easeInBack", "delay", 0.06f, "speed", 2000));
			iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash ("y", posEstrellas, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000));
			iTween.MoveTo(referenciaAbanico, iTween.Hash ("y", posEstrellas, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000));
			iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash ("y", posEstrellas, "easeType", "easeInBack", "delay", 0F, "speed", 2000));
			iTween.MoveTo(referenciaCaja, iTween.Hash ("y", posEstrellas, "easeType", "easeInBack", "delay", 0F, "speed", 2000));

			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash ("x", (ancho), "easeType", "easeInBack", "delay", 0.06f, "speed", 1500));
		}
	}
	
	/// <summary>
	/// Started by the start button. The 1.5 second wait lets the transition tween, which has a 0.1
	/// second delay, run before Application.LoadLevel replaces the scene. nivel 0 loads A1S0, 1 to
	/// 9 load A1L1 to A1L9, and 10 and 11 load A1S1 and A1S2; any other value loads nothing.
	/// </summary>
	public IEnumerator cambiarNivel ()
	{ 
		Debug.Log(nivel);

		yield return new WaitForSeconds (1.5f);		
		
		switch (nivel) 
		{
			case 0: Application.LoadLevel("A1S0"); break; 
			case 1: Application.LoadLevel("A1L1"); break; 
			case 2: Application.LoadLevel("A1L2"); break; 
			case 3: Application.LoadLevel("A1L3"); break; 
			case 4: Application.LoadLevel("A1L4"); break; 
			case 5: Application.LoadLevel("A1L5"); break; 
			case 6: Application.LoadLevel("A1L6"); break; 
			case 7: Application.LoadLevel("A1L7"); break; 
			case 8: Application.LoadLevel("A1L8"); break; 
			case 9: Application.LoadLevel("A1L9"); break; 
			case 10: Application.LoadLevel("A1S1"); break; 
			case 11: Application.LoadLevel("A1S2"); break; 
		}
	}
	
	
	/// <summary>
	/// Unity may call this several times a frame. Each draw reads the current holder positions, so
	/// the tweens started elsewhere appear here with no extra code.
	/// </summary>
	public void OnGUI ()
	{
		GUI.skin = skin; //añadimos el GUI Skin con el estilo correspondiente

		//LOGO
		GUI.DrawTexture(new Rect(referenciaLogo.transform.position.x, referenciaLogo.transform.position.y, xLogo, yLogo), texturaLogo, ScaleMode.ScaleToFit);


		//FONDO
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, xFondo, yFondo), texturaFondo, ScaleMode.StretchToFill);


		// Both the earned star and its placeholder are drawn every time; the one left at y = alto
		// lies below the screen, so only the raised one is seen.
		GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y, xEstrellaTiempo, yEstrellaTiempo), texturaEstrellaTiempo, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaTiempo.transform.position.x, referenciaTiempo.transform.position.y, xEstrellaTiempo, yEstrellaTiempo), texturaTiempo, ScaleMode.ScaleToFit);
		
		GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, xEstrellaAbanico, yEstrellaAbanico), texturaEstrellaAbanico, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaAbanico.transform.position.x, referenciaAbanico.transform.position.y, xEstrellaAbanico, yEstrellaAbanico), texturaAbanico, ScaleMode.ScaleToFit);
		
		GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, xEstrellaCajas, yEstrellaCajas), texturaEstrellaCajas, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaCaja.transform.position.x, referenciaCaja.transform.position.y, xEstrellaCajas, yEstrellaCajas), texturaCaja, ScaleMode.ScaleToFit);
		
		//Boton comenzar
		if (GUI.Button (new Rect(referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y, xComenzar, yComenzar), texturaBotonComenzar)) //entrar al juego		

		{
			// GUI.Button returns true on the click event. While the button is parked at x = ancho,
			// its rectangle lies outside the screen.
			mostrarTrans = true;
			iTween.MoveTo (referenciaTransicion, iTween.Hash ("x", 0, "delay", .1f, "speed", 1000));

			StartCoroutine(cambiarNivel());
		}


		if (mostrarTrans) 
		{
			// Drawn last so the loading texture covers everything drawn above it in this call.
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texturaCargando);
		}


	}

	/// <summary>
	/// Raises one of two holders per star slot. If the PlayerPrefs key holds 1, the earned star
	/// rises to constEstrellas; otherwise its placeholder does, and a missing key reads as 0, so it
	/// counts as not earned. Delays of 0.03, 0.06 and 0.09 seconds make the slots rise left to
	/// right. The method relies on constEstrellas having just been set by OnTriggerEnter.
	/// </summary>
	public void EfectoEnter (string t,string a,string c)
	{
		if (PlayerPrefs.GetInt(t) == 1)
		{
			iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash ("y", (constEstrellas), "easeType", "easeOutBack", "delay", 0.03f, "speed", 1500));
		}
		else
		{
			iTween.MoveTo(referenciaTiempo, iTween.Hash ("y", constEstrellas, "easeType", "easeOutBack", "delay", 0.03f, "speed", 1500));
		}

		if (PlayerPrefs.GetInt(a) == 1)
		{
			iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash ("y", (constEstrellas), "easeType", "easeOutBack", "delay", 0.06f, "speed", 1500));
		}
		else
		{
			iTween.MoveTo(referenciaAbanico, iTween.Hash ("y", constEstrellas, "easeType", "easeOutBack", "delay", 0.06f, "speed", 1500));
		}

		if (PlayerPrefs.GetInt(c) == 1)
		{
			iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash ("y", (constEstrellas), "easeType", "easeOutBack", "delay", 0.09f, "speed", 1500));
		}
		else
		{
			iTween.MoveTo(referenciaCaja, iTween.Hash ("y", constEstrellas, "easeType", "easeOutBack", "delay", 0.09f, "speed", 1500));
		}

	}



	//cambiar nivel con boton B
	public IEnumerator cambiarNivel2(int cargarNivel)
	{ 

		// Uses the same wait and scene table as cambiarNivel, but keyed on the argument, which
		// Update passes as posicionado.
		yield return new WaitForSeconds (1.5f);		
		
		switch (cargarNivel) 
		{
		case 0: Application.LoadLevel("A1S0"); break; 
		case 1: Application.LoadLevel("A1L1"); break; 
		case 2: Application.LoadLevel("A1L2"); break; 
		case 3: Application.LoadLevel("A1L3"); break; 
		case 4: Application.LoadLevel("A1L4"); break; 
		case 5: Application.LoadLevel("A1L5"); break; 
		case 6: Application.LoadLevel("A1L6"); break; 
		case 7: Application.LoadLevel("A1L7"); break; 
		case 8: Application.LoadLevel("A1L8"); break; 
		case 9: Application.LoadLevel("A1L9"); break; 
		case 10: Application.LoadLevel("A1S1"); break; 
		case 11: Application.LoadLevel("A1S2"); break; 
		}
	}

	public void Update ()
	{
		// Each of the nine checks fires when Fire2 goes down this frame while posicionado holds
		// its value, which means the Player is in this level's trigger. Every branch repeats the
		// start button's actions and differs only in the value compared.
		if(Input.GetButtonDown("Fire2") && posicionado == 1)
		{
			mostrarTrans = true;
			iTween.MoveTo (referenciaTransicion, iTween.Hash ("x", 0, "delay", .1f, "speed", 1000));
			
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if(Input.GetButtonDown("Fire2") && posicionado == 2)
		{
			mostrarTrans = true;
			iTween.MoveTo (referenciaTransicion, iTween.Hash ("x", 0, "delay", .1f, "speed", 1000));
			
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if(Input.GetButtonDown("Fire2") && posicionado == 3)
		{
			mostrarTrans = true;
			iTween.MoveTo (referenciaTransicion, iTween.Hash ("x", 0, "delay", .1f, "speed", 1000));
			
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if(Input.GetButtonDown("Fire2") && posicionado == 4)
		{
			mostrarTrans = true;
			iTween.MoveTo (referenciaTransicion, iTween.Hash ("x", 0, "delay", .1f, "speed", 1000));
			
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if(Input.GetButtonDown("Fire2") && posicionado == 5)
		{
			mostrarTrans = true;
			iTween.MoveTo (referenciaTransicion, iTween.Hash ("x", 0, "delay", .1f, "speed", 1000));
			
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if(Input.GetButtonDown("Fire2") && posicionado == 6)
		{
			mostrarTrans = true;
			iTween.MoveTo (referenciaTransicion, iTween.Hash ("x", 0, "delay", .1f, "speed", 1000));
			
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if(Input.GetButtonDown("Fire2") && posicionado == 7)
		{
			mostrarTrans = true;
			iTween.MoveTo (referenciaTransicion, iTween.Hash ("x", 0, "delay", .1f, "speed", 1000));
			
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if(Input.GetButtonDown("Fire2") && posicionado == 8)
		{
			mostrarTrans = true;
			iTween.MoveTo (referenciaTransicion, iTween.Hash ("x", 0, "delay", .1f, "speed", 1000));
			
			StartCoroutine(cambiarNivel2(posicionado));
		}
		if(Input.GetButtonDown("Fire2") && posicionado == 9)
		{
			mostrarTrans = true;
			iTween.MoveTo (referenciaTransicion, iTween.Hash ("x", 0, "delay", .1f, "speed", 1000));
			
			StartCoroutine(cambiarNivel2(posicionado));
		}
	
	}

}
