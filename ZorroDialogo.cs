/*
 * Runs a one-time scripted conversation when the player enters this object's trigger.
 * OnTriggerEnter calls PlayerMovement.desactivar, clears objetoPausaA3.mostrar and
 * PersonajeA3L2.mostrarTiempo, and switches to camaraJuego2. About 1.5 seconds later it starts
 * dialogo, which slides the text box down and sets the first line. The line held in info is the
 * whole conversation state: Update on Fire2 and OnGUI on a click of the box both map it to the
 * next line through the same fixed chain of strings, calling cambiarCamara to cut between
 * speakers. The last step undoes those changes, slides the box back above the screen and returns
 * to camaraJuego.
 */
using System;
using UnityEngine;

[Serializable]
public class ZorroDialogo : MonoBehaviour
{
    public GUISkin aspecto;

    public Texture texturaFondo;

    /// <summary>
    /// Only this object's transform is used. Its x and y serve as the GUI pixel coordinates of the
    /// box's top-left corner, and iTween moves its y to slide the box in and out.
    /// </summary>
    public GameObject referenciaFondo;

    public GameObject kappa;

    public AudioClip sonido_kappa;

    /// <summary>
    /// True from the constructor and cleared on the first player entry, so OnTriggerEnter starts
    /// the conversation only once per instance.
    /// </summary>
    private bool entrado;

    /// <summary>
    /// Holds the current dialogue line and is also the conversation state. Advancing compares it by
    /// exact text, so editing a line means editing it in every branch of Update and OnGUI that
    /// tests or sets it. It is null before dialogo sets the first line and after the last line, and
    /// empty after the player leaves the trigger.
    /// </summary>
    private string info;

    private GameObject personaje;

    private float ancho;

    private float alto;

    private float tamFondox;

    private float tamFondoy;

    private int tamFontInfo;

    /// <summary>
    /// These are the on-screen and off-screen y targets for the box. entrarFondo sits a sixteenth
    /// of the screen height below the top, and salirFondo puts the whole box above the top edge.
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
    /// Set on entry and cleared on the final line. It gates only the Fire2 path in Update; OnGUI
    /// clicks depend on info alone.
    /// </summary>
    private bool botonDialogo;

    public AudioClip sonidoAvanzar;

    public AudioClip sonidoFinal;

    public ZorroDialogo()
    {
        this.entrado = true;
    }

    /// <summary>
    /// Derives the box size and positions from the screen size once, so OnGUI depends on Start
    /// having run. On 1280x720: tamFondox is 800 and tamFondoy is 135. The x position is 320 - 160
    /// = 160, and y is -135, fully above the top because GUI y grows downward. entrarFondo is 45
    /// and the font size is 42.
    /// </summary>
    public virtual void Start()
    {
        this.ancho = Screen.width;
        this.alto = Screen.height;
        this.tamFondox = this.ancho * 10 / 16;
        this.tamFondoy = this.alto * 3 / 16;
        float num = this.ancho / 4 - this.ancho / 8;
        Vector3 position;
        // transform.position returns a Vector3 copy, so the copy is edited and then assigned back.
        // Changing only the copy would not move the object.
        position = this.referenciaFondo.transform.position; float x = position.x = num;
        this.referenciaFondo.transform.position = position;
        float num2 = -this.tamFondoy;
        Vector3 position2;
        position2 = this.referenciaFondo.transform.position; float y = position2.y = num2;
        this.referenciaFondo.transform.position = position2;
        this.entrarFondo = this.alto / 16;
        this.salirFondo = -this.tamFondoy;
        this.tamFontInfo = 42;
        // Font size depends on width: under 900 gives 32, over 1500 gives 62, and 900 to 1500
        // keeps 42. The two tests cannot both hold.
        if (!(this.ancho >= 900))
        {
            this.tamFontInfo = 32;
        }
        if (!(this.ancho <= 1500))
        {
            this.tamFontInfo = 62;
        }
        // The exact widths 960 and 1024 override the font to 36 and shift the box left by a
        // sixty-fourth of the width. On 1024, x becomes 256 - 128 - 16 = 112.
        if (this.ancho == 960 || this.ancho == 1024)
        {
            float num3 = this.ancho / 4 - this.ancho / 8 - this.ancho / 64;
            Vector3 position3;
            position3 = this.referenciaFondo.transform.position; float x2 = position3.x = num3;
            this.referenciaFondo.transform.position = position3;
            this.tamFontInfo = 36;
        }
    }

