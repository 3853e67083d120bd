using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

[Serializable]
public partial class refMuerte : MonoBehaviour
{
	//Variables para la muerte del personaje y perder

	public Texture texturaMuerte;
	public string esteNivel;
	public string esteArea;
	public Texture retry;
	public Texture mainMenu;
	//Textura cuando pierdas vidas y tengas monedas para recuperar una
	public Texture texturaResucitar;
	public GUISkin aspecto;
	public AudioClip hasPerdido;
	private GameObject prota;
	private GameObject referenciaNivel;
	private int fontSizeCrono;
	[NonSerialized]
	public static bool mata = false;
	[NonSerialized]
	public static bool suena = false;
	[NonSerialized]
	public static bool suenaRayo = false;
	//Variable que almacena el protagonista
	[NonSerialized]
	public static GameObject PlayerObject;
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
	public GameObject referenciaMuerte;
	private float finalRefMuerte;
	public GameObject referenciaMainMenu;
	private float finalRefMainMenu;
	public GameObject referenciaRetry;
	private float finalRefRetry;
	private GameObject referenciaPausa;
	[NonSerialized]
	public static GameObject objetoAnimado;
	[NonSerialized]
	public static rayoShinobito rayo;
	[NonSerialized]
	public static Vigilante shinobito;
	[NonSerialized]
	public static bool explota = false;
	public AudioClip audioRayo;
	//Audio del rayo del vigilante
	[NonSerialized]
	public static AudioClip rayoVigilante;
	//Espero para que no se esté llamando al audio en todos lados
	private bool esperar;
	//Espero para que no se eatñe llamando al audio en todos lados
	private bool suenaPerder;
	//Disparo del rayo del vigilante
	[NonSerialized]
	public static bool matame = false;
	public Rigidbody disparo;
	[NonSerialized]
	public static Rigidbody disparoVigilante;
	[NonSerialized]
	public static GameObject camaraJuego;
	private GameObject camara;
	private float finalRefResucitar;
	public GameObject referenciaResucitar;
	public GameObject arriba;
	//Protagonista que se va subir a las luces
	public GameObject protaResucitar;
	/// <summary>
	/// Set true in esperarTiempo when the defeat panel comes in.
	/// </summary>
	private bool habilitarBotonesSamsung;
	private bool habilitarBotonResucitar;

	//Variable que habilita el botón get resucitar cuando se pierde la pantalla
	[NonSerialized]
	public static bool habilitarBotonGetResucitar = false;

	private float finalRefComprar;
	public GameObject referenciaComprar;
	public Texture getRevive;
	private bool usado;
	public refMuerte()
	{
		this.esperar = true;
		this.suenaPerder = true;
		this.tiempoBotones = true;
	}


	[NonSerialized]
	public static bool subirBotones;
	static refMuerte()
	{
		matame = false;
		subirBotones = false;
	}
	private bool tiempoBotones;
	[NonSerialized]
	public static bool mostrarPerdido;
	public virtual void Awake()
	{
		// Statics survive scene loads, so they are reset here for each new level.
		habilitarBotonGetResucitar = false;
		habilitarBotonesSamsung = false;
		habilitarBotonResucitar = false;
		//Cogiendo la referencia
		objetoAnimado = (GameObject) GameObject.FindWithTag("arriba");
		this.camara = (GameObject) GameObject.FindWithTag("MainCamera");
		camaraJuego = this.camara;
		//Tamaño de la fuente del temporizador
		this.fontSizeCrono = 42;
		//Justo en el Awake cuando llame la primera va a coger el ancho y lo va a transformar
		this.ancho = (float) UnityEngine.Screen.width;
		this.alto = (float) UnityEngine.Screen.height;
		this.tamx = this.ancho * 14 / 16;
		this.tamy = this.alto * 14 / 16;
		this.anchoMuerte = (float) this.texturaMuerte.width;
		this.altoMuerte = (float) this.texturaMuerte.height;
		this.prop = (float) 0.8;
		// Same scale steps as the pause screen: 0.4 below 584 high, 1 above 800, otherwise 0.8.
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
		mostrarPerdido = false;
		// Inspector values are copied into statics so the static matarVigilante can use them
		// without an instance.
		rayoVigilante = this.audioRayo;
		rayo = (rayoShinobito) this.GetComponent("rayoShinobito");
		shinobito = (Vigilante) this.GetComponent("Vigilante");
		disparoVigilante = this.disparo;
		mata = false;
		this.prota = UnityEngine.GameObject.FindWithTag("Player");
		PlayerObject = this.prota;
		//coloco en la posición adecuada la referencia de la muerte
		Vector3 posMuerte = this.referenciaMuerte.transform.position;
		posMuerte.x = this.ancho / 16;
		posMuerte.y = -this.alto * 16 / 16;
		this.referenciaMuerte.transform.position = posMuerte;
		this.finalRefMuerte = this.alto / 16;
		//coloco en la posición adecuada la referencia del MainMenu
		Vector3 posMainMenu = this.referenciaMainMenu.transform.position;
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
		//Para el elemento de resucitar
		Vector3 posResucitar = this.referenciaResucitar.transform.position;
		// Revive and buy share one position just left of centre; only one of them is ever tweened
		// in.
		posResucitar.x = this.ancho / 2 - this.ancho / 96;
		posResucitar.y = -this.alto * 16 / 16;
		this.referenciaResucitar.transform.position = posResucitar;
		this.finalRefResucitar = this.alto * 6 / 16;
		//Para el elemento de comprar
		Vector3 posComprar = this.referenciaComprar.transform.position;
		posComprar.x = this.ancho / 2 - this.ancho / 96;
		posComprar.y = -this.alto * 16 / 16;
		this.referenciaComprar.transform.position = posComprar;
		this.finalRefComprar = this.alto * 6 / 16;
		this.rectFailed = new Rect(this.ancho * 14 / 16, this.alto / 16, this.tamx, this.tamy);
		this.rectRetry = new Rect(this.ancho / 2 - this.retry.width * this.prop * 10 / 16, this.alto * 10 / 16, this.retry.width * this.prop, this.retry.height * this.prop);
		this.rectMainMenu = new Rect(this.ancho / 2 + this.mainMenu.width * this.prop * 10 / 16, this.alto * 10 / 16, this.mainMenu.width * this.prop, this.mainMenu.height * this.prop);
	}

