/*
 * Unlocks area-0 walls. While the static comenzarDestruir is set, Update calls estrellasTotales
 * each frame, which reads PlayerPrefs keys for nivel 1 to 3. It starts romper to break the wall
 * into fragments once and destroys muro when the nivelMuro key is 1. Level 2 also enables a video
 * trigger, and level 3 swaps in the tender cube, a one-time dialog and its trigger. The camera
 * ease and camera switching work as in DesbloqueoMuros.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class DesbloqueoMurosA0 : MonoBehaviour
{
	public int nivel;
	public GameObject muro;
	public GameObject estrella;
	public GameObject cherry;
	public GameObject cuboTender;
	public GameObject triggerTender;
	public GameObject dialogoGalrero;
	public AudioClip escombros;
	public GameObject refMuro;
	public Transform fragmentoMuro;
	public GameObject camaraJuego;
	public GameObject camaraMuro;
	public GameObject camMuros;
	public string nivelMuro ="bloqA0L2";
	public string muroBloque = "Ma0l1";
	private GameObject pj ;
	private PlayerScript bloquear;
	private int estrellasRequeridas;
	private bool primeraVez = true;
	private bool LerpIda = false;
	private bool LerpVuelta = false;
	private float toIn;
	private bool sonar = true;
	/// <summary>
	/// 200 slots, which fixes the fragment and rubble-clip counts in romper.
	/// </summary>
	private Transform[]arrayMuritos = new Transform [200];
	private Vector3 endPoint;
	private Vector3 startPoint;
	
	public float duracionIda = 1f;
	public float duracionVuelta = 1f;
	public int tiempoIda = (int) 1f;
	public int tiempoVuelta = (int) 3f;
	private bool destruye = true;
	private float startTime;
	public static bool comenzarDestruir = false;


	public GameObject triggerVideo;

	public virtual void Update ()
	{
		if(comenzarDestruir){
			// estrellasTotales is called here only for what it does to the scene; the test itself
			// changes nothing.
			if(estrellasRequeridas <=estrellasTotales()){
			}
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
		// Only an unlocked wall is destroyed, two seconds after destruye is cleared so
		// estrellasTotales no longer removes it first.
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
	/// Returns 0 in every case; levels outside 1 to 3 only get the triggerTender check.
	/// </summary>
	public virtual int estrellasTotales ()
	{
		int estrellasMino = 0;
	
		// Once "triggerTender" is saved as 1 the trigger is destroyed, and level 3 below only
		// re-enables it while that key is 0.
		if(PlayerPrefs.GetInt("triggerTender")==1 )
			Destroy(triggerTender);
		
		if(nivel ==1){
			// For level 1 the completion key has no effect; only the nivelMuro check below acts.
			if(PlayerPrefs.GetInt("a0l1")==1 ){
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
			}
		}
			
		if(nivel ==2){
			if(PlayerPrefs.GetInt("a0l2")==1 ){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				// triggerVideo is switched on in the same step that removes the wall.
				this.triggerVideo.active =true;
				Object.Destroy(this.muro);
			}
		}
		
		if(nivel ==3){
			if(PlayerPrefs.GetInt("a0s1")==1 ){
				StartCoroutine(romper());
			}
			if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
				Object.Destroy(this.muro);
				Object.Destroy(this.cherry);
				cuboTender.SetActive(true);
				// The dialog key spelled "dialogoGalreRo" is written before the dialog is shown, so
				// it appears at most once per saved profile.
				if(PlayerPrefs.GetInt("dialogoGalreRo")==0){
					PlayerPrefs.SetInt("dialogoGalreRo", 1);
					dialogoGalrero.active=true;
				}
				// The tender trigger is shown only while its key is still 0.
				if(PlayerPrefs.GetInt("triggerTender") == 0)
					triggerTender.SetActive(true);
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
				// Fragments spread randomly in x around refMuro and stack one tamTuil3 apart in y,
				// e.g. the piece with i = 9 sits 9 tiles above it.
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
			// About one rubble clip per frame, since a 0.002 s wait cannot resume within the same
			// frame.
			AudioSource.PlayClipAtPoint(escombros,new Vector3(14,2,0));
		 	yield return new WaitForSeconds(0.002f);
		}
	}
	
	public virtual void cambiarCamara (string camara)
	{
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
