using UnityEngine;
/// <summary>
/// Same guard as Vigilante, plus a static flag recording that a guard caused the death.
/// </summary>
[System.Serializable]
public class VigilanteA1L7 : MonoBehaviour {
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
  /// <summary>
  /// Set on detection and never cleared in this class, so it stays true until other code resets it.
  /// </summary>
  static public bool muertePorVigilante;
  
  public void  Start (){
    posZ = 2.0f;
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
        // Set every frame the player stays visible in the ray.
        muertePorVigilante = true;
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
  /// Called every frame the player is seen. Only the first call starts matarVigilante and the 3 s
  /// self-destroy.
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