	/// <summary>
	/// Starts true from the constructor and is cleared on first run, so powers are re-enabled at
	/// most once per instance.
	/// </summary>
	public virtual IEnumerator esperarBotones()
	{
		if (this.tiempoBotones)
		{
			this.tiempoBotones = false;
			yield return new WaitForSeconds((float) 1);
			PersonajeA1L9.usarPoderes = true;
			Personaje.usarPoderes = true;
		}
	}

	public virtual IEnumerator sonarPerder()
	{
		return new LoseSoundGenerator(this).GetEnumerator();
	}

	public virtual IEnumerator esperarTiempo()
	{
		// The 1.5 second delay lets the death play out before the panels slide down.
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(this.referenciaMuerte, iTween.Hash(new object[] {"y", this.finalRefMuerte, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}));
		iTween.MoveTo(this.referenciaRetry, iTween.Hash(new object[] {"y", this.finalRefRetry, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}));
		iTween.MoveTo(this.referenciaMainMenu, iTween.Hash(new object[] {"y", this.finalRefMainMenu, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}));
		//Habilitando botones samsung
		this.habilitarBotonesSamsung = true;
		//Se ha usado ya el botón de pausa y las vidas ya no se sumarán a la cartera del jugador
		this.usado = true;
		//Si tengo más de una vida es la opción que me sale sin comprar solamente con vidas que tenga
		if (PlayerPrefs.GetInt("Resucitar") >= 1)
		{
			//Habilito el botón resucitar
			this.habilitarBotonResucitar = true;
			Personaje.usarPoderes = false;
			PersonajeA1L9.usarPoderes = false;
			iTween.MoveTo(this.referenciaResucitar, iTween.Hash(new object[] {"y", this.finalRefResucitar, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}));
		}
		//Si no tengo vidas para consumir le sale la opción de comprar
		else
		{
			//Habilito el botón comprar
			habilitarBotonGetResucitar = true;
			iTween.MoveTo(this.referenciaComprar, iTween.Hash(new object[] {"y", this.finalRefComprar, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}));
		}
	}

	/// <summary>
	/// Marks the death without the lose sound; mataTrampa sets the same flag with sound.
	/// </summary>
	public static void matar()
	{
		mata = true;
		suena = false;
	}

	//En caso de que el enemigo sea un vigilante
	public static IEnumerator matarVigilante()
	{
		explota = true;
		if (explota)
		{
			yield return new WaitForSeconds((float) 1);
			explota = false;
			// The camera is detached so it stays put instead of following the player during the
			// beam kill.
			camaraJuego.transform.parent = null;
			PlayerScript mover = (PlayerScript) PlayerObject.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			suenaRayo = true;
			rayoShinobito.startPoint = Vigilante.posVigilante;
			// The shot is spawned at the guard's stored position with no rotation; rayoShinobito
			// gets the same start point just before.
			UnityEngine.Object.Instantiate(disparoVigilante, Vigilante.posVigilante, Quaternion.Euler((float) 0, (float) 0, (float) 0));
			rayoShinobito.reproducir = true;
			Debug.Log("MORIR " + mata + "PERSONAJE " + PlayerObject);
			matame = true;
			suena = true;
		}
	}

	//En caso de que la causa de la muerte sea una trampa
	public static void mataTrampa()
	{
		mata = true;
		suena = true;

	}

	public static void nomatar()
	{
		mata = false;
	}

	public virtual void matar2()
	{
		Debug.Log("muereteeee");
		mata = true;
	}

	[Serializable]
	internal sealed partial class LoseSoundGenerator : GenericGenerator<WaitForSeconds>
	{
		internal refMuerte owner;

		/// <summary>
		/// Holds the refMuerte instance so the lose sound enumerator can reach its fields.
		/// </summary>
		public LoseSoundGenerator(refMuerte self_)
		{
			this.owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new LoseSoundEnumerator(this.owner);
		}

		[Serializable]
		internal sealed partial class LoseSoundEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal refMuerte owner;

			public LoseSoundEnumerator(refMuerte self_)
			{
				this.owner = self_;
			}
		}
	}
}
