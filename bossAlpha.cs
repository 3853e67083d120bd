/*
 * Runs the Omega boss's health and defeat sequence. Health lives in the static vida. The static
 * restar lowers it, spawns muerte2 at a fixed spot and raises golpea. Update maps vida to head and
 * mouth textures and spawns muerte after a hit. At vida 0 or below, Update starts cambiarCamara,
 * which runs once, plays explosions and sets BatallaBossA4.estado to 3. OnGUI labels the boss
 * while estado is 4.
 */
using UnityEngine;
using System.Collections;

public class bossAlpha : MonoBehaviour 
{
	public GUISkin aspecto = null;
	public Rigidbody muerte;
	/// <summary>
	/// Set from muerte in Start so that the static restar, which cannot read instance fields, has a
	/// prefab to spawn.
	/// </summary>
	[System.NonSerialized]
	public static Rigidbody muerte2;
	[System.NonSerialized]
	public static bool golpeado;
	[System.NonSerialized]
	public static bool golpea;
	/// <summary>
	/// Update starts cambiarCamara on every frame once vida is 0 or below, and only the first run
	/// passes this flag.
	/// </summary>
	private bool cambiada = true;
	
    public GameObject boss;
    private BatallaBossA4 codalpha;
	
	public GameObject triggerOmega;
	
	public Camera camaraOmega;
	public Camera camaraJuego;
	
	public Rigidbody explosionGrande;
	public Rigidbody Explosion;
	public Rigidbody explosionGigante;
	
	/// <summary>
	/// Shared by all instances. Start resets it to 3, and restar lowers it with no floor.
	/// </summary>
	[System.NonSerialized]
	public static int vida = 3;
	
	private float ancho;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	public GUISkin aspecto2 = null;

	private GameObject referenciaFondo;

	private GameObject personaje;
	
	public AudioClip golpe;
	public AudioClip dolor;
	public AudioClip explosionMultiple;
	public AudioClip bomba;
	
	public GameObject boca;
	public GameObject cabeza;
	
	public Texture omegaVida2;
	public Texture bocaOmegaVida2;
	public Texture omegaVida1;
	public Texture bocaOmegaVida1;
	public Texture omegaVida0;
	public Texture bocaOmegaVida0;
	
	
	public GameObject cabezaOmega;
    public GameObject bocaOmega;


