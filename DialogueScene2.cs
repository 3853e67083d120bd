/*
 * Runs a four-line scripted conversation the first time the player enters this trigger.
 * OnTriggerEnter freezes the player, hides the pause and timer UI, and switches to camaraJuego2;
 * after 1.5 seconds it starts dialogo, which slides the referenciaFondo panel into view and sets
 * the first line. The current text in info is the dialogue state: each Fire2 press in Update or
 * click on the panel in OnGUI matches it, swaps the camera and moves to the next line. The last
 * step gives control back, restores the UI, slides the panel out and returns to camaraJuego. OnGUI
 * draws the panel at referenciaFondo's position, so iTween tweens on that object move it on
 * screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class DialogueScene2 : MonoBehaviour
{
    public GUISkin aspecto;

    public Texture texturaFondo;

    public GameObject referenciaFondo;

    public GameObject kappa;

    public AudioClip sonido_kappa;

    private bool entrado = true;

    private string info;

    private GameObject personaje;

    private float ancho;

    private float alto;

    private float tamFondox;

    private float tamFondoy;

    private int tamFontInfo;

    private float entrarFondo;

    private float salirFondo;

    public GUISkin aspecto2;

    public Camera camaraJuego;

    public Camera camaraKappa;

    public Camera camaraGalrero;

    public Camera camaraJuego2;

    public GameObject Arriba;

    public GameObject objetoAnimado;

    private bool botonDialogo;

    public AudioClip sonidoAvanzar;

    public AudioClip sonidoFinal;

    public virtual void Start()
    {
        ancho = Screen.width;
        alto = Screen.height;
        // The panel is 10/16 of the screen wide and 3/16 high, placed at x = ancho/8; for 1280x720
        // that gives 800x135 at x 160, starting at y -135 just above the top edge, and sliding in
        // to entrarFondo 45.
        tamFondox = ancho * 10 / 16;
        tamFondoy = alto * 3 / 16;
        float posX = ancho / 4 - ancho / 8;
        Vector3 posicion = referenciaFondo.transform.position;
        posicion.x = posX;
        referenciaFondo.transform.position = posicion;
        float posY = 0 - tamFondoy;
        Vector3 posicion2 = referenciaFondo.transform.position;
        posicion2.y = posY;
        referenciaFondo.transform.position = posicion2;
        entrarFondo = alto / 16;
        salirFondo = 0 - tamFondoy;
        tamFontInfo = 42;
        // Narrower than 900 gets font 32 and wider than 1500 gets 62; the 960 and 1024 check runs
        // last and overrides both, using font 36 and moving x left by ancho/64 (960: 120 - 15 =
        // 105).
        if (!(ancho >= 900f))
            tamFontInfo = 32;
        if (!(ancho <= 1500f))
            tamFontInfo = 62;
        if (ancho == 960f || ancho == 1024f)
        {
            float posX2 = ancho / 4 - ancho / 8 - ancho / 64;
            Vector3 posicion3 = referenciaFondo.transform.position;
            posicion3.x = posX2;
            referenciaFondo.transform.position = posicion3;
            tamFontInfo = 36;
        }
    }

    public virtual void Update()
    {
        // botonDialogo is true only from trigger entry until the closing step, so Fire2 is ignored
        // outside the conversation.
        if (Input.GetButtonDown("Fire2") && botonDialogo)
        {
            if (info == "Sé lo que vas a hacer. A intentar hacer, quiero decir.")
            {
                audio.PlayOneShot(sonidoAvanzar);
                cambiarCamara("galrero");
                info = "¿Tú también vas a tratar de detenerme?";
            }
            else if (info == "¿Tú también vas a tratar de detenerme?")
            {
                audio.PlayOneShot(sonidoAvanzar);
                cambiarCamara("kappa");
                info = "No. Tienes mi bendición Galrero. Acaba con él.";
            }
            else if (info == "No. Tienes mi bendición Galrero. Acaba con él.")
            {
                audio.PlayOneShot(sonidoAvanzar);
                cambiarCamara("galrero");
                info = "Lo haré.";
            }
            else if (info == "Lo haré.")
            {
                // Setting info to null ends the conversation: none of the branches here match
                // null, and the click check in OnGUI skips null.
                botonDialogo = false;
                audio.PlayOneShot(sonidoFinal);
                personaje = GameObject.FindWithTag("Player");
                PlayerMovement playerMovement = (PlayerMovement)personaje.GetComponent("PlayerMovement");
                PlayerMovement.activar();
                objetoPausaA3 objetoPausaA3 = (objetoPausaA3)GetComponent("objetoPausaA3");
                objetoPausaA3.mostrar = true;
                PersonajeA3L2 personajeA3L = (PersonajeA3L2)GetComponent("PersonajeA3L2");
                PersonajeA3L2.controlDialogo = true;
                info = null;
                iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
                cambiarCamara("juego");
            }
        }
    }

    public virtual IEnumerator OnTriggerEnter(Collider hit)
    {
        // entrado starts true and is cleared here, so the conversation plays only on the first
        // entry.
        if (hit.gameObject.tag == "Player" && entrado)
        {
            botonDialogo = true;
            objetoAnimado.animation.Stop();
            objetoPausaA3 objetoPausaA3 = (objetoPausaA3)GetComponent("objetoPausaA3");
            objetoPausaA3.mostrar = false;
            PersonajeA3L2 personajeA3L = (PersonajeA3L2)GetComponent("PersonajeA3L2");
            PersonajeA3L2.mostrarTiempo = false;
            entrado = false;
            Arriba.transform.rotation = Quaternion.Euler(0, 0, 0);
            cambiarCamara("juego2");
            camaraJuego2.animation.Play();
            kappa.animation.Play();
            audio.PlayOneShot(sonido_kappa);
            personaje = GameObject.FindWithTag("Player");
            PlayerMovement playerMovement = (PlayerMovement)personaje.GetComponent("PlayerMovement");
            PlayerMovement.desactivar();
            // OnTriggerEnter returns IEnumerator, so Unity runs it as a coroutine and this wait
            // does not stall the physics step.
            yield return new WaitForSeconds(1.5f);
            camaraJuego2.animation.Play();
            StartCoroutine_Auto(dialogo());
        }
    }

    public virtual void OnTriggerExit(Collider hit)
    {
        // Runs on every player exit, not only the first; it restores the UI and hides the panel
        // but leaves player movement and the active camera as they are.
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

    public virtual IEnumerator dialogo()
    {
        PersonajeA3L2.controlDialogo = false;
        iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
        // The first line appears only after the panel's one-second slide; until then info is null
        // and Fire2 or clicks have no effect.
        yield return new WaitForSeconds(1f);
        info = "Sé lo que vas a hacer. A intentar hacer, quiero decir.";
    }

    public virtual void OnGUI()
    {
        aspecto2.label.fontSize = tamFontInfo;
        GUI.skin = aspecto2;
        // GUI.Button is evaluated every frame before the null check; the "Label" style draws it as
        // plain text while still detecting clicks on the panel's rectangle.
        if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label") && info != null)
        {
            if (info == "Sé lo que vas a hacer. A intentar hacer, quiero decir.")
            {
                audio.PlayOneShot(sonidoAvanzar);
                cambiarCamara("galrero");
                info = "¿Tú también vas a tratar de detenerme?";
            }
            else if (info == "¿Tú también vas a tratar de detenerme?")
            {
                audio.PlayOneShot(sonidoAvanzar);
                cambiarCamara("kappa");
                info = "No. Tienes mi bendición Galrero. Acaba con él.";
            }
            else if (info == "No. Tienes mi bendición Galrero. Acaba con él.")
            {
                audio.PlayOneShot(sonidoAvanzar);
                cambiarCamara("galrero");
                info = "Lo haré.";
            }
            else
            {
                botonDialogo = false;
                audio.PlayOneShot(sonidoFinal);
                personaje = GameObject.FindWithTag("Player");
                PlayerMovement playerMovement = (PlayerMovement)personaje.GetComponent("PlayerMovement");
                PlayerMovement.activar();
                objetoPausaA3 objetoPausaA3 = (objetoPausaA3)GetComponent("objetoPausaA3");
                objetoPausaA3.mostrar = true;
                PersonajeA3L2 personajeA3L = (PersonajeA3L2)GetComponent("PersonajeA3L2");
                PersonajeA3L2.controlDialogo = true;
                info = null;
                iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
                cambiarCamara("juego");
            }
        }
        // The texture and then the text are drawn over the button in the same rectangle, so the
        // text ends up on top.
        GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
        GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
        GUI.skin = aspecto;
    }

    /// <summary>
    /// Each known name leaves exactly one of the four cameras active; any other string leaves all
    /// four as they are.
    /// </summary>
    public virtual void cambiarCamara(string camara)
    {
        string opcion = camara;
        if (opcion == "juego")
        {
            camaraJuego.active = true;
            camaraKappa.active = false;
            camaraGalrero.active = false;
            camaraJuego2.active = false;
        }
        else
        {
            if (opcion == "kappa")
            {
                camaraJuego.active = false;
                camaraKappa.active = true;
                camaraGalrero.active = false;
                camaraJuego2.active = false;
                return;
            }
            if (opcion == "galrero")
            {
                camaraJuego.active = false;
                camaraKappa.active = false;
                camaraGalrero.active = true;
                camaraJuego2.active = false;
                return;
            }
            if (!(opcion == "juego2"))
                return;
            camaraJuego2.active = true;
            camaraKappa.active = false;
            camaraGalrero.active = false;
            camaraJuego.active = false;
        }
    }

    public virtual void Main()
    {
    }
}
