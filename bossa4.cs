/*
 * Tracks the hits of a boss labelled Alpha in static fields and swaps its head and mouth textures
 * to match. Other code calls restar to spend a hit. When vida reaches zero, Update starts the
 * morir coroutine. morir plays sounds, spawns muerte, moves BatallaBossA4 to state 5 with
 * aparecerAlpha set, and destroys this object along with triggerAlpha.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bossa4 : MonoBehaviour {
	
	public GUISkin aspecto;
	
	public Rigidbody muerte;
	public static Rigidbody muerte2;
	
	public static int vida=1;
	public static bool golpeado=false;
	public static bool golpea=false;
	public GameObject boss;
	
	private int estado=0;
	
	public GameObject triggerAlpha;
	
	private BatallaBossA4 codalpha;
	
	private float ancho;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	
	private int tamFontInfo;
	
	public GUISkin aspecto2;
	
	private GameObject referenciaFondo;
	
	bool mueres=true;
	
	private GameObject personaje; 
	
	public AudioClip golpe;
	public AudioClip dolor;
	public AudioClip explosion;
	
	public Texture alphaVida2;
	public Texture bocaAlphaVida2;
	public Texture alphaVida1;
	public Texture bocaAlphaVida1;
	public Texture alphaVida0;
	public Texture bocaAlphaVida0;
	public GameObject cabeza;
	public GameObject boca;
	
	// Use this for initialization
	void  Start (){
		// Overrides the field's initial value of 1, so the fight always starts at three hits.
		vida=3;
		muerte2=muerte;
		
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
		
		if (vida==2){
			cabeza.renderer.material.SetTexture("_MainTex", alphaVida2);
			boca.renderer.material.SetTexture("_MainTex", bocaAlphaVida2);
		}	
		if (vida==1){
			cabeza.renderer.material.SetTexture("_MainTex", alphaVida1);
			boca.renderer.material.SetTexture("_MainTex", bocaAlphaVida1);
		}	
		// Update keeps starting morir every frame while vida is at or below zero. The mueres flag
		// makes every run after the first return at once.
		if(vida<=0) {
			cabeza.renderer.material.SetTexture("_MainTex", alphaVida0);
			boca.renderer.material.SetTexture("_MainTex", bocaAlphaVida0);
			StartCoroutine(morir());
		}	              	
		
		if(vida<=2 && golpea){
			Instantiate(muerte, transform.position, transform.rotation);
			golpea =false;
		}
	}
	
	void OnGUI() {
		personaje = GameObject.FindWithTag("Player");
		// The name label appears only in BatallaBossA4 state 2, while the boss has hits left and a
		// Player-tagged object exists.
		if (BatallaBossA4.estado==2 && vida>=1 && personaje != null) {
			GUI.skin = aspecto2;
			aspecto2.label.fontSize=tamFontInfo;
			GUI.Label(new Rect( referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy),"Alpha");
			GUI.skin = aspecto;
		}
	}
  
     /// <summary>
     /// Spawns muerte2 at a fixed point, and the next Update adds a muerte at the boss, so each hit
     /// yields two instances.
     /// </summary>
     public static void restar(){
        Instantiate(muerte2, new Vector3(120.6441f, 72.19515f, 273.4203f), Quaternion.Euler(new Vector3(0,0,0)));
        golpeado=true;
        golpea=true;
        vida--;
    }
  
	/// <summary>
	/// The explosion sound plays 0.5 seconds before the pain sounds and the spawn. Destroy is
	/// deferred to the end of the frame, so all three Destroy calls still run after the component
	/// itself is marked for destruction.
	/// </summary>
	public IEnumerator morir(){
		if(mueres){
			mueres=false;
			audio.PlayOneShot(explosion);
	    	yield return new WaitForSeconds (0.5f);
				audio.PlayOneShot(dolor);
              	Instantiate(muerte, transform.position, transform.rotation);	
				audio.PlayOneShot(dolor);
				BatallaBossA4.estado = 5;
				BatallaBossA4.aparecerAlpha = true;
              Destroy(this);
              Destroy(gameObject);
              Destroy(triggerAlpha);
          }
	}
}
