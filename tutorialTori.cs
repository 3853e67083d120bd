using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Tutorial panel that locks the player, slides a hint in from above the screen and hides it again.
/// While botonDialogo is true, a right-click or the next button closes it.
/// </summary>
[Serializable]
public class tutorialTori : MonoBehaviour
{
    bool comenzarTutorial;
    GameObject rectangulo;
    float escala;
    float salirFondo; //Cada vez que se llame a la funcion se sace el fondo de la pantalla
    float salirRetry; //Cada vez que se llame a la funcion se sace el boton retry de la pantalla
    float salirHome; //Cada vez que se llame a la funcion se sace el boton home de la pantalla
    float tamFondoy; //Determina el tamaño en Y del fondo
    float tamRetryY; //Determina el tamaño en Y del boton Retry
    float tamHomey; //Determina el tamaño en Y del boton Home
    GameObject referencia;
    public Texture texturaMuerte;
    public GUISkin aspecto;
    public GUISkin aspecto2;
    float prop;
    float ancho;
    float alto;
    float tamEmergenteX;
    float tamEmergenteY;
    object finalEmergente;
    Rect rectFailed;
    Rect rectRetry;
    Rect rectMainMenu;
    float tamx;
    float tamy;
    float anchoMuerte;
    float altoMuerte;
    public GameObject referenciaMuerte;
    public GameObject referenciaMensajeEmergente;
    public Camera camaraJuego;
    float finalRefMuerte;
    float finalRefMainMenu;
    float finalRefRetry;
    public string[] textos;
    public string[] textosIngles;
    public Texture texturaSiguiente;
    float tamSiguiente;

    int j;
    //Variable que modifica el tamaño del texto
	int tamFontInfo;
    Porcentaje ocultarPor;
    GameObject personaje;
    GameObject pj;
    PlayerScript bloquear;
    int estrellasRequeridas;
    public tutorialTori()
    {
        primeraVez = true;
        sonar = true;
    }

    public void Awake()
    {
        // Only the first hint is swapped for its English version, so textosIngles needs at least
        // one entry.
        if (ManagerIdioma.idioma != "Spanish")
            textos[0] = textosIngles[0];
        ancho = Screen.width;
        alto = Screen.height;

        desactivo = (PersonajeA0)this.GetComponent("PersonajeA0");
        ocultarPausa = (objetoPausaA0)this.GetComponent("objetoPausaA0");
        manager = (ManagerSonidoA0)this.GetComponent("ManagerSonidoA0");

        //Posiciona el cartel de text fuera de la pantalla
        Vector3 posicionEmergente = referenciaMensajeEmergente.transform.position;
        // The transform position is used directly as a GUI position, so y = -alto puts the panel
        // above the top edge.
        posicionEmergente.x = ancho/16;
        posicionEmergente.y = -alto;
        referenciaMensajeEmergente.transform.position = posicionEmergente;
        //Hace que en el momento que se instancie el cartel de texto este se posicione en medio de la pantalla
        finalEmergente = alto / 16;
        tamEmergenteX = ancho * 14 / 16; //Se lleva el tamaño en X a esta linea para que no influya en el tamaño de los otros carteles
        tamEmergenteY = alto * 14 / 16; //Se lleva el tamaño en Y a esta linea para que no influya en el tamaño de los otros carteles

        //Fondo
        salirFondo = -tamFondoy; //Con esta variable sacamos el fondo de la pantalla y en el momento
                                 //que se vuelva a llamar a la funcion se situara en el centro

        rectangulo = new GameObject();
        Vector3 posicionRectangulo = rectangulo.transform.position;
        posicionRectangulo.y = 9;
        rectangulo.transform.position = posicionRectangulo;
        escala = 0.5f;

        //Tamaños
        tamEmergenteX = ancho * 14 / 16; //Se lleva el tamaño en X a esta linea para que no influya en el tamaño de los otros carteles
        tamEmergenteY = alto * 14 / 16; //Se lleva el tamaño en Y a esta linea para que no influya en el tamaño de los otros carteles
        tamx = ancho * 14 / 16;
        tamy = alto * 14 / 16;
        //Botones muerte que vienen dado por el tamaño de la textura

        anchoMuerte = texturaMuerte.width;
        altoMuerte = texturaMuerte.height;
        tamSiguiente = texturaSiguiente.width;

        // Scale band by screen height: below 584 it is 0.4, above 800 it is 1, otherwise 0.8.
        prop = 0.8f;
        if (alto < 584)
            prop = 0.4f;
        if (alto > 800)
            prop = 1;
        // The next button follows the same bands. A 64 px texture becomes 48 px below 584 and 96
        // px above 800.
        if (alto < 584)
            tamSiguiente = texturaSiguiente.width * 0.75f;
        if (alto > 800)
            tamSiguiente = texturaSiguiente.width * 1.5f;
    }

