/*
 * Plays a camera fly-through when the player enters this trigger at the matching saved sequence
 * step. It freezes the player, swaps the game camera for camMuros, eases camMuros from its current
 * position to refCamA1L9 and turns on dialogoGalrero. LerpIda, LerpVuelta and toIn are static, so
 * all instances share them; lerpPropio limits the motion in Update to the instance whose trigger
 * fired. The return move runs once LerpVuelta is set and toIn holds its start time.
 */
using UnityEngine;

[System.Serializable]
public class lerpCamaras : MonoBehaviour {
	
		public GameObject camaraJuego;
        public GameObject camMuros;
        public GameObject refCamA1L9;
		public GameObject dialogoGalrero;
		
		
		
		private GameObject pj;
		private PlayerScript bloquear;
		private int estrellasRequeridas;
        private bool primeraVez = true;
        /// <summary>
        /// True only on the instance whose trigger fired, so a shared static flag moves only that
        /// instance's camera.
        /// </summary>
        private bool lerpPropio = false;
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
            if (LerpIda && lerpPropio){
                    // SmoothStep clamps the fraction to 0..1, so after duracionIda seconds
                    // camMuros holds at refCamA1L9 while LerpIda stays set.
                    camMuros.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
            }
            //Cuando dejamos de hablar con Ojichan, nos dirigimos de vuelta a el personaje
            if (LerpVuelta && lerpPropio){
                    camMuros.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
                    // Once the return is done, switches back to the game camera and hands the
                    // flags on to the next fly-through.
                    if ((Time.time - toIn) / duracionVuelta >= 1){
                            camMuros.transform.parent = pj.transform;
                            camMuros.active = false;
                            camaraJuego.active = true;
                            LerpVuelta = false;
                            lerpPropio = false;
                    }

            }
			
		}
		
		//--------------------------TRIGGERS--------------------------------
		
		public virtual void OnTriggerEnter(Collider hit) 
		{
			// PlayerPrefs.GetInt returns 0 when "secuencia" was never saved, which matches the
			// default secuenciaActual of 0.
			if (hit.gameObject.tag == "Player" && PlayerPrefs.GetInt("secuencia")==secuenciaActual){
					 Debug.Log("ENTRAMOS EN TRIGGER");
			
					//movimiento de camara
					Porcentaje.mostrarPor=false;
					GameObject.Find("Arriba").animation.Stop();
                    PlayerScript scrip = (PlayerScript)pj.GetComponent("PlayerScript");           
                    PlayerScript.desactivar();
					camaraJuego.active = false;
					camMuros.active = true;
                    
                    // Unparented so the lerp works in world space; Update parents it to the player
                    // again when the return finishes.
                    camMuros.transform.parent = null;
                    startPoint = camMuros.transform.position;
                    endPoint = refCamA1L9.transform.position;
                    startTime = Time.time;
                    lerpPropio = true;
                    LerpIda = true;
					dialogoGalrero.active=true;
			}
			
			
		}
		
}
