using UnityEngine;
/// <summary>
/// Guard that looks 5 units along its right axis and kills a visible player. It also says something
/// when hit by a projectile.
/// </summary>
[System.Serializable]
public class Vigilante : MonoBehaviour {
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
  
  //Se usa para poder pasar al tutorial
  public float posZ = 2.0f;
  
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
  
  public void  Start (){
    posZ = 2.0f;
    Personaje codiPers;
    // establece la posición X del objeto a 20
    Vector3 posMuerte = referenciaMuerte.transform.position;
    // Moves the death reference far below the level, out of view.
    posMuerte.x = 20;
    referenciaMuerte.transform.position = posMuerte;
    // establece la posición Y del objeto a -1500
    posMuerte = referenciaMuerte.transform.position;
    posMuerte.y = -1500;
    referenciaMuerte.transform.position = posMuerte;
    codiPers = (Personaje)GetComponent("Personaje");
    // Powers are enabled again whenever a guard loads.
    Personaje.usarPoderes = true;
  }
  
  public void  Update (){   
    //Si el vigilante ve al personaje
    RaycastHit vision;
    //Mira hacia la izquierda y si te ve a no ser que tengas una variable controlada que no te vea crea un rayo hasta ti o escudo y te mata
    if (Physics.Raycast (transform.position, transform.right, out vision, 5))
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
        // Saves where the player was caught, so it can be read after this object is gone.
        PlayerPrefs.SetFloat ("muertoX", vision.transform.position.x);
        PlayerPrefs.SetFloat ("muertoY", vision.transform.position.y);
        PlayerPrefs.SetFloat ("muertoZ", vision.transform.position.z);
        // sonar2 is never reset here, so the sound plays only once per guard.
        if (sonar2) {
          audio.PlayOneShot (teVi);
          sonar2 = false;
        }
        posVigilante = transform.position;
        matar(vision.transform.gameObject);
      }
    }
  }
  
  /// <summary>
  /// Called every frame the player is seen. Textures and the FSM are set each time, but the kill
  /// runs once.
  /// </summary>
  public void matar(GameObject hit){
    //Desactivo el PlayMaker
    PlayMakerFSM controlador = null;
    //Activo los te vi
    referenciaTeViArriba.renderer.material.SetTexture("_MainTex", texturaTeVi);
    referenciaTeViAbajo.renderer.material.SetTexture("_MainTex", texturaTeVi);
    controlador = (PlayMakerFSM)transform.GetComponent(typeof(PlayMakerFSM));
    controlador.enabled = false;
    
    //Miro que el te mato se ejecuta una sola vez
    if(teMato){
    Debug.Log("entra en te mato");
    teMato = false;    
    referencia = GameObject.FindWithTag("referenciaRocas");
    refMuerte muertump = (refMuerte)referencia.GetComponent("ref Muerte");
    StartCoroutine(refMuerte.matarVigilante());
    // The guard removes itself 3 s after starting the kill.
    Destroy(gameObject, 3);
    
    }            
  }
  
  //Si me pegan, digo, no mas toques que quiero volver a estar solo y angustiado.
  public void  OnTriggerEnter ( Collider hit  ){  
    //Si cualquier proyectil te pega gritas a que no misho
    if (hit.transform.tag == "missile" || hit.transform.tag == "cuchillo" || hit.transform.tag == "fuego") {
      Debug.Log("SUENA VIGILANTE GRITANDO");
      ManagerSonidoA1.reproducir();
    }
  }  
} //This is the end of the class