    public void Update()
    {

        // Right-click closes the dialog only while it is open. These steps must match the
        // next-button branch in OnGUI.
        if (Input.GetButtonDown("Fire2") && botonDialogo)
        {
            botonDialogo = false;
            ManagerSonidoA0.reproducir();
            PlayerScript.activar();
            PersonajeA0.activarPergamino();
            PersonajeA0.controlDialogo = true;
            objetoPausaA0.mostrar = true;

            Debug.Log("j " + j);
            // Clearing the hint leaves the label empty while the panels slide out.
            textos[j] = string.Empty;
            Porcentaje.mostrarPor = true;
            iTween.MoveTo(this.referenciaMuerte, iTween.Hash("y", this.salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 2000));
            iTween.MoveTo(this.referenciaMensajeEmergente, iTween.Hash("y", -this.alto, "delay", 0.1f, "speed", 3000));
            camaraJuego.active = true;
            // Turning this object off stops Update and OnGUI until the tutorial is shown again.
            this.gameObject.active = false;
        }
    }
    /// <summary>
    /// Entry point: blocks the player, then runs the slide-in sequence.
    /// </summary>
    public void tutorial()
    {
        PlayerScript script = (PlayerScript)personaje.GetComponent("PlayerScript");
        PlayerScript.desactivar();
        StartCoroutine(secuencia());
    }
    public void Start()
    {
        pj = GameObject.FindWithTag("Player");
        bloquear = (PlayerScript)pj.GetComponent("PlayerScript");

        ocultarPor = (Porcentaje)this.GetComponent("Porcentaje");

        personaje = GameObject.FindWithTag("Player");

        //Comprobamos la resolucion, si es mayor de cierto tamaño on no, con el fin de hacer el texto mas pequeño (42) o mas grande (64)
        tamFontInfo = 64;
        if (ancho < 900)
            tamFontInfo = 42;

        if (ancho > 1500)
            tamFontInfo = 80;
        if (ancho == 960 || ancho == 1024) //Si es 960 significa que está en tamaño Low (4:3)
            tamFontInfo = 42;
        //Fondo
        tamFondoy = texturaMuerte.height * 2; //Tamaño en y del fondo
        salirFondo = -tamFondoy; //Con esta variable sacamos el fondo de la pantalla y en el momento
                                 //que se vuelva a llamar a la funcion se situara en el centro

        //Retry
        salirRetry = -tamRetryY; //Con esta variable sacamos el boton de retry de la pantalla y en el momento
                                 //que se vuelva a llamar a la funcion se situara en el centro

        //Home
        salirHome = -tamHomey; //Con esta variable sacamos el boton del Home de la pantalla y en el momento
                               //que se vuelva a llamar a la funcion se situara en el centro

        //Posiciona el fondo fuera de la pantalla
        Vector3 posicionMuerte = referenciaMuerte.transform.position;
        posicionMuerte.x = ancho / 16;
        posicionMuerte.y = -alto * 16 / 16;
        referenciaMuerte.transform.position = posicionMuerte;
        // For example, alto 768 puts the background at y = 48 once it has slid in.
        finalRefMuerte = alto / 16;

        rectFailed = new Rect((ancho * 14 / 16), (alto / 16), tamx, tamy);
        Debug.Log("prop = " + prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu);
    }
    public IEnumerator secuencia()
    {
        // The dialog counts as open before the panels arrive, so a right-click during the 1.5 s
        // wait already closes it.
        botonDialogo = true;
        PlayerScript.desactivar();
        PersonajeA0.desactivarPergamino();
        PersonajeA0.controlDialogo = false;
        objetoPausaA0.mostrar = false;
        //Desactivamos la animacion de la antorcha apagada
        GameObject.Find("Arriba").animation.Stop();

        Debug.Log("j " + j);
        Porcentaje.mostrarPor = false;
        yield return new WaitForSeconds(1.5f);
        // The background and text panel are moved by iTween. OnGUI reads their positions each
        // frame, so the GUI follows the motion.
        iTween.MoveTo(referenciaMuerte, iTween.Hash("y", finalRefMuerte, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000));
        iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", 0.1f, "speed", 3000));
    }
    bool primeraVez;
    bool LerpIda;
    bool LerpVuelta;
    float toIn;
    PersonajeA0 desactivo;
    objetoPausaA0 ocultarPausa;
    ManagerSonidoA0 manager;
    bool sonar;
    public AudioClip sonidoAvanzar;
    public AudioClip sonidoFinal;
    bool botonDialogo;
    public void OnGUI()
    {
        aspecto2.label.fontSize = tamFontInfo;
        GUI.skin = aspecto2;
        GUI.skin.label.alignment = TextAnchor.MiddleLeft;

        //Dibujamos el fondo
        GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx, tamy), texturaMuerte, ScaleMode.ScaleToFit);

        //Label con texto dependiendo de j
        GUI.Label(new Rect(referenciaMuerte.transform.position.x + ancho / 4+(ancho/32), referenciaMuerte.transform.position.y, tamx, tamy), textos[j]);
        // The "label" style draws only the texture, with no button frame. At 1024 wide the button
        // sits 784 px right of the popup.
        if (GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + tamEmergenteX * 14 / 16, referenciaMensajeEmergente.transform.position.y + tamEmergenteY * 12 / 16, tamSiguiente, tamSiguiente), texturaSiguiente, "label"))
        {

            botonDialogo = false;
            ManagerSonidoA0.reproducir();
            PlayerScript.activar();
            PersonajeA0.activarPergamino();
            PersonajeA0.controlDialogo = true;
            objetoPausaA0.mostrar = true;

            Debug.Log("j " + j);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            textos[j] = string.Empty;
            Porcentaje.mostrarPor = true;
            iTween.MoveTo(this.referenciaMuerte, iTween.Hash("y", this.salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 2000));
            iTween.MoveTo(this.referenciaMensajeEmergente, iTween.Hash("y", -this.alto, "delay", 0.1f, "speed", 3000));
            camaraJuego.active = true;
            this.gameObject.active = false;
        }

        // The label alignment is set on the shared skin style, so it is put back to centred before
        // leaving.
        GUI.skin = aspecto;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
    }
}
