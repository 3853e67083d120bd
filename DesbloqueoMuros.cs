/*
 * Opens a level's blocking wall from saved progress once the shared comenzarDestruir flag is
 * raised. After that, Update calls estrellasTotales every frame. estrellasTotales looks up a
 * completion key for nivel and starts romper, which spawns a column of fragments with rubble
 * sounds once. It also destroys muro outright when the nivelMuro key is 1. A camera can be eased
 * out and back, after which the game camera returns and destruirMuro removes the wall after a
 * delay; Start must run before Update, which reads pj.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class DesbloqueoMuros : MonoBehaviour
{
	public int nivel;
	public GameObject muro;
	public GameObject estrella;
	public AudioClip escombros;
	public GameObject refMuro;
	public Transform fragmentoMuro;
	public GameObject camaraJuego;
	public GameObject camaraMuro;
	public GameObject camMuros;
	/// <summary>
	/// PlayerPrefs key whose value 1 marks this wall as unlocked.
	/// </summary>
	public string nivelMuro = "bloqA1L2";
	public string muroBloque = "Ma1l1";
	private GameObject pj ;
	private PlayerScript bloquear;
	private int estrellasRequeridas;
	private bool primeraVez = true;
	private bool LerpIda = false;
	private bool LerpVuelta = false;
	private float toIn;
	private bool sonar = true;
	/// <summary>
	/// Its length of 200 sets how many fragments romper spawns and how many rubble clips it plays.
	/// </summary>
	private Transform[]arrayMuritos = new Transform [200];
	private Vector3 endPoint;
	private Vector3 startPoint;
	
	public float duracionIda = 1f;
	public float duracionVuelta = 1f;
	public int tiempoIda = (int) 1f;
	/// <summary>
	/// Cleared by destruirMuro, so estrellasTotales stops destroying the wall immediately and the
	/// two-second delay decides when it goes instead.
	/// </summary>
	private bool destruye = true;
	private float startTime;
	/// <summary>
	/// Static, so one assignment switches the per-frame checks on for every instance at once.
	/// </summary>
	public static bool comenzarDestruir = false;
	public GameObject secuenciaBoss;
	public GameObject secuencia8;

	public virtual void Update ()
	{
		
		if(comenzarDestruir){
			// The comparison has an empty body; the call is made for its side effects, starting
			// the rubble or removing walls each frame the flag is on.
			if(estrellasRequeridas <=estrellasTotales()){
				
			}
			// SmoothStep eases the elapsed fraction: with duracionIda 1 and 0.5 s since Start the
			// camera is at the midpoint, and after 1 s it rests on endPoint.
			if(LerpIda)
				camMuros.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
			
			if(LerpVuelta){
				camMuros.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
				if( ((Time.time - toIn)/duracionVuelta) >= 1){
					camMuros.transform.parent = pj.transform;
					camMuros.active = false;
					camaraJuego.active =true;
					StartCoroutine(destruirMuro());
				}
			}	
			
		
		}	
		
	}
	
	public virtual IEnumerator destruirMuro ()
	{
		if(PlayerPrefs.GetInt(nivelMuro)==1 ){
			destruye =false;
			yield return new WaitForSeconds(2);
			Object.Destroy(muro);
		}
	}
	
	public virtual void Start ()
	{
		 pj = GameObject.FindWithTag("Player");
		 bloquear = (PlayerScript) pj.GetComponent("PlayerScript");
		 startTime = Time.time;
	}
	
	/// <summary>
	/// Always returns 0; Update calls it for its side effects. Levels 1 to 11 each check their own
	/// completion key, e.g. nivel 3 reads "a1s2"; other values of nivel do nothing.
	/// </summary>
	public virtual int estrellasTotales ()
	{
		int estrellasMino = 0;
		
		if(nivel==1){
			if(PlayerPrefs.GetInt("a1l1")==1){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}if(nivel==2){
			if(PlayerPrefs.GetInt("a1l2")==1){
				StartCoroutine(romper());
			}	
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}
		
		if(nivel==3){
			if(PlayerPrefs.GetInt("a1s2")==1){
				// Only level 3 also clears the static Decfade.decfade.
				Decfade.decfade=false;
				StartCoroutine(romper());
			}	
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){

				Object.Destroy(this.muro);
			}
		}
		if(nivel==4){
			if(PlayerPrefs.GetInt("a1l3")==1){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}
		if(nivel==5){
			if(PlayerPrefs.GetInt("a1l4")==1){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}
		if(nivel==6){
			if(PlayerPrefs.GetInt("a1l5")==1){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}
		if(nivel==7){
			if(PlayerPrefs.GetInt("a1l6")==1){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}
		if(nivel==8){
			if(PlayerPrefs.GetInt("a1l7")==1){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}
		if(nivel==9){
			if(PlayerPrefs.GetInt("a1l8")==1){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}
		if(nivel==10){
			if(PlayerPrefs.GetInt("a1l9")==1){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}
		
		if(nivel==11){
			if(PlayerPrefs.GetInt("a1s3")==1){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}
		return estrellasMino;
	}
	
	public virtual IEnumerator romper ()
	{
		// primeraVez keeps the per-frame restarts from breaking the wall again.
		if(!primeraVez) yield break;
		primeraVez = false;
		Transform objetoPiedra;
		Vector3 objetoPos;
		alphaMurito alphaMu;
		for(int i = 0; i<arrayMuritos.Length; ++i){
				// x is random within half a tamTuil3 of refMuro and z is tamTuil3/8 less; y is
				// then set i tiles up, so the pieces stack into a column, e.g. i = 3 lands at
				// refMuro.y + 3 * tamTuil3.
				objetoPiedra = (Transform) Instantiate(fragmentoMuro,new Vector3( Random.Range( refMuro.transform.position.x-TamTuiles.tamTuil3/2, refMuro.transform.position.x+TamTuiles.tamTuil3/2 ),
									 refMuro.transform.position.y, refMuro.transform.position.z-TamTuiles.tamTuil3/8), Quaternion.identity) ;
									arrayMuritos[i]=objetoPiedra;
									objetoPos = objetoPiedra.transform.position;
									objetoPos.y =refMuro.transform.position.y + (i) * TamTuiles.tamTuil3; 
									objetoPiedra.transform.position = objetoPos;
									objetoPiedra.transform.parent = refMuro.transform;
									alphaMu  =(alphaMurito) objetoPiedra.GetComponent("alphaMurito");
									alphaMu.concierto=true;
									
			}
		for(int i = 0; i <arrayMuritos.Length; ++i){
			// All clips play at one fixed world point; a 0.002 s wait resumes no sooner than the
			// next frame, so roughly one clip starts per frame.
			AudioSource.PlayClipAtPoint(escombros,new Vector3(14,2,0));
		
		 yield return new WaitForSeconds(0.002f);
		}
	
	}
	
	public virtual void cambiarCamara (string camara)
	{
		// Strings other than "juego" and "muro" leave both cameras as they are.
		switch (camara){
			case "juego":
				camaraJuego.active = true;
				camaraMuro.active = false;
				break;
			case "muro": 
				camaraJuego.active = false;
				camaraMuro.active = true;
				break;			
		}
	}
}
