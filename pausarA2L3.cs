/*
 * Shows a failure panel with Retry and Main Menu buttons that slide down from above the screen,
 * freezes time a second later, and then either resumes play or reloads the scene named by
 * esteArea. Start parks three GameObjects one screen height above the top. OnGUI draws the panel
 * and buttons at those objects' transform positions, so iTween moving the objects animates the
 * GUI. Static flags carry the requests: pausando sets parar, which Update consumes to slide in,
 * and Retry or Fire2 sets playPulsado, which Update consumes to resume and slide out.
 */
using System.Collections;
[System.Serializable]
public class pausarA2L3 : UnityEngine.MonoBehaviour
{
	public pausarA2L3()
	{
		anchoPause = UnityEngine.Screen.width;
		altoPause = UnityEngine.Screen.height;
	}
	/// <summary>
	/// Static, so every instance shares it; Update clears it once the slide-in starts, so each
	/// pausando call shows the panel once.
	/// </summary>
	[System.NonSerialized]
	public static bool parar;
	[System.NonSerialized]
	public static bool espero = true;
	public UnityEngine.Texture texturaPausa;
	private float anchoPause;
	private float altoPause;
	private UnityEngine.GameObject rectangulo;
	private float escala;
	private float tamxPause;
	private float tamyPause;
	private float salirFondo;
	private float salirRetry;
	private float salirHome;
	private float tamFondoy;
	private float tamRetryY;
	private float tamHomey;
	private UnityEngine.GameObject referencia;
	public UnityEngine.Texture texturaMuerte;
	public string esteArea;
	public UnityEngine.Texture retry;
	public UnityEngine.Texture mainMenu;
	public UnityEngine.GUISkin aspecto;
	private UnityEngine.GameObject prota;
	[System.NonSerialized]
	public static bool mata;
	[System.NonSerialized]
	public static bool suena;
	private UnityEngine.GameObject referenciaNivel;
	private float prop;
	private float ancho;
	private float alto;
	private UnityEngine.Rect rectFailed;
	private UnityEngine.Rect rectRetry;
	private UnityEngine.Rect rectMainMenu;
	private float tamx;
	private float tamy;
	private float anchoMuerte;
	private float altoMuerte;
	/// <summary>
	/// Only its transform is used: OnGUI takes x and y as the panel's top-left corner in GUI
	/// pixels, and iTween animates y.
	/// </summary>
	public UnityEngine.GameObject referenciaMuerte;
	private float finalRefMuerte;
	public UnityEngine.GameObject referenciaMainMenu;
	private float finalRefMainMenu;
	public UnityEngine.GameObject referenciaRetry;
	private float finalRefRetry;
	private bool primeraVez;
	[System.NonSerialized]
	public static bool playPulsado;
	/// <summary>
	/// Gates the Jump and Fire2 keys; each use clears it so a held key acts once, and nothing in
	/// this class sets it true.
	/// </summary>
	[System.NonSerialized]
	public static bool pauseHabilitado;
	public virtual void Awake()
	{
		playPulsado = false;
		ancho = UnityEngine.Screen.width;
		alto = UnityEngine.Screen.height;
		// The panel box is 14/16 of the screen each way, 1120 by 630 on a 1280 by 720 screen.
		tamx = ancho * 14 / 16;
		tamy = alto * 14 / 16;
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;
		// Below 584 rows prop is 0.4, up to 800 it stays 0.8, above 800 it is 1; a 720 high screen
		// gives 0.8.
		prop = 0.8F;
		if( !(alto >= 584) ) { prop = 0.4F; }
		if( !(alto <= 800) ) { prop = 1; }
	}
	public virtual void Start()
	{
		UnityEngine.Vector3 posicion;
		prota = UnityEngine.GameObject.FindWithTag("Player");
		posicion = referenciaMuerte.transform.position;
		posicion.x = (ancho / 16);
		referenciaMuerte.transform.position = posicion;
		posicion = referenciaMuerte.transform.position;
		// -alto puts the panel one screen height above the top, hidden until Update slides it to
		// finalRefMuerte, which is 45 on a 720 high screen.
		posicion.y = (-(alto) * 16 / 16);
		referenciaMuerte.transform.position = posicion;
		finalRefMuerte = (alto / 16);
		posicion = referenciaMainMenu.transform.position;
		// With 200 wide textures at prop 0.8 on a 1280 wide screen, Main Menu's left edge is 640 +
		// 100 = 740 and Retry's below is 640 - 100 = 540.
		posicion.x = (ancho / 2 + mainMenu.width * prop * 10 / 16);
		referenciaMainMenu.transform.position = posicion;
		posicion = referenciaMainMenu.transform.position;
		posicion.y = (-(alto) * 16 / 16);
		referenciaMainMenu.transform.position = posicion;
		finalRefMainMenu = (alto * 10 / 16);
		posicion = referenciaRetry.transform.position;
		posicion.x = (ancho / 2 - retry.width * prop * 10 / 16);
		referenciaRetry.transform.position = posicion;
		posicion = referenciaRetry.transform.position;
		posicion.y = (-(alto) * 16 / 16);
		referenciaRetry.transform.position = posicion;
		finalRefRetry = (alto * 10 / 16);
		rectFailed = new UnityEngine.Rect(ancho * 14 / 16, alto / 16, tamx, tamy);
		rectRetry = new UnityEngine.Rect(ancho / 2 - retry.width * prop * 10 / 16, alto * 10 / 16, retry.width * prop, retry.height * prop);
		rectMainMenu = new UnityEngine.Rect(ancho / 2 + mainMenu.width * prop * 10 / 16, alto * 10 / 16, mainMenu.width * prop, mainMenu.height * prop);
		UnityEngine.Debug.Log("prop = " + prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu);
	}
	public virtual void Update()
	{
		// With no object tagged Player, neither panel branch runs and a pending parar or
		// playPulsado waits.
		prota = UnityEngine.GameObject.FindWithTag("Player");
		if( prota != null && parar )
		{
			iTween.MoveTo(referenciaMuerte, iTween.Hash("y", finalRefMuerte, "easeType", "easeOutBack", "delay", 0.03F, "speed", 2000));
			iTween.MoveTo(referenciaRetry, iTween.Hash("y", finalRefRetry, "easeType", "easeOutBack", "delay", 0.03F, "speed", 2000));
			iTween.MoveTo(referenciaMainMenu, iTween.Hash("y", finalRefMainMenu, "easeType", "easeOutBack", "delay", 0.03F, "speed", 2000));
			// Started by name because StopCoroutine with a string only stops coroutines started by
			// that name.
			StartCoroutine("pausarJuego");
			parar = false;
		}
		if( prota != null && !(parar) && playPulsado )
		{
			StopCoroutine("pausarJuego"); // a resume within the second would freeze the game again
			UnityEngine.Time.timeScale = 1;
			iTween.MoveTo(referenciaMuerte, iTween.Hash("y", -(alto) * 16 / 16, "easeType", "easeInBack", "delay", 0.03F, "speed", 2000));
			iTween.MoveTo(referenciaRetry, iTween.Hash("y", -(alto) * 16 / 16, "easeType", "easeOutBack", "delay", 0.03F, "speed", 2000));
			iTween.MoveTo(referenciaMainMenu, iTween.Hash("y", -(alto) * 16 / 16, "easeType", "easeOutBack", "delay", 0.03F, "speed", 2000));
			referencia = UnityEngine.GameObject.FindWithTag("Player");
			PersonajeA2L3 referencia2 = (PersonajeA2L3)referencia.GetComponent("PersonajeA2L3");
			PersonajeA2L3.activarPergamino();
			playPulsado = false;
		}
		// GetButton is true every frame the key is held; clearing pauseHabilitado makes this
		// reload run once.
		if( UnityEngine.Input.GetButton("Jump") && pauseHabilitado )
		{
			PersonajeA2L3.startPulsado = true;
			pauseHabilitado = false;
			StartCoroutine( esperarPause() );
			UnityEngine.Application.LoadLevel(esteArea);
			// timeScale is global and survives a scene load, so it is reset here or the reloaded
			// scene would stay frozen.
			UnityEngine.Time.timeScale = 1;
			referencia = UnityEngine.GameObject.FindWithTag("Player");
			PersonajeA2L3 referencia3 = (PersonajeA2L3)referencia.GetComponent("PersonajeA2L3");
			PersonajeA2L3.activarPergamino();
			objetoPausaA2L3.pulsado = false;
		}
		if( UnityEngine.Input.GetButton("Fire2") && pauseHabilitado )
		{
			DuracionInvisible.contar = true;
			espero = true;
			StartCoroutine( esperarPause() );
			pauseHabilitado = false;
			PersonajeA2L3.startPulsado = true;
			objetoPausaA2L3.mostrar = true;
			parar = false;
			playPulsado = true;
		}
		UnityEngine.Debug.Log(pauseHabilitado);
	}
	public virtual IEnumerator esperarPause()
	{
		// espero stops overlapping calls, so powers come back only once per Retry. The Retry
		// button and the Fire2 path both set espero again.
		if( espero )
		{
			espero = false;
			yield return new UnityEngine.WaitForSeconds(1);
			PersonajeA2L3.usarPoderes = true;
		}
	}
	public virtual IEnumerator pausarJuego()
	{
		// WaitForSeconds counts scaled time, so the panel slides for a second at normal speed
		// before time stops.
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.Time.timeScale = 0;
	}
	public virtual void OnGUI()
	{
		UnityEngine.GUI.depth = 0;
		UnityEngine.GUI.skin = aspecto;
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx, tamy), texturaMuerte, UnityEngine.ScaleMode.ScaleToFit);
		// Buttons are the texture size times prop, 160 by 80 for a 200 by 100 texture at prop 0.8.
		if( UnityEngine.GUI.Button(new UnityEngine.Rect(referenciaRetry.transform.position.x, referenciaRetry.transform.position.y, retry.width * prop, retry.height * prop), retry) )
		{
			DuracionInvisible.contar = true;
			espero = true;
			StartCoroutine( esperarPause() );
			pauseHabilitado = false;
			PersonajeA2L3.startPulsado = true;
			objetoPausaA2L3.mostrar = true;
			parar = false;
			playPulsado = true;
		}
		// Like the Jump key, Main Menu reloads esteArea, restores time and clears
		// objetoPausaA2L3.pulsado.
		if( UnityEngine.GUI.Button(new UnityEngine.Rect(referenciaMainMenu.transform.position.x, referenciaMainMenu.transform.position.y, mainMenu.width * prop, mainMenu.height * prop), mainMenu) )
		{
			PersonajeA2L3.startPulsado = true;
			UnityEngine.Application.LoadLevel(esteArea);
			UnityEngine.Time.timeScale = 1;
			referencia = UnityEngine.GameObject.FindWithTag("Player");
			PersonajeA2L3 referencia2 = (PersonajeA2L3)referencia.GetComponent("PersonajeA2L3");
			PersonajeA2L3.activarPergamino();
			objetoPausaA2L3 referencia3 = (objetoPausaA2L3)this.GetComponent("objetoPausaA2L3");
			objetoPausaA2L3.pulsado = false;
		}
	}
	public static void pausando()
	{
		parar = true;
	}
	/// <summary>
	/// Only cancels a request that Update has not yet picked up; after the slide-in starts, parar
	/// is already false.
	/// </summary>
	public static void noPausando()
	{
		parar = false;
	}
}
