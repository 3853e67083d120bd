/*
 * Tracks a boss's remaining hits in static fields that other classes share, and shows them on
 * screen. Other code calls the static restar, which spawns muerte2 at a fixed point, lowers vida
 * and sets golpea; the next Update then spawns muerte at this object and clears golpea. Every
 * frame, Update swaps the textures of each boss part to match vida. At zero it spawns muerte, sets
 * Batallaboss3.estado to 3 and removes this component. OnGUI draws the boss name at a position
 * that Start computes from the screen width.
 */
using UnityEngine;

public class bossa3 : MonoBehaviour {

	public GUISkin aspecto;
	
	public Rigidbody muerte;
	public GameObject boss;
	/// <summary>
	/// Static copy of muerte so that the static restar can reach it. It is only assigned in Start,
	/// so Start has to run before restar is called.
	/// </summary>
	public static Rigidbody muerte2;
	
	public static int vida=3;
	public static bool golpeado=false;
	public static bool golpea=false;
	
	
	private float ancho;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	
	private int tamFontInfo;
	
	public GUISkin aspecto2;
	
	private GameObject personaje;
	
	private GameObject referenciaFondo;

	public AudioClip golpe;
		
	public Texture cuerpoIwaVida2;
	public Texture cuerpoIwaVida1;
	public Texture cuerpoIwaVida0;
	
	public Texture cabezaIwaVida2;
	public Texture cabezaIwaVida1;
	public Texture cabezaIwaVida0;
	
	public Texture brazoIwaVida2;
	public Texture brazoIwaVida1;
	public Texture brazoIwaVida0;
	
	public Texture manosIwaVida2;
	public Texture manosIwaVida1;
	public Texture manosIwaVida0;
	
	public GameObject cuerpoIwa;
	public GameObject cabezaIwa;
	public GameObject brazoDerIwa;
	public GameObject LeftArmObject;
	public GameObject manosIwaDer;
	public GameObject manosIwaIzq;
	
	public GameObject manos;
	public GameObject BoxOne;
	public GameObject BoxTwo;
	
	
	// Use this for initialization
	void  Start (){
	
		// vida is static and keeps its value across scene loads, so each new instance resets it to
		// three hits.
		vida=3;
		muerte2=muerte;
		
		// An empty GameObject holds only the label's screen position. On a 1280-wide screen, x =
		// 640 − 40 = 600 and the font is 42, giving a 462×84 box at y = 21. Widths of 960 and 1024
		// use ancho × 13 / 40 instead, which is 332.8 for 1024.
		referenciaFondo = new GameObject();
		ancho= Screen.width;
		alto= Screen.height;
		Vector3 posicionFondo = referenciaFondo.transform.position;
		posicionFondo.x= (ancho /2)-(ancho/32);
		referenciaFondo.transform.position = posicionFondo;
		tamFontInfo=42;
		if(ancho<900){
			tamFontInfo=32;
		}
		if(ancho>1500){
			tamFontInfo=62;
		}
		if(ancho==960 || ancho==1024){
			Debug.Log("HOLAAAAAA IPAD");
			posicionFondo = referenciaFondo.transform.position;
			posicionFondo.x=(ancho * 13)/40;
			referenciaFondo.transform.position = posicionFondo;
		}
		tamFondox=11*tamFontInfo;
		tamFondoy=2*tamFontInfo;
		posicionFondo = referenciaFondo.transform.position;
		posicionFondo.y=0.5f * tamFontInfo;
		referenciaFondo.transform.position = posicionFondo;
	}
	
	// Update is called once per frame
	void  Update (){
		personaje = GameObject.FindWithTag("Player");
		
		if (vida==2){
			// Both arm objects and both hand objects share the arm texture, while manos, BoxOne
			// and BoxTwo share the hand texture.
			cuerpoIwa.renderer.material.SetTexture("_MainTex", cuerpoIwaVida2);
			cabezaIwa.renderer.material.SetTexture("_MainTex", cabezaIwaVida2);
			brazoDerIwa.renderer.material.SetTexture("_MainTex", brazoIwaVida2);
			LeftArmObject.renderer.material.SetTexture("_MainTex", brazoIwaVida2);
			manosIwaDer.renderer.material.SetTexture("_MainTex", brazoIwaVida2);
			manosIwaIzq.renderer.material.SetTexture("_MainTex", brazoIwaVida2);
			manos.renderer.material.SetTexture("_MainTex", manosIwaVida2);
			BoxOne.renderer.material.SetTexture("_MainTex", manosIwaVida2);
			BoxTwo.renderer.material.SetTexture("_MainTex", manosIwaVida2);
		}	
		
		if (vida==1){
			cuerpoIwa.renderer.material.SetTexture("_MainTex", cuerpoIwaVida1);
			cabezaIwa.renderer.material.SetTexture("_MainTex", cabezaIwaVida1);
			brazoDerIwa.renderer.material.SetTexture("_MainTex", brazoIwaVida1);
			LeftArmObject.renderer.material.SetTexture("_MainTex", brazoIwaVida1);
			manosIwaDer.renderer.material.SetTexture("_MainTex", brazoIwaVida1);
			manosIwaIzq.renderer.material.SetTexture("_MainTex", brazoIwaVida1);
			manos.renderer.material.SetTexture("_MainTex", manosIwaVida1);
			BoxOne.renderer.material.SetTexture("_MainTex", manosIwaVida1);
			BoxTwo.renderer.material.SetTexture("_MainTex", manosIwaVida1);
		}	
		
		// Destroy(this) removes only this component, so Update stops after this frame. The boss
		// GameObject stays in the scene with its zero-hit textures.
		if(vida<=0) {
			cuerpoIwa.renderer.material.SetTexture("_MainTex", cuerpoIwaVida0);
			cabezaIwa.renderer.material.SetTexture("_MainTex", cabezaIwaVida0);
			brazoDerIwa.renderer.material.SetTexture("_MainTex", brazoIwaVida0);
			LeftArmObject.renderer.material.SetTexture("_MainTex", brazoIwaVida0);
			manosIwaDer.renderer.material.SetTexture("_MainTex", brazoIwaVida0);
			manosIwaIzq.renderer.material.SetTexture("_MainTex", brazoIwaVida0);
			manos.renderer.material.SetTexture("_MainTex", manosIwaVida0);
			BoxOne.renderer.material.SetTexture("_MainTex", manosIwaVida0);
			BoxTwo.renderer.material.SetTexture("_MainTex", manosIwaVida0);
			Instantiate(muerte, transform.position, transform.rotation);
				Batallaboss3.estado = 3;
              Destroy(this);
		}	              	
		
		// Each hit therefore produces two muerte instances: one from restar at the fixed point and
		// one here at the boss's position.
		if(vida<=2 && golpea){
			Instantiate(muerte, transform.position, transform.rotation);
			golpea =false;
		}
	}
	
	void OnGUI() {
		
		// personaje is refreshed in Update, so the label shows only while a Player-tagged object
		// exists.
		if (personaje != null) {
			GUI.skin = aspecto2;
			aspecto2.label.fontSize=tamFontInfo;
			GUI.Label(new Rect( referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy),"Iwayama");
			GUI.skin = aspecto;
		}	
	}
	
	  public static void restar(){
        Instantiate(muerte2, new Vector3(120.6441f, 72.19515f, 273.4203f), Quaternion.Euler(new Vector3(0,0,0)));
        golpeado=true;
        golpea=true;
        vida--;
    }
}
