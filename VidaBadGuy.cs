using UnityEngine;
using System.Collections;
/// <summary>
/// Boss health, hit reactions and the two death sequences. Most state is static so restar() and
/// other scripts can reach it without an instance.
/// </summary>
[System.Serializable]
public class VidaBadGuy : MonoBehaviour {
  //ESQUEMA DE LA BARRA DE VIDA DEL VIGILANTE
  public GUISkin aspecto;
  public Rigidbody muerte;
  /// <summary>
  /// Static copy of muerte, filled in Start, so the static restar() can spawn it.
  /// </summary>
  static public Rigidbody muerte2;
  //Variable GOLPEADO: variable que servira para saber si el personaje se ha pegado con el enemigo o no.
  static public bool golpeado;
  static public bool golpea;
  static public bool mostrar = false;
  static public bool ultimoToque;

  public GameObject bad;
  public GameObject triggerBad;
  public GUISkin aspecto2;
  public GameObject badguy;
  public GameObject enemigobad;
  public GameObject poderbad;
  public Rigidbody explosionGrande;
  public Rigidbody explosionGigante;
  public Rigidbody Explosion;
  public Texture badRisa;
  public Camera cambadmuerte;
  public Camera camaraJuego;

  //Referencia a BatallaBad
  private BatallaBad codBad;
  //Se usara para guardar el tamaño de la pantalla
  private float ancho;
  private float alto;
  //Se usara para guardar el tamaño del fondo de Lebu
  private float tamFondox;
  private float tamFondoy;
  //Se usara para guardar el tamaño de la letra de Lebu
  private int tamFontInfo;
  //Se usara para poner la referencia del fondo de Lebu donde esta la textura
  private GameObject referenciaFondo;
  /// <summary>
  /// The battle phase is read from the static BatallaBad.estado, not from this field.
  /// </summary>
  private int estado;

  //Comprueba que explota y luego que no explote mas
  private bool explota = true;
  private bool explota2 = true;
  //Comprueba que el personaje ya no esta vivo
  private bool inicio = true;
  private bool mueres = true;

  //Referencia para comprobar si el personaje esta vivo o no
  private GameObject personaje;

  //Sonidos de la batalla para el bad
  public AudioClip golpe;
  public AudioClip dolor;
  public AudioClip explosion;
  public AudioClip explosionMultiple;

  //Texturas del Bad
  public Texture texturaBadVida4;
  public Texture texturaBadVida2;
  public Texture texturaBadVida0;

  //Variable en el main para saber cuantas vidas le quedan
  static public int vida = 5;

  //Enemigo
  public GameObject enemigo;

  //Referencia explosion Bad
  public GameObject referenciaExplosion;

  public VidaBadGuy() {
  }
  
  public void  Start (){
    golpeado = false;
    //Damos valor a la variable muerte
    muerte2 = muerte;
    //Se pilla la variable con la que controlaremos los estados de la batalla
    codBad = (BatallaBad)GetComponent("BatallaBad");
    
    //La referencia sirve para el tamaño de los datos de Lebu
    referenciaFondo = new GameObject();
    
    //Guardamos el tamaño de la pantalla
    ancho = Screen.width;
    alto = Screen.height;
    //Se cambia el tamaño de la letra dependiendo del ancho de la pantalla
    tamFontInfo = 42;
    if(ancho < 900)
       tamFontInfo = 32;
    if(ancho > 1500)
       tamFontInfo = 62;
       
    //Se actualiza la posicion de la referencia del fondo de Lebu para que este en la pantalla
    float posX = ancho/2 - ancho/32;
    Vector3 posFondo = referenciaFondo.transform.position;
    posFondo.x = posX;
    referenciaFondo.transform.position = posFondo;
    
    // These two widths get their own x. For 1024, 1024*13/40 = 332.8.
    if(ancho == 960 || ancho == 1024){
       Debug.Log("HOLAAAAAA IPAD");
       float posI = (ancho*13)/40;
       posFondo = referenciaFondo.transform.position;
       posFondo.x = posI;
       referenciaFondo.transform.position = posFondo;
    }
    
    //Se actualiza el tamaño del fondo de Lebu dependiendo del tamaño de la letra
    tamFondox = 11 * tamFontInfo;
    tamFondoy = 2 * tamFontInfo;
    
    //Se hace para cambiar la posicion del fondo de Lebu en la pantalla
    float posY = 0.5f * tamFontInfo;
    posFondo = referenciaFondo.transform.position;
    posFondo.y = posY;
    referenciaFondo.transform.position = posFondo;
    
  }
  
  public void  Update (){   
    //Se hace un seguimiento del personaje yendo a buscar al personaje a la escena
    personaje = GameObject.FindWithTag("Player");
    
    // Texture changes at 4 and at 2. At 5 the texture set in the scene is kept.
    if(vida == 4 || vida == 3)
      enemigo.renderer.material.SetTexture("_MainTex", texturaBadVida4);
      
    if(vida == 2 || vida == 1)
      enemigo.renderer.material.SetTexture("_MainTex", texturaBadVida2);
    
    //Comprueba si esta muerto el personaje aqui se entrara en el siguiente estado
    if(vida <= 0){
      ultimoToque = true;
      StartCoroutine(explotar());
    }
    
    //Comprueba que haya quitado todas las vidas para sacar un cubo que le haga caer al suelo
    if (vida <= 2 && golpea == true) {
      Instantiate(muerte, transform.position, transform.rotation);
      golpea = false;
    }
    
    //Comprueba que Beta este diciendo el mensaje
    if(BatallaBad.estado == 5 && inicio){
      inicio = false;
      StartCoroutine(explotar2());
    }
  }
  
