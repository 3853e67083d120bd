/*
 * Runs a level-select panel for one level slot, laying out GUI images from GameObject transform
 * positions. Start reads the screen size, sizes each texture from it, parks every element just
 * off-screen and picks a random loading image. When a collider tagged "Player" enters the trigger,
 * iTween slides the logo, background and start button into view, and EfectoEnter raises, for each
 * of three PlayerPrefs keys, either the earned star or its placeholder. Leaving the trigger slides
 * everything back out, while OnGUI redraws every element each frame at whatever position iTween
 * has reached. The start button, or Fire2 while posicionado is set, slides the transition in,
 * shows the loading image and loads the matching scene after 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Each instance handles one level number; a nivel outside 1 to 6 raises no stars, leaves
/// posicionado unchanged and makes the load coroutines load nothing.
/// </summary>
public class LevelSelector: MonoBehaviour {
	/// <summary>
	/// Level number from 1 to 6; it picks the PlayerPrefs keys in OnTriggerEnter and the scene name
	/// in cambiarNivel.
	/// </summary>
	public int nivel;
	/// <summary>
	/// The referencia objects are never drawn as 3D objects; their transform x and y serve as GUI
	/// pixel coordinates, which iTween animates and OnGUI reads each frame.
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
	/// Screen size is read once in Start, so a later change of resolution does not move or resize
	/// anything.
	/// </summary>
	float ancho; 
	float alto;

	/// <summary>
	/// For each element, px and py are screen-to-texture ratios and x and y are the drawn width and
	/// height; with a 512 wide logo on a 1024 wide screen, pxLogo is 2 and xLogo is 256 times 2, or
	/// 512, half the screen.
	/// </summary>
	float xLogo;
	float pxLogo;
	float yLogo;
	float pyLogo;

	float xFondo;
	float pxFondo;
	float yFondo;
	float pyFondo;

	float xComenzar;
	float pxComenzar;
	float yComenzar;
	float pyComenzar;

	float xEstrellaTiempo;
	float pxEstrellaTiempo;
	float yEstrellaTiempo;
	float pyEstrellaTiempo;

	float xEstrellaAbanico;
	float pxEstrellaAbanico;
	float yEstrellaAbanico;
	float pyEstrellaAbanico;

	float xEstrellaCajas;
	float pxEstrellaCajas;
	float yEstrellaCajas;
	float pyEstrellaCajas;
	
	/// <summary>
	/// Placeholder images drawn in a star's slot when that star has not been earned.
	/// </summary>
	public Texture texturaTiempo;
	public Texture texturaAbanico;
	public Texture texturaCaja;

	/// <summary>
	/// constFondo is the background's on-screen y target, constEstrellas the stars' y target, and
	/// posEstrellas the off-screen y that stars return to on exit.
	/// </summary>
	float constFondo;
	float constEstrellas;
	float posEstrellas;
	/// <summary>
	/// Empty objects created in Start, used only as animated coordinates for the placeholder
	/// images.
	/// </summary>
	GameObject referenciaTiempo;
	GameObject referenciaAbanico;
	GameObject referenciaCaja;
	/// <summary>
	/// Static, so a press on any instance makes every instance draw the loading image in OnGUI;
	/// each instance's Start sets it back to false.
	/// </summary>
	[System.NonSerialized]
	public static bool mostrarTrans;
	Texture texturaCargando;

	public Texture texturaCargandoA3L1;
	public Texture texturaCargandoA3L2;
	public Texture texturaCargandoA3L3;
	public Texture texturaCargandoA3L4;
	public Texture texturaCargandoA3L5;
	public Texture texturaCargandoA3L6;
	int x;
	
	/// <summary>
	/// Zero while the player is outside the trigger, otherwise the level number set in
	/// OnTriggerEnter; Update only starts a load when it is 1 to 6.
	/// </summary>
	int posicionado;

	/// <summary>
	/// Must run before any trigger event, since every size and target used later derives from ancho
	/// and alto set here.
	/// </summary>
	public void Start () {
		mostrarTrans=false;
		referenciaTiempo = new GameObject();
		referenciaAbanico = new GameObject();
		referenciaCaja = new GameObject();

		/* ---- INICIO POSICIONES ---- */
		ancho = Screen.width;
		alto = Screen.height;

		Debug.Log("Resolucion: " + ancho + "," + alto);

		/* LOGO */
		pxLogo = ancho/texturaLogo.width;
		// Texture width is an int, so width/2 is integer division before the float multiply; a
		// 1025 wide texture gives 512, not 512.5.
		xLogo = texturaLogo.width/2 * pxLogo;
		
		pyLogo = alto/texturaLogo.height;
		yLogo = texturaLogo.height/2 * pyLogo;

		// The logo is about half the screen wide, so ancho/2 - xLogo/2 is about a quarter of
		// ancho; for 1024 it gives 512 - 256 = 256, spanning 256 to 768.
		float posCentralLogo = ancho/2 - xLogo/2;

		referenciaLogo.transform.position = new Vector3(posCentralLogo, referenciaLogo.transform.position.y, referenciaLogo.transform.position.z);

		// A y of minus its own height puts the logo just above the top edge; OnTriggerEnter later
		// moves it to y 0.
		float posSuperiorLogo = -yLogo;
		
		referenciaLogo.transform.position = new Vector3(referenciaLogo.transform.position.x, posSuperiorLogo, referenciaLogo.transform.position.z);



		/* FONDO */
		pxFondo = ancho/texturaFondo.width;
		xFondo = texturaFondo.width/2 * pxFondo;
		
		pyFondo = alto/texturaFondo.height;
		yFondo = texturaFondo.height/2 * pxFondo;
		
		float posCentralFondo = ancho/2 - xFondo/2;
		
		referenciaFondo.transform.position = new Vector3(posCentralFondo, referenciaFondo.transform.position.y, referenciaFondo.transform.position.z);
		
		// y equal to alto places the background just below the bottom edge until OnTriggerEnter
		// raises it.
		float posSuperiorFondo = alto;
		
		referenciaFondo.transform.position = new Vector3(referenciaFondo.transform.position.x, posSuperiorFondo, referenciaFondo.transform.position.z);



		/* BOTON */
		pxComenzar = ancho/texturaBotonComenzar.width;
		xComenzar = texturaBotonComenzar.width/2 * pxComenzar;
		
		pyComenzar = alto/texturaBotonComenzar.height;
		yComenzar = texturaBotonComenzar.height/2 * pyComenzar;
		
		// The button starts with its x at ancho, just past the right edge, and its y at
		// mid-screen; OnTriggerEnter slides only its x.
		float posInferiorComenzar = ancho;
		
		referenciaBotonComenzar.transform.position = new Vector3(posInferiorComenzar, referenciaBotonComenzar.transform.position.y, referenciaBotonComenzar.transform.position.z);
		
		float posDerechaComenzar = alto/2;
		
		referenciaBotonComenzar.transform.position = new Vector3(referenciaBotonComenzar.transform.position.x, posDerechaComenzar, referenciaBotonComenzar.transform.position.z);


		
		/* ESTRELLA TIEMPO */
		pxEstrellaTiempo = ancho/texturaEstrellaTiempo.width;
		// Dividing by 8 makes each star about an eighth of the screen; a 200 wide texture on a
		// 1024 screen gives 25 times 5.12, or 128.
		xEstrellaTiempo = texturaEstrellaTiempo.width/8 * pxEstrellaTiempo;
		
		pyEstrellaTiempo = alto/texturaEstrellaTiempo.height;
		yEstrellaTiempo = texturaEstrellaTiempo.height/8 * pyEstrellaTiempo;
		
		// With star width w, this star ends at ancho/2 - w/6 and the box star starts at ancho/2 +
		// w/6, so the two sit symmetrically about the centre.
		float posIzquierdaEstrellaTiempo = ancho/2 - xEstrellaTiempo*7/6;
		
		referenciaEstrellaTiempo.transform.position = new Vector3(posIzquierdaEstrellaTiempo, referenciaEstrellaTiempo.transform.position.y, referenciaEstrellaTiempo.transform.position.z);
		
		float posSuperiorEstrellaTiempo = alto;
		
		referenciaEstrellaTiempo.transform.position = new Vector3(referenciaEstrellaTiempo.transform.position.x, posSuperiorEstrellaTiempo, referenciaEstrellaTiempo.transform.position.z);
		
		
		
		/* ESTRELLA ABANICO */
		pxEstrellaAbanico = ancho/texturaEstrellaAbanico.width;;
		xEstrellaAbanico = texturaEstrellaAbanico.width/8 * pxEstrellaAbanico;
		
		pyEstrellaAbanico = alto/texturaEstrellaAbanico.height;
		yEstrellaAbanico = texturaEstrellaAbanico.height/8 * pyEstrellaAbanico;
		
		float posCentralEstrellaAbanico = ancho/2 - xEstrellaAbanico/2;
		
		referenciaEstrellaAbanico.transform.position = new Vector3(posCentralEstrellaAbanico, referenciaEstrellaAbanico.transform.position.y, referenciaEstrellaAbanico.transform.position.z);
		
		float posSuperiorEstrellaAbanico = alto;

		referenciaEstrellaAbanico.transform.position = new Vector3(referenciaEstrellaAbanico.transform.position.x, posSuperiorEstrellaAbanico, referenciaEstrellaAbanico.transform.position.z);

		Debug.Log("refEstrellaAbanico (x,y) = ("
		          + referenciaEstrellaAbanico.transform.position.x +","
		          + referenciaEstrellaAbanico.transform.position.y+
		          ") -- tamX-tamY = " + xEstrellaAbanico + "-" + yEstrellaAbanico);
		



		/* ESTRELLA CAJAS */
		pxEstrellaCajas = ancho/texturaEstrellaCajas.width;
		xEstrellaCajas = texturaEstrellaCajas.width/8 * pxEstrellaCajas;
		
		pyEstrellaCajas = alto/texturaEstrellaCajas.height;
		yEstrellaCajas = texturaEstrellaCajas.height/8 * pyEstrellaCajas;
		
		float posDerechaEstrellaCajas = ancho/2 + xEstrellaCajas*1/6;

		referenciaEstrellaCajas.transform.position = new Vector3(posDerechaEstrellaCajas, referenciaEstrellaCajas.transform.position.y, referenciaEstrellaCajas.transform.position.z);
		
		float posSuperiorEstrellaCajas = alto;
		
		referenciaEstrellaCajas.transform.position = new Vector3(referenciaEstrellaCajas.transform.position.x, posSuperiorEstrellaCajas, referenciaEstrellaCajas.transform.position.z);

		/* TRANSICION: fuera de campo */
		float posIzquierdaTrans = -2*ancho;
		
		referenciaTransicion.transform.position = new Vector3(posIzquierdaTrans, referenciaTransicion.transform.position.y, referenciaTransicion.transform.position.z);
		
		int posCentralTrans = 0;
		
		referenciaTransicion.transform.position = new Vector3(referenciaTransicion.transform.position.x, posCentralTrans, referenciaTransicion.transform.position.z);

		/* ESTRELLAS: posiciones auxiliares */
		float posIzquierdaTiempo = ancho/2 - xEstrellaTiempo*7/6;
		
		referenciaTiempo.transform.position = new Vector3(posIzquierdaTiempo, referenciaTiempo.transform.position.y, referenciaTiempo.transform.position.z);
		
		float posCentralAbanico = ancho/2 - xEstrellaAbanico/2;
		
		referenciaAbanico.transform.position = new Vector3(posCentralAbanico, referenciaAbanico.transform.position.y, referenciaAbanico.transform.position.z);

		float posDerechaCajas = ancho/2 + xEstrellaCajas*1/6;

		referenciaCaja.transform.position = new Vector3(posDerechaCajas, referenciaCaja.transform.position.y, referenciaCaja.transform.position.z);

		float posSuperiorTiempo = alto;
		
		referenciaTiempo.transform.position = new Vector3(referenciaTiempo.transform.position.x, posSuperiorTiempo, referenciaTiempo.transform.position.z);
		
		float posSuperiorAbanico = alto;
		
		referenciaAbanico.transform.position = new Vector3(referenciaAbanico.transform.position.x, posSuperiorAbanico, referenciaAbanico.transform.position.z);

		
		float posSuperiorCajas = alto;
		
		referenciaCaja.transform.position = new Vector3(referenciaCaja.transform.position.x, posSuperiorCajas, referenciaCaja.transform.position.z);


		/* ---- FIN POSICIONES ---- */

		posEstrellas = alto;

		// With int arguments the upper bound is exclusive, so x is 1 to 6 and exactly one branch
		// assigns texturaCargando.
		x = Random.Range(1, 7);
		if(x == 1) texturaCargando = texturaCargandoA3L1;
		if(x == 2) texturaCargando = texturaCargandoA3L2;
		if(x == 3) texturaCargando = texturaCargandoA3L3;
		if(x == 4) texturaCargando = texturaCargandoA3L4;
		if(x == 5) texturaCargando = texturaCargandoA3L5;
		if(x == 6) texturaCargando = texturaCargandoA3L6;
	}

	/// <summary>
	/// Fires for any collider entering, but only an object tagged "Player" moves anything.
	/// </summary>
	void OnTriggerEnter (Collider hit) {
		Debug.Log (nivel);
		if(hit.gameObject.tag == "Player") {
			// By default the background rises to three quarters of the height; for alto 768 that
			// is 576, and with yEstrellaTiempo 96 the stars go to 672.
			constFondo =alto*6/8;
			// constEstrellas is fixed here, before the resolution overrides below, so those
			// overrides move only the background.
			constEstrellas = constFondo+yEstrellaTiempo;
			
			Debug.Log("ANTES ancho = " + ancho + ", alto = " + alto + ", consFondo = " + constFondo);
			
			// Matches only when alto is strictly between 620 and 660 and ancho strictly between
			// 950 and 970; at alto 640 the background target becomes 500.
			if(!(alto<=620)&&!(alto>=660)&&!(ancho<=950)&&!(ancho>=970)){
				constFondo =alto*500/640;
				Debug.Log("DESPUES ancho = " + ancho + ", alto = " + alto + ", consFondo = " + constFondo);
			}

			// Matches only when alto is strictly between 758 and 778 and ancho strictly between
			// 1014 and 1034; at alto 768 the target becomes 620. The height ranges cannot overlap,
			// so at most one override applies.
			if(!(alto<=758)&&!(alto>=778)&&!(ancho<=1014)&&!(ancho>= 1034)){
				constFondo = alto*620/768;
				Debug.Log("DESPUES ancho = " + ancho + ", alto = " + alto + ", consFondo = " + constFondo);
			}

			// Each move is given a speed instead of a time, so longer distances take longer; the
			// differing delays stagger the elements.
			iTween.MoveTo(referenciaLogo, iTween.Hash("y", 0, "easeType", "easeOutBack",
			                                          "delay", 0.03f, "speed", 1000));
			
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", constFondo, "easeType", "easeOutBack",
			                                           "delay", 0f, "speed", 1500));
			
			// Only levels 1 to 6 raise stars and set posicionado, which enables Fire2 in Update.
			int cargarNivel=nivel;
			switch(cargarNivel){ //comprobará cada nivel donde está para moverlo a la posición
			//correspondiente y el boton tambien se moverá
				
			case 1: 
				EfectoEnter("a3l1t", "a3l1a", "a3l1c");
				posicionado = 1;
				break;
				
			case 2:
				EfectoEnter("a3l2t", "a3l2a", "a3l2c");
				posicionado = 2;
				break;
				
			case 3:  
				EfectoEnter("a3l3t", "a3l3a", "a3l3c");
				posicionado = 3;
				break;
				
			case 4:  
				EfectoEnter("a3l4t", "a3l4a", "a3l4c");
				posicionado = 4;
				break;
				
			case 5:  
				EfectoEnter("a3l5t", "a3l5a", "a3l5c");
				posicionado = 5;
				break;
				
			case 6:  
				EfectoEnter("a3l6t", "a3l6a", "a3l6c");
				posicionado = 6;
				break;
			}
			
			// xComenzar is about half of ancho, so for ancho 1024 and an even texture width the
			// target x is 512 + 128 = 640.
			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", xComenzar + ancho/8, "easeType", "easeOutBack",
			                                                   "delay", 0.06f, "speed", 1500));
		}
	}

	/// <summary>
	/// Moves every element back to its Start position and clears posicionado; both the star and its
	/// placeholder are sent down because only one of each pair was raised.
	/// </summary>
	void OnTriggerExit (Collider hit) {
		if(hit.gameObject.tag == "Player") {
			posicionado =0;
			iTween.MoveTo(referenciaLogo, iTween.Hash("y", -alto, "easeType", "easeInBack",
			                                          "delay", .03f, "speed", 1500));
			
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", alto, "easeType", "easeInBack",
			                                          "delay", .09f, "speed", 1500));

			iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", posEstrellas, "easeType", "easeInBack",
			                                           "delay", 0.06f, "speed", 2000));
			
			iTween.MoveTo(referenciaTiempo, iTween.Hash("y", posEstrellas, "easeType", "easeInBack",
			                                                    "delay", 0.06f, "speed", 2000));

			iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", posEstrellas, "easeType", "easeInBack",
			                                            "delay", 0.03f, "speed", 2000));

			iTween.MoveTo(referenciaAbanico, iTween.Hash("y", posEstrellas, "easeType", "easeInBack",
			                                                    "delay", 0.03f, "speed", 2000));

			iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", posEstrellas, "easeType", "easeInBack",
			                                                  "delay", 0f, "speed", 2000));

			iTween.MoveTo(referenciaCaja, iTween.Hash("y", posEstrellas, "easeType", "easeInBack",
			                                                  "delay", 0f, "speed", 2000));

			iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack",
			                                          "delay", 0.06f, "speed", 1500));
		}
	}

	/// <summary>
	/// Waits 1.5 seconds so the transition can slide across first, then reads nivel to pick the
	/// scene.
	/// </summary>
	IEnumerator cambiarNivel() {
		Debug.Log(nivel);
		yield return new WaitForSeconds(1.5f);
		int cargarNivel = nivel;
		switch(cargarNivel){
		case 1:  Application.LoadLevel("A3L1");
		break;
		case 2: Application.LoadLevel("A3L2");
		break;
		case 3: Application.LoadLevel("A3L3");
		break;
		case 4: Application.LoadLevel("A3L4");
		break;
		case 5: Application.LoadLevel("A3L5");
		break;
		case 6: Application.LoadLevel("A3L6");
		break;
		}
	}
	
	/// <summary>
	/// Draw order sets stacking: later calls paint over earlier ones, so the full-screen loading
	/// image drawn last covers everything.
	/// </summary>
	void OnGUI () {
		GUI.skin = skin;
		
		GUI.DrawTexture(new Rect(referenciaLogo.transform.position.x, referenciaLogo.transform.position.y,
		                         xLogo, yLogo),
		                texturaLogo,
		                ScaleMode.ScaleAndCrop);
		
		// Only the background is stretched to its rectangle; the other images keep their aspect
		// and are cropped.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,
		                         xFondo, yFondo), 
		                texturaFondo, 
		                ScaleMode.StretchToFill);
		
		GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y,
		                         xEstrellaTiempo, yEstrellaTiempo),
		                texturaEstrellaTiempo,
		                ScaleMode.ScaleAndCrop);
		
		GUI.DrawTexture(new Rect(referenciaTiempo.transform.position.x, referenciaTiempo.transform.position.y,
		                         xEstrellaTiempo, yEstrellaTiempo),
		                texturaTiempo,
		                ScaleMode.ScaleAndCrop);
		
		GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y,
		                         xEstrellaAbanico, yEstrellaAbanico),
		                texturaEstrellaAbanico,
		                ScaleMode.ScaleAndCrop);
		
		GUI.DrawTexture(new Rect(referenciaAbanico.transform.position.x, referenciaAbanico.transform.position.y,
		                         xEstrellaAbanico, yEstrellaAbanico),
		                texturaAbanico,
		                ScaleMode.ScaleAndCrop);
		
		GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y,
		                         xEstrellaCajas, yEstrellaCajas),
		                texturaEstrellaCajas,
		                ScaleMode.ScaleAndCrop);
		
		GUI.DrawTexture(new Rect(referenciaCaja.transform.position.x, referenciaCaja.transform.position.y,
		                         xEstrellaCajas, yEstrellaCajas),
		                texturaCaja,
		                ScaleMode.ScaleAndCrop);

		// GUI.Button returns true in the frame of the click; the button can only be reached after
		// OnTriggerEnter slides it in from beyond the right edge.
		if(GUI.Button (new Rect (referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y,
		                         xComenzar, yComenzar), texturaBotonComenzar)) {
			mostrarTrans=true;
			iTween.MoveTo(referenciaTransicion,iTween.Hash("x", 0f, "delay", 0.1f, "speed", 1000));			
			StartCoroutine(cambiarNivel());
		}

		if(mostrarTrans) GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), texturaCargando);
	}
	
	/// <summary>
	/// For each key, a stored value of 1 raises the earned star, and any other value raises its
	/// placeholder. A missing key reads as 0, which also gives the placeholder. Delays of 0.03,
	/// 0.06 and 0.09 seconds stagger the three. It relies on constEstrellas, so it must be called
	/// after OnTriggerEnter sets it.
	/// </summary>
	public void EfectoEnter(string t, string a, string c) {
		if(PlayerPrefs.GetInt (t) == 1) iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack",
		                                                                                    "delay", 0.03f, "speed", 1500)); else iTween.MoveTo(referenciaTiempo, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack",
		                                                                                                                                                                        "delay", 0.03f, "speed", 1500));
		if(PlayerPrefs.GetInt (a) == 1) iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack",
		                                                                                     "delay", 0.06f, "speed", 1500)); else iTween.MoveTo(referenciaAbanico, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack",
		                                                                                                                                                                        "delay", 0.06f, "speed", 1500));
		if(PlayerPrefs.GetInt (c) == 1) iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack",
		                                                                                   "delay", 0.09f, "speed", 1500)); else iTween.MoveTo(referenciaCaja, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack",
		                                                                                                                                                                        "delay", 0.09f, "speed", 1500));
	}

	/// <summary>
	/// Takes the level as an argument fixed when the coroutine starts, so posicionado being cleared
	/// by OnTriggerExit during the wait does not change which scene loads.
	/// </summary>
	IEnumerator cambiarNivel2(int cargarNivel) {
		yield return new WaitForSeconds(1.5f);
		switch(cargarNivel){
		case 1:  Application.LoadLevel("A3L1");
			break;
		case 2: Application.LoadLevel("A3L2");
			break;
		case 3: Application.LoadLevel("A3L3");
			break;
		case 4: Application.LoadLevel("A3L4");
			break;
		case 5: Application.LoadLevel("A3L5");
			break;
		case 6: Application.LoadLevel("A3L6");
			break;
		}
	}

	/// <summary>
	/// The six blocks act the same and differ only in the value tested, so at most one matches per
	/// frame. GetButtonDown is true only in the frame of the press, and each new press starts
	/// another coroutine.
	/// </summary>
	void Update() {
		if (Input.GetButtonDown ("Fire2") && posicionado == 1) {
			mostrarTrans=true;
			iTween.MoveTo(referenciaTransicion,iTween.Hash("x", 0f, "delay", 0.1f, "speed", 1000));			
			StartCoroutine(cambiarNivel2(posicionado));
		}
		
		if (Input.GetButtonDown ("Fire2") && posicionado == 2) {
			mostrarTrans=true;
			iTween.MoveTo(referenciaTransicion,iTween.Hash("x", 0f, "delay", 0.1f, "speed", 1000));			
			StartCoroutine(cambiarNivel2(posicionado));
		}
		
		if (Input.GetButtonDown ("Fire2") && posicionado == 3) {
	
			mostrarTrans=true;
			iTween.MoveTo(referenciaTransicion,iTween.Hash("x", 0f, "delay", 0.1f, "speed", 1000));			
			StartCoroutine(cambiarNivel2(posicionado));
			
		}
		
		if (Input.GetButtonDown ("Fire2") && posicionado == 4) {
			mostrarTrans=true;
			iTween.MoveTo(referenciaTransicion,iTween.Hash("x", 0f, "delay", 0.1f, "speed", 1000));			
			StartCoroutine(cambiarNivel2(posicionado));

		}
		
		if (Input.GetButtonDown ("Fire2") && posicionado == 5) {
			mostrarTrans=true;
			iTween.MoveTo(referenciaTransicion,iTween.Hash("x", 0f, "delay", 0.1f, "speed", 1000));			
			StartCoroutine(cambiarNivel2(posicionado));

		}
		
		if (Input.GetButtonDown ("Fire2") && posicionado == 6) {
			mostrarTrans=true;
			iTween.MoveTo(referenciaTransicion,iTween.Hash("x", 0f, "delay", 0.1f, "speed", 1000));			
			StartCoroutine(cambiarNivel2(posicionado));

		}
	}
}