    /// <summary>
    /// This is the Fire2 path of the conversation. It mirrors the click path in OnGUI branch for
    /// branch, so both must change together. Each step plays sonidoAvanzar, may switch camera, then
    /// writes the next line.
    /// </summary>
    public virtual void Update()
    {
        // The chain is tested in order; only the listed lines advance, and the last one closes.
        if (Input.GetButtonDown("Fire2") && this.botonDialogo)
        {
            if (this.info == "Llevo tiempo tratando de entender tu comportamiento...")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                this.info = "...";
            } else if (this.info == "...")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("kappa");
                this.info = "No he podido alinearlo a ningún patrón";
            } else if (this.info == "No he podido alinearlo a ningún patrón")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.info = "Puedes ser tan escurridizo como un Kappa";
            } else if (this.info == "Puedes ser tan escurridizo como un Kappa")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.info = "Tan sensato como un Tanuki";
            } else if (this.info == "Tan sensato como un Tanuki")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.info = "Tan temerario como un macaco";
            } else if (this.info == "Tan temerario como un macaco")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.info = "...y tan listo como yo";
            } else if (this.info == "...y tan listo como yo")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                this.info = "¿Soy un poco de todos?";
            } else if (this.info == "¿Soy un poco de todos?")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("kappa");
                this.info = "No. No eres ninguno. Quizás eso te ayude.";
            } else if (this.info == "No. No eres ninguno. Quizás eso te ayude.")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                this.info = "Adiós, Zorro";
            } else if (this.info == "Adiós, Zorro")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("kappa");
                this.info = "Adiós, hijo del Dragón";
            } else if (this.info == "Adiós, hijo del Dragón")
            {
                // Ends the conversation. Clearing botonDialogo stops Fire2 handling, and the steps
                // below reverse what OnTriggerEnter and dialogo changed.
                this.botonDialogo = false;
                base.audio.PlayOneShot(this.sonidoFinal);
                this.personaje = GameObject.FindWithTag("Player");
                PlayerMovement movimiento = (PlayerMovement)(this.personaje.GetComponent("PlayerMovement"));
                PlayerMovement.activar();
                // null matches no dialogue line, and no advance runs while info is null.
                this.info = null;
                objetoPausaA3 objetoPausaA = (objetoPausaA3)(base.GetComponent("objetoPausaA3"));
                objetoPausaA3.mostrar = true;
                PersonajeA3L2 personajeA3L = (PersonajeA3L2)(base.GetComponent("PersonajeA3L2"));
                PersonajeA3L2.controlDialogo = true;
                // Slides the box back to salirFondo with an easeInBack tween after a 0.09 second
                // delay. OnGUI keeps drawing the box at its tweened position throughout.
                iTween.MoveTo(this.referenciaFondo, iTween.Hash(new object[]
                {
                 "y",
                this.salirFondo,
                 "easeType",
                 "easeInBack",
                 "delay",
                 0.09f,
                 "speed",
                 1500
                }));
                this.cambiarCamara("juego");
            }
        }
    }

    /// <summary>
    /// Returns an IEnumerator, so Unity runs it as a coroutine and the wait below does not block
    /// the frame. Only the first player entry passes the entrado test.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player" && this.entrado)
        {
            this.botonDialogo = true;
            this.objetoAnimado.animation.Stop();
            objetoPausaA3 objetoPausaA = (objetoPausaA3)(base.GetComponent("objetoPausaA3"));
            objetoPausaA3.mostrar = false;
            PersonajeA3L2 personajeA3L = (PersonajeA3L2)(base.GetComponent("PersonajeA3L2"));
            PersonajeA3L2.mostrarTiempo = false;
            this.entrado = false;
            this.Arriba.transform.rotation = Quaternion.Euler(0, 0, 0);
            this.cambiarCamara("juego2");
            this.camaraJuego2.animation.Play();
            this.kappa.animation.Play();
            base.audio.PlayOneShot(this.sonido_kappa);
            this.personaje = GameObject.FindWithTag("Player");
            PlayerMovement movimiento2 = (PlayerMovement)(this.personaje.GetComponent("PlayerMovement"));
            PlayerMovement.desactivar();
            // Pauses before the box appears. camaraJuego2's animation is then played again, and
            // dialogo adds its own one-second slide and wait.
            yield return new WaitForSeconds(1.5f);
            this.camaraJuego2.animation.Play();
            this.StartCoroutine_Auto(this.dialogo());
        }
    }

    /// <summary>
    /// Leaving the trigger restores the pause and timer flags and slides the box out. It leaves
    /// movement, cameras and botonDialogo as they are. An empty info keeps the label blank, and no
    /// Fire2 branch matches the empty string.
    /// </summary>
    public virtual void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            objetoPausaA3 objetoPausaA = (objetoPausaA3)(base.GetComponent("objetoPausaA3"));
            objetoPausaA3.mostrar = true;
            PersonajeA3L2 personajeA3L = (PersonajeA3L2)(base.GetComponent("PersonajeA3L2"));
            PersonajeA3L2.mostrarTiempo = true;
            iTween.MoveTo(this.referenciaFondo, iTween.Hash(new object[]
            {
                "y",
                this.salirFondo,
                "easeType",
                "easeInBack",
                "delay",
                0.09f,
                "speed",
                1500
            }));
            this.info = string.Empty;
        }
    }

    /// <summary>
    /// Coroutine started from OnTriggerEnter. It clears PersonajeA3L2.controlDialogo and slides the
    /// box down to entrarFondo with easeOutBack. Only after one second does it set the first line,
    /// so any input before then finds info null and advances nothing.
    /// </summary>
    public virtual System.Collections.IEnumerator dialogo()
    {
        PersonajeA3L2.controlDialogo = false;
        iTween.MoveTo(this.referenciaFondo, iTween.Hash(new object[]
        {
            "y",
            this.entrarFondo,
            "easeType",
            "easeOutBack",
            "delay",
            0f,
            "speed",
            1500
        }));
        yield return new WaitForSeconds(1);
        this.info = "Llevo tiempo tratando de entender tu comportamiento...";
    }

    /// <summary>
    /// Uses skin aspecto2 for the box and restores aspecto at the end. The button, drawn in the
    /// Label style, acts as a hit area over the box. Its click is handled before the texture and
    /// label are drawn, so a new line shows in the same frame.
    /// </summary>
    public virtual void OnGUI()
    {
        this.aspecto2.label.fontSize = this.tamFontInfo;
        GUI.skin = this.aspecto2;
        // Any click on the box advances while info is set, even when the box is parked offscreen.
        if (GUI.Button(new Rect(this.referenciaFondo.transform.position.x, this.referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.texturaFondo, "Label") && this.info != null)
        {
            if (this.info == "Llevo tiempo tratando de entender tu comportamiento...")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                this.info = "...";
            } else if (this.info == "...")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("kappa");
                this.info = "No he podido alinearlo a ningún patrón";
            } else if (this.info == "No he podido alinearlo a ningún patrón")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.info = "Puedes ser tan escurridizo como un Kappa";
            } else if (this.info == "Puedes ser tan escurridizo como un Kappa")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.info = "Tan sensato como un Tanuki";
            } else if (this.info == "Tan sensato como un Tanuki")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.info = "Tan temerario como un macaco";
            } else if (this.info == "Tan temerario como un macaco")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.info = "...y tan listo como yo";
            } else if (this.info == "...y tan listo como yo")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                this.info = "¿Soy un poco de todos?";
            } else if (this.info == "¿Soy un poco de todos?")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("kappa");
                this.info = "No. No eres ninguno. Quizás eso te ayude.";
            } else if (this.info == "No. No eres ninguno. Quizás eso te ayude.")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                this.info = "Adiós, Zorro";
            } else if (this.info == "Adiós, Zorro")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("kappa");
                this.info = "Adiós, hijo del Dragón";
            } else
            {
                // This else runs for the last line and also for any other non-null info, including
                // the empty string left by OnTriggerExit. A click in either state runs the closing
                // steps.
                this.botonDialogo = false;
                base.audio.PlayOneShot(this.sonidoFinal);
                this.personaje = GameObject.FindWithTag("Player");
                PlayerMovement movimiento = (PlayerMovement)(this.personaje.GetComponent("PlayerMovement"));
                PlayerMovement.activar();
                this.info = null;
                objetoPausaA3 objetoPausaA = (objetoPausaA3)(base.GetComponent("objetoPausaA3"));
                objetoPausaA3.mostrar = true;
                PersonajeA3L2 personajeA3L = (PersonajeA3L2)(base.GetComponent("PersonajeA3L2"));
                PersonajeA3L2.controlDialogo = true;
                iTween.MoveTo(this.referenciaFondo, iTween.Hash(new object[]
                {
                    "y",
                    this.salirFondo,
                    "easeType",
                    "easeInBack",
                    "delay",
                    0.09f,
                    "speed",
                    1500
                }));
                this.cambiarCamara("juego");
            }
        }
        // The texture and the label share the button's rect, so all three follow referenciaFondo
        // while iTween moves it.
        GUI.DrawTexture(new Rect(this.referenciaFondo.transform.position.x, this.referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.texturaFondo);
        GUI.Label(new Rect(this.referenciaFondo.transform.position.x, this.referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.info);
        GUI.skin = this.aspecto;
    }

    /// <summary>
    /// Marks exactly one of the four cameras active for each known name. Any other name leaves all
    /// cameras unchanged.
    /// </summary>
    public virtual void cambiarCamara(string camara)
    {
        if (camara == "juego")
        {
            this.camaraJuego.active = true;
            this.camaraKappa.active = false;
            this.camaraGalrero.active = false;
            this.camaraJuego2.active = false;
        } else if (camara == "kappa")
        {
            this.camaraJuego.active = false;
            this.camaraKappa.active = true;
            this.camaraGalrero.active = false;
            this.camaraJuego2.active = false;
        } else if (camara == "galrero")
        {
            this.camaraJuego.active = false;
            this.camaraKappa.active = false;
            this.camaraGalrero.active = true;
            this.camaraJuego2.active = false;
        } else if (camara == "juego2")
        {
            this.camaraJuego2.active = true;
            this.camaraKappa.active = false;
            this.camaraGalrero.active = false;
            this.camaraJuego.active = false;
        }
    }

    public virtual void Main()
    {
    }
}
