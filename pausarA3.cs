/*
 * Runs a pause menu for a level. A static call to pausando raises parar, and the next Update
 * slides three pieces down from above the screen with iTween: a background picture, a retry button
 * and a mainMenu button. One second later it freezes the game with Time.timeScale = 0. Retry, or
 * the Fire2 key, raises playPulsado; the following Update restores timeScale, slides the pieces
 * back out and calls activarPergamino on PersonajeA3, PersonajeA3L2 and PersonajeA3L5. The
 * mainMenu button, or the Jump key, reloads the scene named in esteArea instead.
 */
using System;
using System.Collections;
[Serializable]
public class pausarA3 : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static bool parar;
	public UnityEngine.Texture texturaPausa;
	private float anchoPause;
	private float altoPause;
	public pausarA3()
	{
		anchoPause = UnityEngine.Screen.width;
		altoPause = UnityEngine.Screen.height;
	}
	private UnityEngine.GameObject rectangulo;
	private float escala;
	private float tamxPause;
	private float tamyPause;
	[NonSerialized]
	public static bool espero = true;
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
	[NonSerialized]
	public static bool mata;
	[NonSerialized]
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
	/// The transforms of referenciaMuerte, referenciaMainMenu and referenciaRetry are read in OnGUI
	/// as GUI pixel positions, not world positions, so tweening their y is what moves the menu on
	/// screen.
	/// </summary>
	public UnityEngine.GameObject referenciaMuerte;
	private float finalRefMuerte;
	public UnityEngine.GameObject referenciaMainMenu;
	private float finalRefMainMenu;
	public UnityEngine.GameObject referenciaRetry;
	private float finalRefRetry;
	private bool primeraVez;
	[NonSerialized]
	public static bool playPulsado;
	[NonSerialized]
	public static bool pauseHabilitado;
	/// <summary>
	/// Clears a resume request left over from before a reload, because static fields keep their
	/// values across scene loads. It then sizes the background to 14/16 of the screen and picks
	/// prop: 0.4 below 584 pixels high, 1 above 800, otherwise 0.8. For example, 1024×768 gives
	/// tamx 896, tamy 672 and prop 0.8.
	/// </summary>
	public virtual void Awake()
	{
		pausarA3.playPulsado = false;
		this.ancho = UnityEngine.Screen.width;
		this.alto = UnityEngine.Screen.height;
		this.tamx = this.ancho * 14 / 16;
		this.tamy = this.alto * 14 / 16;
		this.anchoMuerte = this.texturaMuerte.width;
		this.altoMuerte = this.texturaMuerte.height;
		this.prop = 0.8f;
		if (this.alto < 584)
		{
			this.prop = 0.4f;
		}
		if (this.alto > 800)
		{
			this.prop = 1;
		}
	}
	
	/// <summary>
	/// Parks the three reference objects at y = -alto, above the top edge in GUI coordinates, and
	/// records where each comes to rest. For 1024×768 with prop 0.8 and 200-pixel-wide buttons, the
	/// background sits at x 64 and rests at y 48. Retry sits at x 512 - 100 = 412 and mainMenu at x
	/// 512 + 100 = 612, both resting at y 480. Awake must run first.
	/// </summary>
	public virtual void Start()
	{
		this.prota = UnityEngine.GameObject.FindWithTag("Player");
		float x;
		UnityEngine.Vector3 vector;
		x = this.ancho / 16;
		vector = this.referenciaMuerte.transform.position;
		vector.x = x;
		this.referenciaMuerte.transform.position = vector;
		float y;
		UnityEngine.Vector3 vector2;
		y = - this.alto * 16 / 16;
		vector2 = this.referenciaMuerte.transform.position;
		vector2.y = y;
		this.referenciaMuerte.transform.position = vector2;
		this.finalRefMuerte = this.alto / 16;
		float x2;
		UnityEngine.Vector3 vector3;
		x2 = this.ancho / 2 + this.mainMenu.width * this.prop * 10 / 16;
		vector3 = this.referenciaMainMenu.transform.position;
		vector3.x = x2;
		this.referenciaMainMenu.transform.position = vector3;
		float y2;
		UnityEngine.Vector3 vector4;
		y2 = - this.alto * 16 / 16;
		vector4 = this.referenciaMainMenu.transform.position;
		vector4.y = y2;
		this.referenciaMainMenu.transform.position = vector4;
		this.finalRefMainMenu = this.alto * 10 / 16;
		float x3;
		UnityEngine.Vector3 vector5;
		x3 = this.ancho / 2 - this.retry.width * this.prop * 10 / 16;
		vector5 = this.referenciaRetry.transform.position;
		vector5.x = x3;
		this.referenciaRetry.transform.position = vector5;
		float y3;
		UnityEngine.Vector3 vector6;
		y3 = - this.alto * 16 / 16;
		vector6 = this.referenciaRetry.transform.position;
		vector6.y = y3;
		this.referenciaRetry.transform.position = vector6;
		this.finalRefRetry = this.alto * 10 / 16;
		this.rectFailed = new UnityEngine.Rect(this.ancho * 14 / 16, this.alto / 16, this.tamx, this.tamy);
		this.rectRetry = new UnityEngine.Rect(this.ancho / 2 - this.retry.width * this.prop * 10 / 16, this.alto * 10 / 16, this.retry.width * this.prop, this.retry.height * this.prop);
		this.rectMainMenu = new UnityEngine.Rect(this.ancho / 2 + this.mainMenu.width * this.prop * 10 / 16, this.alto * 10 / 16, this.mainMenu.width * this.prop, this.mainMenu.height * this.prop);
		UnityEngine.Debug.Log("prop = " + this.prop + " rectMuerte = " + this.rectFailed + " - rectRetry = " + this.rectRetry + " - rectMainMenu = " + this.rectMainMenu);
	}
	
	/// <summary>
	/// Checks four things in this order: open, resume, then the two key shortcuts. Both menu
	/// branches need an object tagged Player, so with no player a pending request waits rather than
	/// being dropped.
	/// </summary>
	public virtual void Update()
	{
		this.prota = UnityEngine.GameObject.FindWithTag("Player");

		if (this.prota != null && pausarA3.parar)
		{
			Hashtable args;
			Hashtable args2;
			Hashtable args3;
			args = new Hashtable();
			// With speed 2000 on the 768-pixel example, the background travels from -768 to 48,
			// 816 pixels, in about 0.41 s plus the 0.03 s delay. That finishes before pausarJuego
			// freezes time after one second.
			args["y"] = this.finalRefMuerte;
			args["easeType"] = iTween.EaseType.easeOutBack;
			args["delay"] = 0.03f;
			args["speed"] = 2000;
			iTween.MoveTo(this.referenciaMuerte, args);
			args2 = new Hashtable();
			args2["y"] = this.finalRefRetry;
			args2["easeType"] = iTween.EaseType.easeOutBack;
			args2["delay"] = 0.03f;
			args2["speed"] = 2000;
			iTween.MoveTo(this.referenciaRetry, args2);
			args3 = new Hashtable();
			args3["y"] = this.finalRefMainMenu;
			args3["easeType"] = iTween.EaseType.easeOutBack;
			args3["delay"] = 0.03f;
			args3["speed"] = 2000;
			iTween.MoveTo(this.referenciaMainMenu, args3);
			// Started by name so the resume branch can stop it by the same string. Clearing parar
			// keeps the tweens and the coroutine from restarting every frame.
			this.StartCoroutine("pausarJuego");
			pausarA3.parar = false;
		}
		if (this.prota != null && !pausarA3.parar && pausarA3.playPulsado)
		{
			this.StopCoroutine("pausarJuego"); // a resume within the second would freeze the game again
			// Without this, the slide-out tweens and the wait in esperarPause, both on scaled
			// time, would not advance.
			UnityEngine.Time.timeScale = 1;
			Hashtable args4;
			Hashtable args5;
			Hashtable args6;
			args4 = new Hashtable();
			// -alto * 16 / 16 is just -alto, the same hidden y that Start uses.
			args4["y"] = - this.alto * 16 / 16;
			args4["easeType"] = iTween.EaseType.easeInBack;
			args4["delay"] = 0.03f;
			args4["speed"] = 2000;
			iTween.MoveTo(this.referenciaMuerte, args4);
			args5 = new Hashtable();
			args5["y"] = - this.alto * 16 / 16;
			args5["easeType"] = iTween.EaseType.easeOutBack;
			args5["delay"] = 0.03f;
			args5["speed"] = 2000;
			iTween.MoveTo(this.referenciaRetry, args5);
			args6 = new Hashtable();
			args6["y"] = - this.alto * 16 / 16;
			args6["easeType"] = iTween.EaseType.easeOutBack;
			args6["delay"] = 0.03f;
			args6["speed"] = 2000;
			iTween.MoveTo(this.referenciaMainMenu, args6);
			this.referencia = UnityEngine.GameObject.FindWithTag("Player");
			PersonajeA3 player;
			player = (PersonajeA3) this.referencia.GetComponent("PersonajeA3");
			// activarPergamino is called on all three character classes. Clearing playPulsado
			// afterwards makes the slide-out run once per resume.
			PersonajeA3.activarPergamino();
			PersonajeA3L2.activarPergamino();
			PersonajeA3L5.activarPergamino();
			pausarA3.playPulsado = false;
		}
		// Does the same as the mainMenu button. timeScale goes back to 1 because it is a global
		// setting that would otherwise keep the reloaded scene frozen. The lines after LoadLevel
		// still run in this frame against the current Player.
		if (UnityEngine.Input.GetButton("Jump") && pausarA3.pauseHabilitado)
		{
			PersonajeA3.startPulsado = true;
			PersonajeA3L2.startPulsado = true;
			PersonajeA3L5.startPulsado = true;
			pausarA3.pauseHabilitado = false;
			// espero is not reset here, so the wait only happens if espero is still true from
			// earlier.
			this.StartCoroutine(this.esperarPause());
			UnityEngine.Application.LoadLevel(this.esteArea);
			UnityEngine.Time.timeScale = 1;
			this.referencia = UnityEngine.GameObject.FindWithTag("Player");
			PersonajeA3 player2;
			player2 = (PersonajeA3) this.referencia.GetComponent("PersonajeA3");
			PersonajeA3.activarPergamino();
			PersonajeA3L2.activarPergamino();
			PersonajeA3L5.activarPergamino();
			objetoPausaA3 botonPausa;
			botonPausa = (objetoPausaA3) this.GetComponent("objetoPausaA3");
			objetoPausaA3.pulsado = false;
		}
		if (UnityEngine.Input.GetButton("Fire2") && pausarA3.pauseHabilitado)
		{
			// The Fire2 key resumes the same way as the Retry button.
			pausarA3.espero = true;
			DuracionInvisible.contar = true;
			this.StartCoroutine(this.esperarPause());
			pausarA3.pauseHabilitado = false;
			PersonajeA3.startPulsado = true;
			PersonajeA3L2.startPulsado = true;
			PersonajeA3L5.startPulsado = true;
			objetoPausaA3.mostrar = true;
			pausarA3.parar = false;
			// Setting playPulsado with parar false is exactly what the resume branch checks on the
			// next frame.
			pausarA3.playPulsado = true;
		}
		UnityEngine.Debug.Log(pausarA3.pauseHabilitado);
	}
	
	/// <summary>
	/// Waits one second of scaled time, then sets usarPoderes on the three character classes. When
	/// started from Retry the game is still at timeScale 0, so the second only begins counting once
	/// the next Update restores time. If espero is already false, it ends at once and sets nothing.
	/// </summary>
	public virtual System.Collections.IEnumerator esperarPause()
	{
		if (pausarA3.espero)
		{
			// Cleared before the wait, so another start during that second ends immediately
			// instead of running a second timer.
			pausarA3.espero = false;
			yield return new UnityEngine.WaitForSeconds(1);
			PersonajeA3.usarPoderes = true;
			PersonajeA3L2.usarPoderes = true;
			PersonajeA3L5.usarPoderes = true;
		}
	}
	
	public virtual System.Collections.IEnumerator pausarJuego()
	{
		// Uses scaled time; it has to start before the resume sets timeScale back to 0, and a
		// resume stops it by name, so it cannot freeze the game once the menu has slid out.
		yield return new UnityEngine.WaitForSeconds(1);
		// Freezing scaled time also halts iTween moves and WaitForSeconds. OnGUI keeps running, so
		// the buttons stay clickable.
		UnityEngine.Time.timeScale = 0;
	}
	
	/// <summary>
	/// Draws the menu every frame, open or closed. While closed the pieces sit at y = -alto,
	/// outside the visible area, so they can be neither seen nor clicked.
	/// </summary>
	public virtual void OnGUI()
	{
		UnityEngine.GUI.depth = 0;
		UnityEngine.GUI.skin = this.aspecto;
		// ScaleToFit keeps texturaMuerte's aspect ratio inside a tamx × tamy box whose corner
		// follows referenciaMuerte.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.referenciaMuerte.transform.position.x, this.referenciaMuerte.transform.position.y, this.tamx, this.tamy), this.texturaMuerte, UnityEngine.ScaleMode.ScaleToFit);
		// Retry does not resume directly: it raises flags, and the next Update slides the menu out
		// and restores time.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.referenciaRetry.transform.position.x, this.referenciaRetry.transform.position.y, this.retry.width * this.prop, this.retry.height * this.prop), this.retry))
		{
			DuracionInvisible.contar = true;
			pausarA3.espero = true;
			this.StartCoroutine(this.esperarPause());
			pausarA3.pauseHabilitado = false;
			PersonajeA3.startPulsado = true;
			PersonajeA3L2.startPulsado = true;
			PersonajeA3L5.startPulsado = true;
			objetoPausaA3.mostrar = true;
			pausarA3.parar = false;
			pausarA3.playPulsado = true;
		}
		// Reloads the scene named in esteArea, the same path as the Jump key, and clears
		// objetoPausaA3.pulsado.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.referenciaMainMenu.transform.position.x, this.referenciaMainMenu.transform.position.y, this.mainMenu.width * this.prop, this.mainMenu.height * this.prop), this.mainMenu))
		{
			PersonajeA3.startPulsado = true;
			PersonajeA3L2.startPulsado = true;
			PersonajeA3L5.startPulsado = true;
			UnityEngine.Application.LoadLevel(this.esteArea);
			UnityEngine.Time.timeScale = 1;
			this.referencia = UnityEngine.GameObject.FindWithTag("Player");
			PersonajeA3 player;
			player = (PersonajeA3) this.referencia.GetComponent("PersonajeA3");
			PersonajeA3.activarPergamino();
			PersonajeA3L2.activarPergamino();
			PersonajeA3L5.activarPergamino();
			objetoPausaA3 botonPausa;
			botonPausa = (objetoPausaA3) this.GetComponent("objetoPausaA3");
			objetoPausaA3.pulsado = false;
		}
	}
	
	/// <summary>
	/// Only raises parar; the slide-in and the freeze follow from Update.
	/// </summary>
	public static void pausando()
	{
		pausarA3.parar = true;
	}
	
	/// <summary>
	/// Withdraws a request Update has not handled yet. Once pausarJuego has started, clearing parar
	/// no longer prevents the freeze.
	/// </summary>
	public static void noPausando()
	{
		pausarA3.parar = false;
	}
	
}
