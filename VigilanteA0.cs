using UnityEngine;
using System.Collections;
/// <summary>
/// Tutorial guard that looks along its left side. Being seen pauses the player for 2 s and then
/// reports to refMuerteA0 instead of killing.
/// </summary>
[System.Serializable]
public class VigilanteA0 : MonoBehaviour {
  //Escudo
  private GameObject escudo;
  
  //Invisibilidad
  private GameObject invisible;
  
  //Prefab de mi disparo
  public Rigidbody disparo;
  //Prefab de la explosion, para cuando el vigilante nos toque
  public Rigidbody explosion;
  //Referencia para cuando me matan
  public GameObject referenciaMuerte;
  public GameObject Derecha;
  
  //Referencia del TeVi
  public GameObject referenciaTeViArriba;
  public GameObject referenciaTeViAbajo;

	//La camara de juego, para cambiar la camara cuando explota
  public Camera camaraJuego;
  //Variable para moverse
  public int fuerza = 5;
  
  //Aqui tenemos la referencia para controlar las texturas del botones
  public GameObject arriba;
  
  //Texturas
  public Texture texturaTeVi;
  public Texture retry;
  public Texture mainMenu;
  
  //Aspecto
  public GUISkin aspecto;
  
  //Audio Clip
  public AudioClip teVi;
  public AudioClip hasPerdido;
  
  private bool sonar = true;
  private bool sonar2 = true;
  
  public AudioClip rayo;
  
  static public bool sonando2;
  private GameObject referencia;
  static public Vector3 posVigilante;
  
  private bool teMato = true;
  
  //Variable que controla el movimiento parado del vigilante
  static public bool vigilanteMeVe = true;
  //Variable que comprueba que no entra repetidas veces en el teVi
  static public bool unaVez = true;
  
  //Variables para los TeVi
  private Texture texturaOld;
  private Texture texturaOld2;
  
  GameObject personaje;
  
  public void  Start (){
    personaje = GameObject.FindWithTag("Player");
    Personaje codiPers;
    // establece la posición X del objeto a 20
    Vector3 posMuerte = referenciaMuerte.transform.position;
    posMuerte.x = 20;
    referenciaMuerte.transform.position = posMuerte;
    // establece la posición Y del objeto a -1500
    posMuerte = referenciaMuerte.transform.position;
    posMuerte.y = -1500;
    referenciaMuerte.transform.position = posMuerte;
    codiPers = (Personaje)GetComponent("Personaje");
    Personaje.usarPoderes = true;
    
	 //Pico el rotulillo cuando se carga
    referenciaTeViArriba.renderer.material.SetTexture("_MainTex", texturaTeVi);
    referenciaTeViAbajo.renderer.material.SetTexture("_MainTex", texturaTeVi);
    
    referenciaTeViArriba.active = false;
    referenciaTeViAbajo.active = false;
  }
  
  public void  Update (){   
    //Si el vigilante ve al personaje
    RaycastHit vision;
    // Resets the per-instance guard from the shared flag each frame.
    teMato = vigilanteMeVe;
    //Mira hacia la izquierda y si te ve a no ser que tengas una variable controlada que no te vea crea un rayo hasta ti o escudo y te mata
    if (Physics.Raycast (transform.position, -transform.right, out vision, 5))
    //Si entramos en el escudo o el mismo player y no tenemos la invisibilidad, morimos
    if (vision.transform.tag == "Player" || vision.transform.tag == "Escudo") {
      //Obtengo la variable de invisibilidad
      invisible = GameObject.FindWithTag ("Invisible");
      //Obtengo la variable de escudo
      escudo = GameObject.FindWithTag ("Escudo");
      //Destruyo el escudo para evitar problemas
      Destroy (escudo);
      //Si no tengo el escudo ni la invisibilidad me matara
      if (invisible == null) {
        if (sonar2) {
          audio.PlayOneShot (teVi);
          sonar2 = false;
        }
        posVigilante = transform.position;
        
        //Esto ni flowchart tal y como lo habia planteado, pero solo se produce UNA SOLA VEZ. Es como un semaforo
        if(unaVez){
          Debug.Log("Una Vez");
          unaVez = false;
        //Primero paro la animacion, no me importa no terminarla.
          GameObject.Find ("Arriba").animation.Stop ();
          StartCoroutine(matar (vision.transform.gameObject));
        }
      }
    }
  }
  
  public IEnumerator matar(GameObject hit){
    //Miro que el te mato se ejecuta una sola vez
    if (teMato) {
      teMato = false;
      Debug.Log ("ME VEN");
      PlayMakerFSM controlador = null;
      //Activo los te vi
      referenciaTeViArriba.active = true;
      referenciaTeViAbajo.active = true;
      // The textures are saved after the signs are shown, so they can be put back after the wait.
      texturaOld = referenciaTeViArriba.renderer.material.GetTexture ("_MainTex");
      texturaOld2 = referenciaTeViAbajo.renderer.material.GetTexture ("_MainTex");
      //Desactivo al personaje    
      // Freezes the player for the 2 s pause.
      PlayerScript.desactivar ();
      controlador = (PlayMakerFSM)transform.GetComponent (typeof(PlayMakerFSM));
      //La referencia es la del manager
      referencia = GameObject.FindWithTag ("referenciaRocas");
      refMuerteA0 muertump = (refMuerteA0)referencia.GetComponent ("ref MuerteA0");
      //Espero dos segundos antes de pulsar el te mato para que te de tiempo a procesar la imagen del te vi
      yield return new WaitForSeconds (2);
      refMuerteA0.teHanVisto ();
      referenciaTeViArriba.renderer.material.SetTexture ("_MainTex", texturaOld);
      referenciaTeViAbajo.renderer.material.SetTexture ("_MainTex", texturaOld2);
      referenciaTeViArriba.active = false;
      referenciaTeViAbajo.active = false;
      
      //Activo el controlador
      controlador.enabled = true;
      
      //Ultimo sonido que vuelve a poner al te vi para sonar de nuevo pase cuando pase
      sonar2 = true;
      tutorialTeVen.botonDialogo = true;
    }
  }
  
  //Si me pegan, digo, no mas toques que quiero volver a estar solo y angustiado.
  public void  OnTriggerEnter ( Collider hit  ){  
    //Si cualquier proyectil te pega gritas a que no misho
    if (hit.transform.tag == "missile" || hit.transform.tag == "cuchillo" || hit.transform.tag == "fuego") {
      // Fetching the manager is not needed for the call, since reproducir is static.
      referencia = GameObject.FindWithTag ("MainCamera");
      ManagerSonidoA1 data = (ManagerSonidoA1)referencia.GetComponent ("ManagerSonidoA1");
      ManagerSonidoA1.reproducir ();
    }
  }  
} //This is the end of the class
