/*
 * Runs a timed camera fly-through when the player enters this trigger at the matching saved
 * sequence step. It freezes the player, plays cherryA2 on "dama", swaps the game camera for
 * camMuros and eases camMuros to refCamA1L9. After four seconds, esperarTiempo ends the outward
 * move, starts the return and activates dialogoGalrero. LerpIda, LerpVuelta and toIn are static
 * and no per-instance flag guards them, so they drive the Update of every instance at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lerpCamarasA2 : MonoBehaviour {
	
		public GameObject camaraJuego;
        public GameObject camMuros;
        public GameObject refCamA1L9;
		public GameObject dialogoGalrero;
		
		
		
		private GameObject pj;
		private PlayerScript bloquear;
		private int estrellasRequeridas;
        private bool primeraVez = true;
        public static bool LerpIda = false;
        public static bool LerpVuelta = false;
        public static float toIn;
        private bool sonar = true;
        private Transform[] arrayMuritos = new Transform[200];
        private Vector3 endPoint;
        private Vector3 startPoint;
        public float duracionIda = 1f;
        public float duracionVuelta = 1f;
		public int tiempoIda = 1;
		public int tiempoVuelta = 3;
		public int secuenciaActual = 0;
        private float startTime;

		public virtual void Start () {
			
			pj = GameObject.FindWithTag("Player");
			bloquear = (PlayerScript) pj.GetComponent(typeof(PlayerScript));
			startTime = Time.time;
			
		}
		
		//--------------------------LERP--------------------------------
		public virtual void Update(){
			
			//Mientras nos dirigimos a el, que esperara en la "zorra" hasta que llegemos
            if (LerpIda){
                    // With duracionIda 1, the camera arrives after one second and holds at
                    // refCamA1L9 for the remaining three seconds of esperarTiempo's wait.
                    camMuros.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
            }
            //Cuando dejamos de hablar con Ojichan, nos dirigimos de vuelta a el personaje
            if (LerpVuelta){
                    camMuros.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
                    // The return ends at toIn + duracionVuelta. The camera is parented to the
                    // player again, the game camera comes back, and LerpVuelta is cleared so this
                    // block runs only once.
                    if ((Time.time - toIn) / duracionVuelta >= 1){
                            camMuros.transform.parent = pj.transform;
                            camMuros.active = false;
                            camaraJuego.active = true;
                            LerpVuelta = false;
                    }

            }
			
		}
		
		//--------------------------TRIGGERS--------------------------------
		
		public virtual void OnTriggerEnter(Collider hit) 
		{
			// GetInt yields 0 for an unsaved "secuencia", matching the default secuenciaActual of
			// 0.
			if (hit.gameObject.tag == "Player" && PlayerPrefs.GetInt("secuencia")==secuenciaActual){
			
					
					//movimiento de camara
					Porcentaje.mostrarPor=false;
					GameObject.Find("Arriba").animation.Stop();
					GameObject.Find("dama").animation.Play("cherryA2");
                    PlayerScript scrip = (PlayerScript)pj.GetComponent("PlayerScript");           
                    PlayerScript.desactivar();
					camaraJuego.active = false;
					camMuros.active = true;
                    
                    camMuros.transform.parent = null;
                    startPoint = camMuros.transform.position;
                    endPoint = refCamA1L9.transform.position;
                    startTime = Time.time;
                    LerpIda = true;
					// Started after startTime is set, so the four-second wait and the outward lerp
					// begin together.
					StartCoroutine(esperarTiempo());
			}
			
		}
		
		//--------------------------CORRUTINAS--------------------------------
			
		public virtual IEnumerator esperarTiempo() {
			// LerpIda is cleared before LerpVuelta is set, so the two lerps never write the
			// position in the same frame. toIn is taken now, so the return starts from endPoint at
			// this moment.
			yield return new WaitForSeconds (4);
			LerpIda = false;
			toIn = Time.time;
			LerpVuelta = true;
			dialogoGalrero.active=true;
			GameObject.Find("dama").animation.Stop();
		}
		
}