  //Sera utilizado para poner los datos de Lebu en la pantalla
  public void  OnGUI (){
    //Se usara este controlador para saber en que estado de la batalla estamos
    BatallaBad codBad = (BatallaBad)GetComponent("BatallaBad");
    
    //Si nosotros hemos puesto que este en el estado 2 de la batalla y el personaje esta vivo pone los datos de Lebu
    if (BatallaBad.estado == 2 && personaje != null && mostrar){
      // Swap to aspecto2 only to draw this label, then restore aspecto for other GUI code.
      GUI.skin = aspecto2;
      aspecto2.label.fontSize = tamFontInfo;
      GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), "Bad Guy");
      GUI.skin = aspecto;
    }
  }
  
    /// <summary>
    /// Applies one hit. It spawns muerte2 at a fixed world point and flags the hit for Update.
    /// </summary>
    public static void restar() {
        ManagerSonidoA1.reproducirGolpear();
        Instantiate(muerte2, new Vector3(120.6441f, 72.19515f, 273.4203f), Quaternion.Euler(new Vector3(0f, 0f, 0f)));
        golpeado = true;
        golpea = true;
        vida--;
        // The value is only saved while vida stays above 1. Going from 2 to 1 leaves 2 stored, so
        // the saved value never drops below 2.
        if (vida > 1)
            PlayerPrefs.SetInt("vidaBad", vida);
        Debug.Log("vidaBad " + PlayerPrefs.GetInt("vidaBad"));
    }
    
    /// <summary>
    /// First death sequence. About 4.4 s of staged explosions (0.5 + 0.5 + 0.2 + 0.2 + 3), then
    /// phase 4.
    /// </summary>
    public IEnumerator  explotar (){
      if(explota) {
        //Se desactiva el personaje externo
        PlayerScript.desactivar();  
        Vector3 aux = new Vector3();
        // Cleared at the start, so the coroutines that Update starts on later frames do nothing.
        explota = false;
        triggerBad.SetActive (false);
        cambadmuerte.gameObject.SetActive (true);
        // The game camera is turned off just after this, so the death camera has to carry the
        // audio listener.
        cambadmuerte.gameObject.GetComponent("AudioListener").active = true;
        audio.PlayOneShot (explosionMultiple);
        camaraJuego.gameObject.SetActive (false);
        // Unparented so the camera stays where it is when the boss objects are hidden or disabled.
        cambadmuerte.transform.parent = null;
        aux.x = bad.transform.position.x;
        aux.z = bad.transform.position.z - 2;
        aux.y = bad.transform.position.y;
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        aux.x = bad.transform.position.x;
        aux.z = bad.transform.position.z - 3;
        aux.y = bad.transform.position.y; 
        Debug.Log("VECTOR AUX " + aux);        
        Debug.Log("VECTOR CONTENEDOR " + bad.transform.position);        
        yield return new WaitForSeconds (0.5f);
        audio.PlayOneShot (explosion);
        Debug.Log("ESTAS EXPLOTANDO BAAAAD");
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        yield return new WaitForSeconds (0.5f);
        Instantiate (Explosion, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        poderbad.SetActive (false);
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        yield return new WaitForSeconds (0.2f);
        audio.PlayOneShot (explosion);
        Instantiate (explosionGigante, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        enemigobad.renderer.material.SetTexture ("_MainTex", badRisa);
        Instantiate (explosionGigante, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGigante, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        yield return new WaitForSeconds (0.2f);
        audio.PlayOneShot (explosion);
        Instantiate (Explosion, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        audio.PlayOneShot (explosion);
        audio.PlayOneShot (dolor);
        // Lets the last explosions and the pain sound play before the battle moves on.
        yield return new WaitForSeconds (3);
        BatallaBad.estado = 4;
      }
    } 
    
    /// <summary>
    /// Second sequence, started once in phase 5. It also hides the boss renderer and object, then
    /// sets phase 6.
    /// </summary>
    public IEnumerator  explotar2 (){
      if (explota2){
        Vector3 aux2 = new Vector3();
        explota2 = false;
        triggerBad.SetActive (false);
        cambadmuerte.gameObject.SetActive (true);
        cambadmuerte.gameObject.GetComponent("AudioListener").active = true;
        audio.PlayOneShot (explosionMultiple);
        camaraJuego.gameObject.SetActive (false);
        cambadmuerte.transform.parent = null;
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        aux2.x = transform.position.x;
        aux2.z = transform.position.z - 2;
        aux2.y = transform.position.y + 1;
        yield return new WaitForSeconds (0.5f);
        audio.PlayOneShot (explosion);
        Debug.Log("ESTAS EXPLOTANDO BAAAAD");
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        aux2.x = transform.position.x;
        aux2.z = transform.position.z - 3;
        aux2.y = transform.position.y + 1;        
        yield return new WaitForSeconds (0.5f);
        Instantiate (Explosion, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        poderbad.SetActive (false);
        enemigobad.renderer.enabled = false;
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        yield return new WaitForSeconds (0.2f);
        audio.PlayOneShot (explosion);
        Instantiate (explosionGigante, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGigante, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGigante, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        yield return new WaitForSeconds (0.2f);
        audio.PlayOneShot (explosion);
        Instantiate (Explosion, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        Instantiate (explosionGrande, referenciaExplosion.transform.position, Quaternion.Euler (0, 0, 0));
        audio.PlayOneShot (explosion);
        audio.PlayOneShot (dolor);
        yield return new WaitForSeconds (3);
        // Disabled only after the 3 s wait so the explosions are seen first.
        badguy.SetActive (false);
        BatallaBad.estado = 6;
      }
    }
} //This is the end of the class
