/*
 * Runs a scripted two-speaker conversation the first time the player enters this object's trigger.
 * OnTriggerEnter freezes the player, switches cameras and starts dialogo, which slides the text
 * panel in and sets the first line. From then on the current line in info is the state, and each
 * Fire2 press (Update) or click on the panel (OnGUI) moves to the next line and its camera through
 * cambiarCamara. The panel's screen position lives in referenciaFondo's transform, which iTween
 * animates and OnGUI reads as GUI coordinates. A second, shorter sequence begins from dialogo2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class DialogueScene : MonoBehaviour
{
    public GUISkin aspecto;

    public Texture texturaFondo;

    public GameObject referenciaFondo;

    public GameObject kappa;

    public AudioClip sonido_kappa;

    /// <summary>
    /// Cleared on the first player entry so the conversation runs only once per instance.
    /// </summary>
    private bool entrado = true;

    /// <summary>
    /// Current line shown in the panel and also the dialogue state; null or empty matches no
    /// transition, so input then does nothing.
    /// </summary>
    private string info;

    private GameObject personaje;

    private float ancho;

    private float alto;

    private float tamFondox;

    private float tamFondoy;

    private int tamFontInfo;

    /// <summary>
    /// GUI y values the panel tweens to when shown and when hidden; salirFondo is minus the panel
    /// height, so the hidden panel sits just above the top edge.
    /// </summary>
    private float entrarFondo;

    private float salirFondo;

    public GUISkin aspecto2;

    public Camera camaraJuego;

    public Camera camaraKappa;

    public Camera camaraGalrero;

    public Camera camaraJuego2;

    public GameObject Arriba;

    public GameObject objetoAnimado;

    /// <summary>
    /// Lets Fire2 advance the dialogue; set on entry and cleared when the first sequence ends.
    /// </summary>
    private bool botonDialogo;

    public AudioClip sonidoAvanzar;

    public AudioClip sonidoFinal;

    public virtual void Start()
    {
        ancho = Screen.width;
        alto = Screen.height;
        // Panel is 10/16 of the screen wide and 3/16 high at x = width/8; at 1280x720 that is
        // 800x135 at x 160, hidden at y -135 and shown at y 45.
        tamFondox = ancho * 10f / 16f;
        tamFondoy = alto * 3f / 16f;
        float num = ancho / 4 - ancho / 8;
        Vector3 position = referenciaFondo.transform.position;
        float num2;
        Vector3 vector;
        float num3;
        Vector3 vector2;
        position.x = num;
        referenciaFondo.transform.position = position;
        num2 = 0f - tamFondoy;
        vector = referenciaFondo.transform.position;
        vector.y = num2;
        referenciaFondo.transform.position = vector;
        entrarFondo = alto / 16;
        salirFondo = 0f - tamFondoy;
        // Font size by width: 42 by default, 32 below 900, 62 above 1500; exactly 960 or 1024 wide
        // instead moves the panel left by width/64 (1024: x 112) and uses 36.
        tamFontInfo = 42;
        if (ancho < 900) tamFontInfo = 32;
        if (ancho > 1500) tamFontInfo = 62;
        if (ancho == 960 || ancho == 1024)
        {

            num3 = ancho / 4 - ancho / 8 - ancho / 64;
            vector2 = referenciaFondo.transform.position;
            vector2.x = num3;
            referenciaFondo.transform.position = vector2;
            tamFontInfo = 36;

        }

    }

    public virtual void Update()
    {
        // Fire2 drives the same line-by-line state machine as clicking the panel in OnGUI, so a
        // change to either must be mirrored in the other. Each step compares info with a line's
        // full text, so editing a line also means editing the comparison that follows it.
        if (Input.GetButtonDown("Fire2") && botonDialogo)
        {
            if (info == "Galrero...")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
                cambiarCamara("galrero");
                info = "Le mataré...";
                return;
            }
            else if (info == "Le mataré...")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
                cambiarCamara("kappa");
                info = "Galrero no precipitar, siempre tu ser shinobi recto.";
                return;
            }
            else if (info == "Galrero no precipitar, siempre tu ser shinobi recto.")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
                cambiarCamara("galrero");
                info = "¡¡He dicho que le mataré!!";
                return;
            }
            else if (info == "¡¡He dicho que le mataré!!")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
                cambiarCamara("kappa");
                info = "Galrero, amigo...";
                return;
            }
            else if (info == "Galrero, amigo...")
            {
                // Last line of the first sequence: stops further advancing, calls the static
                // PlayerMovement.activar() paired with desactivar in OnTriggerEnter, restores
                // controlDialogo and the pause object, hides the panel and returns to camaraJuego.
                botonDialogo = false;
                GetComponent<AudioSource>().PlayOneShot(sonidoFinal);
                personaje = GameObject.FindWithTag("Player");
                PlayerMovement playerMovement = (PlayerMovement)personaje.GetComponent("PlayerMovement");
                PlayerMovement.activar();
                PersonajeA3L2.controlDialogo = true;
                objetoPausaA3.mostrar = true;
                info = null;
                iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
                cambiarCamara("juego");
                return;
            }
            else if (info == "Todavía te queda mucho, mi Uchi-Deshi...")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
                info = "No huyas Sensei. ¡¡SENSEIII!!";
                return;
            }
            else if (info == "No huyas Sensei. ¡¡SENSEIII!!")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoFinal);
                personaje = GameObject.FindWithTag("Player");
                PlayerMovement playerMovement2 = (PlayerMovement)personaje.GetComponent("PlayerMovement");
                PlayerMovement.activar();
                info = null;
                iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
                return;
            }
        }
    }

    /// <summary>
    /// Unity runs this as a coroutine. Only the first player entry proceeds: it stops
    /// objetoAnimado, hides the pause object and timer through static flags, resets Arriba's
    /// rotation, shows camaraJuego2 with its and kappa's animations and calls
    /// PlayerMovement.desactivar(); after 1.5 s it replays the camera animation and starts dialogo.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player" && entrado)
        {
            objetoAnimado.GetComponent<UnityEngine.Animation>().Stop();
            botonDialogo = true;
            objetoPausaA3 objetoPausaA3 = (objetoPausaA3)GetComponent("objetoPausaA3");
            objetoPausaA3.mostrar = false;
            PersonajeA3L2 personajeA3L = (PersonajeA3L2)GetComponent("PersonajeA3L2");
            PersonajeA3L2.mostrarTiempo = false;
            entrado = false;
            Arriba.transform.rotation = Quaternion.Euler(0, 0, 0);
            cambiarCamara("juego2");
            camaraJuego2.GetComponent<UnityEngine.Animation>().Play();
            kappa.GetComponent<UnityEngine.Animation>().Play();
            GetComponent<AudioSource>().PlayOneShot(sonido_kappa);
            personaje = GameObject.FindWithTag("Player");
            PlayerMovement playerMovement = (PlayerMovement)personaje.GetComponent("PlayerMovement");
            PlayerMovement.desactivar();
            yield return new WaitForSeconds(1.5f);
            camaraJuego2.GetComponent<UnityEngine.Animation>().Play();
            StartCoroutine(dialogo());
        }
    }

    /// <summary>
    /// Runs on every player exit, even mid-conversation: restores the pause object and timer and
    /// hides the panel. An empty info matches no transition, so the dialogue stops, while the
    /// active camera and controlDialogo stay unchanged.
    /// </summary>
    public virtual void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            objetoPausaA3 objetoPausaA3 = (objetoPausaA3)GetComponent("objetoPausaA3");
            objetoPausaA3.mostrar = true;
            PersonajeA3L2 personajeA3L = (PersonajeA3L2)GetComponent("PersonajeA3L2");
            PersonajeA3L2.mostrarTiempo = true;
            iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
            info = string.Empty;
        }
    }

    /// <summary>
    /// Clears controlDialogo and slides the panel in; the first line appears one second later, and
    /// until then input has no effect.
    /// </summary>
    public virtual IEnumerator dialogo()
    {
        PersonajeA3L2 personajeA3L = (PersonajeA3L2)GetComponent("PersonajeA3L2");
        PersonajeA3L2.controlDialogo = false;
        iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0, "speed", 1500));
        yield return new WaitForSeconds(1);
        info = "Galrero...";
    }

    /// <summary>
    /// Like dialogo, but waits 3 s before sliding in and starts the second sequence.
    /// </summary>
    public virtual IEnumerator dialogo2()
    {
        PersonajeA3L2 personajeA3L = (PersonajeA3L2)GetComponent("PersonajeA3L2");
        PersonajeA3L2.controlDialogo = false;
        yield return new WaitForSeconds(3);
        iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0, "speed", 1500));
        yield return new WaitForSeconds(1);
        info = "Todavía te queda mucho, mi Uchi-Deshi...";
    }

    /// <summary>
    /// Runs for every GUI event, so the font size is set before drawing and the skin is put back to
    /// aspecto afterwards.
    /// </summary>
    public virtual void OnGUI()
    {
        aspecto2.label.fontSize = tamFontInfo;
        GUI.skin = aspecto2;
        // A button drawn with the Label style over the panel area makes a click advance the
        // dialogue like Fire2.
        if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
        {
            if (info == "Galrero...")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
                cambiarCamara("galrero");
                info = "Le mataré...";
            }
            else if (info == "Le mataré...")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
                cambiarCamara("kappa");
                info = "Galrero no precipitar, siempre tu ser shinobi recto.";
            }
            else if (info == "Galrero no precipitar, siempre tu ser shinobi recto.")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
                cambiarCamara("galrero");
                info = "¡¡He dicho que le mataré!!";
            }
            else if (info == "¡¡He dicho que le mataré!!")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
                cambiarCamara("kappa");
                info = "Galrero, amigo...";
            }
            else if (info == "Galrero, amigo...")
            {
                botonDialogo = false;
                GetComponent<AudioSource>().PlayOneShot(sonidoFinal);
                personaje = GameObject.FindWithTag("Player");
                PlayerMovement playerMovement = (PlayerMovement)personaje.GetComponent("PlayerMovement");
                PlayerMovement.activar();
                PersonajeA3L2.controlDialogo = true;
                objetoPausaA3 objetoPausaA3 = (objetoPausaA3)GetComponent("objetoPausaA3");
                objetoPausaA3.mostrar = true;
                info = null;
                iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
                cambiarCamara("juego");
            }
            else if (info == "Todavía te queda mucho, mi Uchi-Deshi...")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
                info = "No huyas Sensei. ¡¡SENSEIII!!";
            }
            else if (info == "No huyas Sensei. ¡¡SENSEIII!!")
            {
                GetComponent<AudioSource>().PlayOneShot(sonidoFinal);
                personaje = GameObject.FindWithTag("Player");
                PlayerMovement playerMovement2 = (PlayerMovement)personaje.GetComponent("PlayerMovement");
                PlayerMovement.activar();
                info = null;
                iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
            }
        }

        // Texture and text share the rectangle at referenciaFondo's current position, so both
        // follow its tween.
        GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
        GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
        GUI.skin = aspecto;
    }

    /// <summary>
    /// Activates the GameObject of exactly one of the four cameras and deactivates the rest; an
    /// unrecognised name changes nothing.
    /// </summary>
    public virtual void cambiarCamara(string camara)
    {
        string text = camara;
        if (text == "juego")
        {
            camaraJuego.gameObject.SetActive(true);
            camaraKappa.gameObject.SetActive(false);
            camaraGalrero.gameObject.SetActive(false);
            camaraJuego2.gameObject.SetActive(false);
            return;
        }
        else if (text == "kappa")
        {
            camaraJuego.gameObject.SetActive(false);
            camaraKappa.gameObject.SetActive(true);
            camaraGalrero.gameObject.SetActive(false);
            camaraJuego2.gameObject.SetActive(false);
            return;
        }
        else if (text == "galrero")
        {
            camaraJuego.gameObject.SetActive(false);
            camaraKappa.gameObject.SetActive(false);
            camaraGalrero.gameObject.SetActive(true);
            camaraJuego2.gameObject.SetActive(false);
            return;
        }
        else if (text == "juego2")
        {
            camaraJuego2.gameObject.SetActive(true);
            camaraKappa.gameObject.SetActive(false);
            camaraGalrero.gameObject.SetActive(false);
            camaraJuego.gameObject.SetActive(false);
            return;
        }
    }


    public virtual void Main()
    {
    }

}
