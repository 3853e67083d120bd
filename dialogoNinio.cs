/*
 * Runs a short conversation with a child character. It is shown as a GUI panel and a start button,
 * and each one's screen position is stored in the transform of a reference object that iTween
 * slides. Start sizes everything from the screen and parks both off screen. OnTriggerEnter slides
 * the button in, and Fire2 or a click on the button starts the scene: the player is disabled,
 * cameras switch, and the dialogo coroutine brings the panel in and sets the first line. Further
 * presses or panel clicks move info along a chain of string comparisons until the last step
 * restores the player, the shared static flags and the game camera.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class dialogoNinio : MonoBehaviour
{
    /// <summary>
    /// Skin restored at the end of OnGUI; aspecto2 is the one used while this dialogue draws.
    /// </summary>
    public GUISkin aspecto;
    public Texture texturaFondo;
    /// <summary>
    /// Only x and y of this object's position are used, as GUI pixel coordinates from the top-left
    /// corner for the panel; iTween tweens them.
    /// </summary>
    public GameObject referenciaFondo;
    /// <summary>
    /// Set true in the constructor and read only in OnTriggerEnter, so the button slides in on
    /// every entry.
    /// </summary>
    private bool entrado;
    /// <summary>
    /// Current line drawn in the panel and also the conversation state: Update and OnGUI advance by
    /// exact string comparison, so any text change must be made in every matching comparison.
    /// </summary>
    private string info;
    private GameObject personaje;
    private float ancho;
    private float alto;
    /// <summary>
    /// Panel width and height in pixels, fixed in Start.
    /// </summary>
    private float tamFondox;
    private float tamFondoy;
    private int tamFontInfo;
    /// <summary>
    /// Panel y when shown and when hidden above the top edge.
    /// </summary>
    private float entrarFondo;
    private float salirFondo;
    public GUISkin aspecto2;
    public Camera camaraJuego;
    public Camera camaraNinio;
    public Camera camaraGalrero;
    public Camera camaraAnimada;
    public GameObject ninio;
    public GameObject Arriba;
    public GameObject objetoAnimado;
    public GameObject referenciaBotonComenzar;
    public Texture texturaBotonComenzar;
    /// <summary>
    /// Button width (xComenzar) and height (yComenzar) in pixels; pxComenzar and pyComenzar are
    /// screen-to-texture scale factors.
    /// </summary>
    private float xComenzar;
    private float pxComenzar;
    private float yComenzar;
    private float pyComenzar;
    /// <summary>
    /// End points and start time of the camera move toward ninio and back.
    /// </summary>
    private Vector3 endPoint;
    private Vector3 startPoint;
    private float startTime;
    public float duracionIda;
    public float duracionVuelta;
    /// <summary>
    /// While true, Update moves camaraAnimada every frame; LerpIda goes toward ninio, LerpVuelta
    /// returns and reparents the camera.
    /// </summary>
    private bool LerpIda;
    private bool LerpVuelta;
    /// <summary>
    /// Start time of the return move read by the LerpVuelta step.
    /// </summary>
    private float toIn;
    private Porcentaje ocultarPor;
    private ManagerSonidoA0 managerSonido;
    public AudioClip sonidoAvanzar;
    /// <summary>
    /// botonDialogo lets Fire2 advance a running conversation; botonDialogo2 lets Fire2 start one
    /// while the player is inside the trigger.
    /// </summary>
    private bool botonDialogo;
    private bool botonDialogo2;
    /// <summary>
    /// Field defaults; values serialized on the component in the editor replace the public
    /// durations when it loads.
    /// </summary>
    public dialogoNinio()
    {
        this.entrado = true;
        this.duracionIda = 1.0f;
        this.duracionVuelta = 1.0f;
    }
    public virtual void Start()
    {
        this.personaje = GameObject.FindWithTag("Player");
        this.ocultarPor = (Porcentaje)this.GetComponent("Porcentaje");
        this.managerSonido = (ManagerSonidoA0)this.GetComponent("ManagerSonidoA0");
        // Screen size is captured once; every layout value below derives from these two numbers.
        this.ancho = Screen.width;
        this.alto = Screen.height;
        // At 1280x720 the panel is 800x135 pixels.
        this.tamFondox = this.ancho * 10 / 16;
        this.tamFondoy = this.alto * 3 / 16;
        // Equals ancho/8, so the 10/16-wide panel is shifted left of centre: 160 at 1280 wide.
        float x0 = this.ancho / 4 - this.ancho / 8;
        Vector3 v0 = this.referenciaFondo.transform.position;
        float n0;
        Vector3 v1;
        float n1;
        Vector3 v2;
        float n2;
        Vector3 v3;
        float n3;
        Vector3 v4;
        v0.x = x0;
        this.referenciaFondo.transform.position = v0;
        // A y of minus the panel height puts its bottom edge at the top of the screen, hiding it.
        n0 = -this.tamFondoy;
        v1 = this.referenciaFondo.transform.position;
        v1.y = n0;
        this.referenciaFondo.transform.position = v1;
        this.entrarFondo = this.alto / 16;
        this.salirFondo = -this.tamFondoy;
        // Texture width cancels out, so the button is about half the screen: a 256-wide texture at
        // 1280 gives 128 * 5 = 640. Integer halving makes odd widths slightly smaller.
        this.pxComenzar = this.ancho / this.texturaBotonComenzar.width;
        this.xComenzar = this.texturaBotonComenzar.width / 2 * this.pxComenzar;
        this.pyComenzar = this.alto / this.texturaBotonComenzar.height;
        this.yComenzar = this.texturaBotonComenzar.height / 2 * this.pyComenzar;
        // Button parked just past the right edge at mid height until OnTriggerEnter slides it in.
        n1 = this.ancho;
        v2 = this.referenciaBotonComenzar.transform.position;
        v2.x = n1;
        this.referenciaBotonComenzar.transform.position = v2;
        n2 = this.alto / 2;
        v3 = this.referenciaBotonComenzar.transform.position;
        v3.y = n2;
        this.referenciaBotonComenzar.transform.position = v3;
        Debug.Log("refComenzar (x,y) = (" + this.referenciaBotonComenzar.transform.position.x + "," + this.referenciaBotonComenzar.transform.position.y + ") -- tamX-tamY = " + this.xComenzar + "-" + this.yComenzar);
        // Font size by width: below 900 gives 32, 900 to 1500 gives 42, above 1500 gives 62; the
        // check below overrides 960 and 1024.
        this.tamFontInfo = 42;
        if (!(this.ancho >= 900)) this.tamFontInfo = 32;
        if (!(this.ancho <= 1500)) this.tamFontInfo = 62;
        if (this.ancho == 960 || this.ancho == 1024)
        {
            // At 1024 wide this is 128 - 16 = 112, nudging the panel left.
            n3 = this.ancho / 4 - this.ancho / 8 - this.ancho / 64;
            v4 = this.referenciaFondo.transform.position;
            v4.x = n3;
            this.referenciaFondo.transform.position = v4;
            this.tamFontInfo = 36;
        }
    }
    public virtual void Update()
    {
        PlayerScript personaje1;
        PersonajeA0 componente0;
        // Keyboard twin of the start-button click in OnGUI; both run the same steps in the same
        // order.
        if (Input.GetButtonDown("Fire2") && this.botonDialogo2)
        {
            this.botonDialogo2 = false;
            this.audio.PlayOneShot(this.sonidoAvanzar);
            iTween.MoveTo(this.referenciaBotonComenzar, iTween.Hash("x", this.ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500));
            this.cambiarCamara("juego2");
            GameObject.Find("Arriba").animation.Stop();
            personaje1 = (PlayerScript)this.personaje.GetComponent("PlayerScript");
            PlayerScript.desactivar();
            this.camaraAnimada.transform.parent = null;
            this.startPoint = this.camaraAnimada.transform.position;
            // Target is 3 units above ninio and 5 units toward negative z from it.
            this.endPoint = new Vector3(this.ninio.transform.position.x, this.ninio.transform.position.y + 3, this.ninio.transform.position.z - 5);
            this.startTime = Time.time;
            this.LerpIda = true;
            componente0 = (PersonajeA0)this.GetComponent("PersonajeA0");
            PersonajeA0.mostrarTiempo = false;
            this.Arriba.transform.rotation = Quaternion.Euler(1.132607f, 20.46218f, 0.4225774f);
            // Two camera switches in the same frame leave only the last one in effect. After
            // "juego2" then "galrero", camaraGalrero is the only camera active.
            this.cambiarCamara("galrero");
            // The coroutine runs up to its first yield right away, so botonDialogo is already true
            // in the check below during this same frame; info is still null or empty then, so the
            // same press matches no branch and does not skip the first line.
            this.StartCoroutine_Auto(this.dialogo());
        }
        PlayerScript personaje2;
        PersonajeA3 componente1;
        objetoPausaA0 componente2;
        PlayerScript personaje3;
        // The else branches bind to the inner if, so every step in this chain needs Fire2 and
        // botonDialogo.
        if (Input.GetButtonDown("Fire2") && this.botonDialogo) if (this.info == "De mayor quiero ser como tú ninja Galrero." || this.info == "When I´m older I want to be be like you Ninja Galrero.")
        {
            this.audio.PlayOneShot(this.sonidoAvanzar);
            if (ManagerIdioma.idioma != "Spanish") this.info = "I see you are paying attention..."; else this.info = "Ya veo que eres muy observador...";
        }
        else if (this.info == "Ya veo que eres muy observador..." || this.info == "I see you are paying attention...")
        {
            // Clearing botonDialogo here stops later Fire2 presses from reaching this chain until
            // dialogo runs again.
            this.botonDialogo = false;
            this.audio.PlayOneShot(this.sonidoAvanzar);
            iTween.MoveTo(this.referenciaBotonComenzar, iTween.Hash("x", this.ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500));
            this.personaje = GameObject.FindWithTag("Player");
            personaje2 = (PlayerScript)this.personaje.GetComponent("PlayerScript");
            PlayerScript.activar();
            componente1 = (PersonajeA3)this.GetComponent("PersonajeA3");
            PersonajeA3.controlDialogo = true;
            componente2 = (objetoPausaA0)this.GetComponent("objetoPausaA0");
            objetoPausaA0.mostrar = true;
            Porcentaje.mostrarPor = true;
            this.info = null;
            iTween.MoveTo(this.referenciaFondo, iTween.Hash("y", this.salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
            this.Arriba.transform.rotation = Quaternion.Euler(0, 0, 0);
            this.cambiarCamara("juego");
            ManagerSonidoA0.reproducir();
        }
        else if (this.info == "Todavía te queda mucho, mi Uchi-Deshi...") this.info = "No huyas Sensei. ¡¡SENSEIII!!"; else if (this.info == "No huyas Sensei. ¡¡SENSEIII!!")
        {
            this.personaje = GameObject.FindWithTag("Player");
            personaje3 = (PlayerScript)this.personaje.GetComponent("PlayerScript");
            PlayerScript.activar();
            this.info = null;
            iTween.MoveTo(this.referenciaFondo, iTween.Hash("y", this.salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
        }
        // SmoothStep clamps its input to 0..1, so the camera eases in, passes the halfway point
        // after half of duracionIda, and then stays at endPoint.
        if (this.LerpIda) this.camaraAnimada.gameObject.transform.position = Vector3.Lerp(this.startPoint, this.endPoint, Mathf.SmoothStep(0, 1, (Time.time - this.startTime) / this.duracionIda));
        if (this.LerpVuelta)
        {
            this.camaraAnimada.gameObject.transform.position = Vector3.Lerp(this.endPoint, this.startPoint, Mathf.SmoothStep(0, 1, (Time.time - this.toIn) / this.duracionVuelta));
            // Once the return time has elapsed, the camera is reparented to the player on every
            // frame while LerpVuelta holds.
            if (!((Time.time - this.toIn) / this.duracionVuelta < 1)) this.camaraAnimada.transform.parent = this.personaje.transform;
        }
    }
    public virtual void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player" && this.entrado)
        {
            this.botonDialogo2 = true;
            // Slides the button to roughly five eighths of the width: 640 + 160 = 800 at 1280
            // wide.
            iTween.MoveTo(this.referenciaBotonComenzar, iTween.Hash("x", this.xComenzar + this.ancho / 8, "easeType", "easeOutBack", "delay", 0.06f, "speed", 1500));
        }
    }
    public virtual void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            this.botonDialogo2 = false;
            // The cast result is not used. The static flags on objetoPausaA0 and PersonajeA0 are
            // set directly.
            objetoPausaA0 componente0 = (objetoPausaA0)this.GetComponent("objetoPausaA0");
            objetoPausaA0.mostrar = true;
            PersonajeA0 componente1 = (PersonajeA0)this.GetComponent("PersonajeA0");
            PersonajeA0.mostrarTiempo = true;
            iTween.MoveTo(this.referenciaBotonComenzar, iTween.Hash("x", this.ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500));
            iTween.MoveTo(this.referenciaFondo, iTween.Hash("y", this.salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
            // Empty string, like null, draws no text and matches none of the comparisons.
            this.info = string.Empty;
        }
    }
    /// <summary>
    /// Opens the panel, turns off the PersonajeA3 dialogue control and the Porcentaje display, and
    /// sets the first line after a one-second delay, giving the panel tween time to arrive.
    /// </summary>
    public virtual IEnumerator dialogo()
    {
        this.botonDialogo = true;
        PersonajeA3.controlDialogo = false;
        Porcentaje.mostrarPor = false;
        iTween.MoveTo(this.referenciaFondo, iTween.Hash("y", this.entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
        yield return new WaitForSeconds(1);
        // Any language other than "Spanish" gets the English text.
        if (ManagerIdioma.idioma != "Spanish") this.info = "When I´m older I want to be be like you Ninja Galrero."; else this.info = "De mayor quiero ser como tú ninja Galrero.";
    }
    /// <summary>
    /// Greeting variant: waits one second, slides the panel in, then after another second sets a
    /// fixed Spanish line. It uses Personaje.controlDialogo rather than PersonajeA3.
    /// </summary>
    public virtual IEnumerator dialogo2()
    {
        Personaje.controlDialogo = false;
        yield return new WaitForSeconds(1);
        iTween.MoveTo(this.referenciaFondo, iTween.Hash("y", this.entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
        yield return new WaitForSeconds(1);
        this.info = "Buenos días Galrero, mucho ánimo con el entrenamiento. ¡Dale duro!";
    }
    public virtual void OnGUI()
    {
        // Font size is set on the skin on every OnGUI call, before the skin is applied.
        this.aspecto2.label.fontSize = this.tamFontInfo;
        GUI.skin = this.aspecto2;
        PlayerScript personaje;
        PersonajeA0 componente;
        // The "Label" style draws just the texture with no button frame; the rect follows the
        // tweened transform, so the clickable area moves with the slide.
        if (GUI.Button(new Rect(this.referenciaBotonComenzar.transform.position.x, this.referenciaBotonComenzar.transform.position.y, this.xComenzar, this.yComenzar), this.texturaBotonComenzar, "Label"))
        {
            this.botonDialogo2 = false;
            this.audio.PlayOneShot(this.sonidoAvanzar);
            iTween.MoveTo(this.referenciaBotonComenzar, iTween.Hash("x", this.ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500));
            this.cambiarCamara("juego2");
            GameObject.Find("Arriba").animation.Stop();
            personaje = (PlayerScript)this.personaje.GetComponent("PlayerScript");
            PlayerScript.desactivar();
            this.camaraAnimada.transform.parent = null;
            this.startPoint = this.camaraAnimada.transform.position;
            this.endPoint = new Vector3(this.ninio.transform.position.x, this.ninio.transform.position.y + 3, this.ninio.transform.position.z - 5);
            this.startTime = Time.time;
            this.LerpIda = true;
            componente = (PersonajeA0)this.GetComponent("PersonajeA0");
            PersonajeA0.mostrarTiempo = false;
            this.Arriba.transform.rotation = Quaternion.Euler(1.132607f, 20.46218f, 0.4225774f);
            this.cambiarCamara("galrero");
            this.StartCoroutine_Auto(this.dialogo());
        }
        PlayerScript personaje1;
        PersonajeA3 componente0;
        objetoPausaA0 componente1;
        PlayerScript personaje2;
        // Clicking the panel advances the conversation like Fire2 does in Update.
        if (GUI.Button(new Rect(this.referenciaFondo.transform.position.x, this.referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.texturaFondo, "Label")) if (this.info == "De mayor quiero ser como tú ninja Galrero." || this.info == "When I´m older I want to be be like you Ninja Galrero.")
        {
            this.audio.PlayOneShot(this.sonidoAvanzar);
            if (ManagerIdioma.idioma != "Spanish") this.info = "I see you are paying attention..."; else this.info = "Ya veo que eres muy observador...";
        }
        else if (this.info == "Ya veo que eres muy observador..." || this.info == "I see you are paying attention...")
        {
            // This path leaves botonDialogo set, but info becomes null, so later Fire2 presses
            // match none of Update's branches.
            this.audio.PlayOneShot(this.sonidoAvanzar);
            iTween.MoveTo(this.referenciaBotonComenzar, iTween.Hash("x", this.ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500));
            this.personaje = GameObject.FindWithTag("Player");
            personaje1 = (PlayerScript)this.personaje.GetComponent("PlayerScript");
            PlayerScript.activar();
            componente0 = (PersonajeA3)this.GetComponent("PersonajeA3");
            PersonajeA3.controlDialogo = true;
            componente1 = (objetoPausaA0)this.GetComponent("objetoPausaA0");
            objetoPausaA0.mostrar = true;
            Porcentaje.mostrarPor = true;
            this.info = null;
            iTween.MoveTo(this.referenciaFondo, iTween.Hash("y", this.salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
            this.Arriba.transform.rotation = Quaternion.Euler(0, 0, 0);
            this.cambiarCamara("juego");
            ManagerSonidoA0.reproducir();
        }
        else if (this.info == "Todavía te queda mucho, mi Uchi-Deshi...") this.info = "No huyas Sensei. ¡¡SENSEIII!!"; else if (this.info == "No huyas Sensei. ¡¡SENSEIII!!")
        {
            this.personaje = GameObject.FindWithTag("Player");
            personaje2 = (PlayerScript)this.personaje.GetComponent("PlayerScript");
            PlayerScript.activar();
            this.info = null;
            iTween.MoveTo(this.referenciaFondo, iTween.Hash("y", this.salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
        }
        // Drawn after the buttons so the texture and text appear on top, at the same rect as the
        // panel button.
        GUI.DrawTexture(new Rect(this.referenciaFondo.transform.position.x, this.referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.texturaFondo);
        GUI.Label(new Rect(this.referenciaFondo.transform.position.x, this.referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.info);
        // Restores the other skin so GUI code that runs later is not drawn with aspecto2.
        GUI.skin = this.aspecto;
    }
    /// <summary>
    /// Activates exactly one of the four cameras for a known option; any other string leaves all
    /// four unchanged. "juego2" selects camaraAnimada.
    /// </summary>
    public virtual void cambiarCamara(string camara)
    {
        string opcion = camara;
        if (opcion == "juego")
        {
            this.camaraJuego.active = true;
            this.camaraNinio.active = false;
            this.camaraGalrero.active = false;
            this.camaraAnimada.active = false;
        }
        else if (opcion == "ninio")
        {
            this.camaraJuego.active = false;
            this.camaraNinio.active = true;
            this.camaraGalrero.active = false;
            this.camaraAnimada.active = false;
        }
        else if (opcion == "galrero")
        {
            this.camaraJuego.active = false;
            this.camaraNinio.active = false;
            this.camaraGalrero.active = true;
            this.camaraAnimada.active = false;
        }
        else if (opcion == "juego2")
        {
            this.camaraAnimada.active = true;
            this.camaraNinio.active = false;
            this.camaraGalrero.active = false;
            this.camaraJuego.active = false;
        }
    }
    public virtual void Main()
    {
    }
}