	public void Start()
	{
		vida = 3;
		golpeado = false;
		muerte2 = muerte;
		codalpha = (BatallaBossA4)gameObject.GetComponent("BatallabossA4");	
		
		// Empty object whose position only stores the label's screen coordinates in pixels. At
		// 1280 wide: x = 640 - 40 = 600, font 42, box 462 by 84, y = 21.
		referenciaFondo = new GameObject();
		ancho = Screen.width;
		alto = Screen.height;
		Vector3 posicionFondo = referenciaFondo.transform.position;
		posicionFondo.x = ancho/2-ancho/32;
		referenciaFondo.transform.position = posicionFondo;
		tamFontInfo = 42;
		// Font is 32 below 900 pixels wide, 62 above 1500, and 42 otherwise. Screen size is read
		// only here.
		if(ancho < 900)
			tamFontInfo = 32;
		if(ancho > 1500)
			tamFontInfo = 62;
		// These widths replace x: at 1024 wide, x = 1024 * 13 / 40 = 332.8.
		if(ancho == 960 || ancho == 1024){
			posicionFondo = referenciaFondo.transform.position;
			posicionFondo.x = ancho*13/40;
			referenciaFondo.transform.position = posicionFondo;
		}
		tamFondox = 11*tamFontInfo;
		tamFondoy = 2*tamFontInfo;
		posicionFondo = referenciaFondo.transform.position;
		posicionFondo.y = 0.5f*tamFontInfo;
		referenciaFondo.transform.position = posicionFondo;
	}

	
	void Update () 
    {	
		if(vida == 2){
			cabezaOmega.renderer.material.SetTexture("_MainTex", omegaVida2);
			bocaOmega.renderer.material.SetTexture("_MainTex", bocaOmegaVida2);
		}
		if(vida == 1){
			cabezaOmega.renderer.material.SetTexture("_MainTex", omegaVida1);
			bocaOmega.renderer.material.SetTexture("_MainTex", bocaOmegaVida1);
		}
		if(vida <= 0){		//FIN DE LA BATALLA  FINAL FELICIDADES MUERE OMEGA
			cabezaOmega.renderer.material.SetTexture("_MainTex", omegaVida0);
			bocaOmega.renderer.material.SetTexture("_MainTex", bocaOmegaVida0);
			StartCoroutine(cambiarCamara());
		}
		// restar sets golpea and lowers vida together, so the first hit from 3 leaves 2 and passes
		// this check. Clearing golpea spawns one muerte per hit.
		if(vida <= 2 && golpea){
			Instantiate(muerte, transform.position, transform.rotation);
			golpea = false;
		}
	}
	public IEnumerator cambiarCamara(){
		if(cambiada){
			PlayerScriptA3L4.desactivar();
			PlayerScriptA3L4.noautomatico();
			GameObject.Find("Arriba").animation.Stop();
			
			cambiada = false;
			triggerOmega.SetActive(false);
			camaraOmega.gameObject.SetActive(true);
			camaraOmega.gameObject.GetComponent("AudioListener").active = true;
			audio.PlayOneShot(explosionMultiple);
			camaraJuego.gameObject.SetActive(false);
			
			
			camaraOmega.transform.parent = null;
			Instantiate(explosionGrande, transform.position, Quaternion.Euler(0,0,0));
			// The boss shifts 2 units on x and z, so every later explosion spawns at the new spot.
			Vector3 posicionBoss = transform.position;
			posicionBoss.x = posicionBoss.x - 2;
			posicionBoss.z = posicionBoss.z - 2;
			transform.position = posicionBoss;
			yield return new WaitForSeconds(.5f);
			audio.PlayOneShot(bomba);
			Instantiate(explosionGrande, transform.position, Quaternion.Euler(0,0,0));
			Instantiate(explosionGrande, transform.position, Quaternion.Euler(0,0,0));
			yield return new WaitForSeconds(.5f);
			boca.SetActive(false);
			cabeza.SetActive(false);
			Instantiate(Explosion, transform.position, Quaternion.Euler(0,0,0));
			Instantiate(explosionGrande, transform.position, Quaternion.Euler(0,0,0));
			Instantiate(explosionGrande, transform.position, Quaternion.Euler(0,0,0));
			yield return new WaitForSeconds(.2f);
			audio.PlayOneShot(bomba);
			Instantiate(explosionGigante, transform.position, Quaternion.Euler(0,0,0));
			Instantiate(explosionGigante, transform.position, Quaternion.Euler(0,0,0));
			Instantiate(explosionGigante, transform.position, Quaternion.Euler(0,0,0));
			yield return new WaitForSeconds(.2f);
			audio.PlayOneShot(bomba);
			Instantiate(Explosion, transform.position, Quaternion.Euler(0,0,0));
			Instantiate(explosionGrande, transform.position, Quaternion.Euler(0,0,0));
			Instantiate(explosionGrande, transform.position, Quaternion.Euler(0,0,0));
			audio.PlayOneShot(bomba);
			audio.PlayOneShot(dolor);
			// The waits total 0.5 + 0.5 + 0.2 + 0.2 + 4 = 5.4 seconds before estado changes.
			yield return new WaitForSeconds(4);
			BatallaBossA4.estado = 3;
		}
	}
	
	
	public  void OnGUI()		//Modifica lo que se muestra en la vista del jugador
	{
		// The Player is looked up on every GUI call, so the label vanishes once no Player-tagged
		// object exists.
		personaje = GameObject.FindWithTag ("Player");
		if (BatallaBossA4.estado == 4 && vida >= 1 && personaje != null) 
		{
			GUI.skin = aspecto2;
			// fontSize is written to the aspecto2 skin asset itself, and the skin is switched back
			// to aspecto afterwards.
			aspecto2.label.fontSize = tamFontInfo;
			GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), "Omega");				
			GUI.skin = aspecto;
		}
	}
	
	/// <summary>
	/// Static, so no instance is needed, but muerte2 must already be set by some Start. The spawn
	/// position is fixed, not the boss's.
	/// </summary>
	public static void restar(){
		

		Instantiate(muerte2, new Vector3(120.6441f, 72.19515f, 273.4203f), Quaternion.Euler(new Vector3(0, 0, 0)));
		golpeado = true;
		golpea = true;
		vida--;
	}
	
}
