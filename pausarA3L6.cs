/*
 * Shows a pause or failure overlay and freezes the game behind it. Other scripts raise the static
 * parar flag through pausando. The next Update then slides three anchor objects down from above
 * the screen with iTween and starts a coroutine that sets timeScale to zero one second later. The
 * first OnGUI button or the Fire2 key sets playPulsado, which the next Update turns into a resume
 * and a slide back out. The second button or the Jump key reloads the esteArea scene instead.
 * OnGUI draws at the anchors' current positions, so the tweens are what animate the overlay.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class pausarA3L6 : MonoBehaviour
{
	///////////////
	//  PAUSAR  //

	[NonSerialized]
	public static bool parar = false;

	public pausarA3L6()
	{
		this.anchoPause = (float) UnityEngine.Screen.width;
		this.altoPause = (float) UnityEngine.Screen.height;
	}
	/// <summary>
	/// Gates esperarPause so that only the first run after espero is set waits and re-enables
	/// powers.
	/// </summary>
	[NonSerialized]
	public static bool espero;
	static pausarA3L6()
	{
		// Starts true so the first esperarPause run waits and re-enables powers; after that it
		// stays false until the retry button or the continue key sets it again.
		espero = true;
	}
	public Texture texturaPausa;
	private float anchoPause;
	private float altoPause;
	private GameObject rectangulo;
	private float escala;
	private float tamxPause;
	private float tamyPause;
	private float salirFondo;
	private float salirRetry;
	private float salirHome;
	private float tamFondoy;
	private float tamRetryY;
	private float tamHomey;
	private GameObject referencia;

	//variables muerte
	public Texture texturaMuerte;
	/// <summary>
	/// Name of the scene that the Jump key and the second button reload.
	/// </summary>
	public string esteArea;
	public Texture retry;
	public Texture mainMenu;
	public GUISkin aspecto;

	private GameObject prota;
	[NonSerialized]
	public static bool mata = false;
	[NonSerialized]
	public static bool suena = false;
	private GameObject referenciaNivel;
	/// <summary>
	/// Scale factor for the button textures, chosen from the screen height in Awake.
	/// </summary>
	private float prop;
	private float ancho;
	private float alto;
	private Rect rectFailed;
	private Rect rectRetry;
	private Rect rectMainMenu;
	private float tamx;
	private float tamy;
	private float anchoMuerte;
	private float altoMuerte;
	/// <summary>
	/// OnGUI reads this transform's x and y as GUI pixels from the top-left, not as world
	/// coordinates.
	/// </summary>
	public GameObject referenciaMuerte;
	private float finalRefMuerte;
	public GameObject referenciaMainMenu;
	private float finalRefMainMenu;
	public GameObject referenciaRetry;
	private float finalRefRetry;
	private bool primeraVez;
	/// <summary>
	/// Static fields keep their values across scene loads, so a stale resume request is cleared
	/// here.
	/// </summary>
	public virtual void Awake()
	{
		playPulsado = false;

		this.ancho = (float) UnityEngine.Screen.width;
		this.alto = (float) UnityEngine.Screen.height;
		// The failure texture is drawn into 14/16 of the screen in each axis.
		this.tamx = this.ancho * 14 / 16;
		this.tamy = this.alto * 14 / 16;
		this.anchoMuerte = (float) this.texturaMuerte.width;
		this.altoMuerte = (float) this.texturaMuerte.height;
		this.prop = (float) 0.8;
		// For example, a height of 480 gives 0.4 and a height of 1080 gives 1. Heights from 584 to
		// 800 keep 0.8.
		if (this.alto < 584)
		{
			this.prop = (float) 0.4;
		}
		if (this.alto > 800)
		{
			this.prop = (float) 1;
		}
	}

	public virtual void Start()
	{
		this.prota = UnityEngine.GameObject.FindWithTag("Player");

		//coloco en la posición adecuada la referencia de la muerte
		Vector3 posMuerte = this.referenciaMuerte.transform.position;
		// Each anchor starts one full screen height above the top edge. At 1280x720 this anchor
		// sits at (80, -720) and later tweens to y 45.
		posMuerte.x = this.ancho / 16;
		posMuerte.y = -this.alto * 16 / 16;
		this.referenciaMuerte.transform.position = posMuerte;
		this.finalRefMuerte = this.alto / 16;
		//coloco en la posición adecuada la referencia del MainMenu
		Vector3 posMainMenu = this.referenciaMainMenu.transform.position;
		// Both buttons sit around the centre, 10/16 of the scaled width away. With a 200-pixel
		// texture and prop 0.8 at width 1280, main menu sits at x 740 and retry at x 540, leaving
		// a 40-pixel gap.
		posMainMenu.x = this.ancho / 2 + this.mainMenu.width * this.prop * 10 / 16;
		posMainMenu.y = -this.alto * 16 / 16;
		this.referenciaMainMenu.transform.position = posMainMenu;
		this.finalRefMainMenu = this.alto * 10 / 16;
		//coloco en la posición adecuada la referencia del Retry
		Vector3 posRetry = this.referenciaRetry.transform.position;
		posRetry.x = this.ancho / 2 - this.retry.width * this.prop * 10 / 16;
		posRetry.y = -this.alto * 16 / 16;
		this.referenciaRetry.transform.position = posRetry;
		this.finalRefRetry = this.alto * 10 / 16;
		this.rectFailed = new Rect(this.ancho * 14 / 16, this.alto / 16, this.tamx, this.tamy);
		this.rectRetry = new Rect(this.ancho / 2 - this.retry.width * this.prop * 10 / 16, this.alto * 10 / 16, this.retry.width * this.prop, this.retry.height * this.prop);
		this.rectMainMenu = new Rect(this.ancho / 2 + this.mainMenu.width * this.prop * 10 / 16, this.alto * 10 / 16, this.mainMenu.width * this.prop, this.mainMenu.height * this.prop);
		Debug.Log("prop = " + this.prop + " rectMuerte = " + this.rectFailed + " - rectRetry = " + this.rectRetry + " - rectMainMenu = " + this.rectMainMenu);
	}

	/// <summary>
	/// Set by the first button or the Fire2 key. The next Update consumes it and clears it.
	/// </summary>
	[NonSerialized]
	public static bool playPulsado = false;
	/// <summary>
	/// Gates both keys. Each key clears it, so holding a key acts only once.
	/// </summary>
	[NonSerialized]
	public static bool pauseHabilitado = false;
	public virtual void Update()
	{
		this.prota = UnityEngine.GameObject.FindWithTag("Player");

		//En caso de morir
		if ((this.prota != null) && (parar))
		{
			iTween.MoveTo(this.referenciaMuerte, iTween.Hash(new object[] {"y", this.finalRefMuerte, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}));
			iTween.MoveTo(this.referenciaRetry, iTween.Hash(new object[] {"y", this.finalRefRetry, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}));
			iTween.MoveTo(this.referenciaMainMenu, iTween.Hash(new object[] {"y", this.finalRefMainMenu, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}));
			// Started by name so that the resume branch can cancel it with
			// StopCoroutine("pausarJuego").
			this.StartCoroutine("pausarJuego");
			parar = false;
		}

		//Comprobar si se pulsa para jugar
		if ((this.prota != null) && (!parar) && (playPulsado))
		{
			this.StopCoroutine("pausarJuego"); // a resume within the second would freeze the game again
			Time.timeScale = 1;
			// The anchors go back to -alto. The tween uses speed rather than time, so the trip
			// takes longer on taller screens.
			iTween.MoveTo(this.referenciaMuerte, iTween.Hash(new object[] {"y", -this.alto * 16 / 16, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000}));
			iTween.MoveTo(this.referenciaRetry, iTween.Hash(new object[] {"y", -this.alto * 16 / 16, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}));
			iTween.MoveTo(this.referenciaMainMenu, iTween.Hash(new object[] {"y", -this.alto * 16 / 16, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}));
			this.referencia = UnityEngine.GameObject.FindWithTag("Player");
			PersonajeBad componente = (PersonajeBad)this.referencia.GetComponent("PersonajeBad");
			PersonajeBad.activarPergamino();
			playPulsado = false;
		}
		
		//Comprobar si se pulsa la tecla de reintentar
		if (Input.GetButton("Jump") && pauseHabilitado)
		{
			PersonajeBad.startPulsado = true;
			pauseHabilitado = false;
			this.StartCoroutine(this.esperarPause());
			// timeScale is global and outlives the scene, so it is reset to 1 here.
			Application.LoadLevel(this.esteArea);
			Time.timeScale = 1;
			this.referencia = UnityEngine.GameObject.FindWithTag("Player");
			PersonajeBad componente = (PersonajeBad)this.referencia.GetComponent("PersonajeBad");
			PersonajeBad.activarPergamino();
			objetoPausaA3L6 objeto2 = (objetoPausaA3L6)this.GetComponent("objetoPausaA3L6");
			objetoPausaA3L6.pulsado = false;
		}
		
		//Comprobar si se pulsa la tecla de continuar
		if (Input.GetButton("Fire2") && pauseHabilitado)
		{
			// Same effect as the first OnGUI button.
			espero = true;
			this.StartCoroutine(this.esperarPause());
			pauseHabilitado = false;
			PersonajeBad.startPulsado = true;
			objetoPausaA3L6.mostrar = true;
			parar = false;
			playPulsado = true;
		}

		Debug.Log(pauseHabilitado);
	
	}

	/// <summary>
	/// The first call after espero is set waits one second, then sets PersonajeBad.usarPoderes.
	/// Later calls end at once. WaitForSeconds uses scaled time, so the wait only runs while
	/// timeScale is above zero.
	/// </summary>
	public virtual IEnumerator esperarPause()
	{
		if (espero)
		{
			espero = false;
			yield return new WaitForSeconds((float) 1);
			PersonajeBad.usarPoderes = true;
		}
	}

	/// <summary>
	/// Waits one second of game time so the overlay can slide in before timeScale 0 freezes scaled
	/// time.
	/// </summary>
	public virtual IEnumerator pausarJuego()
	{
		yield return new WaitForSeconds((float) 1);
		Time.timeScale = 0;
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.depth = 0;
		UnityEngine.GUI.skin = this.aspecto;
		//Dibujando el fracaso
		UnityEngine.GUI.DrawTexture(new Rect(this.referenciaMuerte.transform.position.x, this.referenciaMuerte.transform.position.y, this.tamx, this.tamy), this.texturaMuerte, ScaleMode.ScaleToFit);
		//Dibujando el menu
		if (UnityEngine.GUI.Button(new Rect(this.referenciaRetry.transform.position.x, this.referenciaRetry.transform.position.y, this.retry.width * this.prop, this.retry.height * this.prop), this.retry))
		{
			espero = true;
			this.StartCoroutine(this.esperarPause());
			pauseHabilitado = false;
			PersonajeBad.startPulsado = true;
			objetoPausaA3L6.mostrar = true;
			parar = false;
			playPulsado = true;
		}
		// The button with the main menu texture reloads esteArea and resets timeScale.
		if (UnityEngine.GUI.Button(new Rect(this.referenciaMainMenu.transform.position.x, this.referenciaMainMenu.transform.position.y, this.mainMenu.width * this.prop, this.mainMenu.height * this.prop), this.mainMenu))
		{
			PersonajeBad.startPulsado = true;
			Application.LoadLevel(this.esteArea);
			Time.timeScale = 1;
			this.referencia = UnityEngine.GameObject.FindWithTag("Player");
			PersonajeBad componente = (PersonajeBad)this.referencia.GetComponent("PersonajeBad");
			PersonajeBad.activarPergamino();
			objetoPausaA3L6 objeto2 = (objetoPausaA3L6)this.GetComponent("objetoPausaA3L6");
			objetoPausaA3L6.pulsado = false;
		}
	}

	/// <summary>
	/// Only sets the flag. The freeze starts on this object's next Update while a Player exists.
	/// </summary>
	public static void pausando()
	{
		parar = true;
	}

	/// <summary>
	/// Clearing the flag before the next Update cancels a pending pause request.
	/// </summary>
	public static void noPausando()
	{
		parar = false;
	}
}
