/*
 * Plays a six-line bilingual conversation once per saved game, when the player enters this trigger
 * while the PlayerPrefs key "zorro" is 0. OnTriggerEnter clears PersonajeA3L3.usarPoderes, calls
 * PlayerScript.desactivar and PersonajeA3L3.desactivarPergamino, hides the pause and timer flags
 * and cuts to camaraZorro. One second later, dialogo slides the box in and sets the first line.
 * Each advance, by Fire2 in Update or by a click on the box in OnGUI, matches info against both
 * the Spanish and English text of a line. It then writes the next line in the language
 * ManagerIdioma.idioma names at that moment, cutting between camaraZorro and camaraGalrero. The
 * closing step saves "zorro" as 1 and reverses the entry changes.
 */
using System;
using UnityEngine;

#pragma warning disable 168
#pragma warning disable 219

[Serializable]
public class ZorroDialogoA3 : MonoBehaviour
{
    public GUISkin aspecto;

    public Texture texturaFondo;

    /// <summary>
    /// Only this object's transform is used. Its x and y are the GUI pixel coordinates of the box's
    /// top-left corner, and iTween moves its y to slide the box in and out.
    /// </summary>
    public GameObject referenciaFondo;

    public GameObject kappa;

    public GUISkin aspecto2;

    public AudioClip sonido_kappa;

    /// <summary>
    /// Holds the current line and is also the conversation state. Each Spanish or English line is
    /// matched by its exact text, so changing a translation means changing it in every branch of
    /// Update and OnGUI that tests or sets it. It is null before dialogo sets the first line and
    /// after the last line.
    /// </summary>
    private string info;

    private GameObject personaje;

    private bool entrado;

    private float ancho;

    private float alto;

    private float tamFondox;

    private float tamFondoy;

    private int tamFontInfo;

    /// <summary>
    /// These are the on-screen and off-screen y targets. entrarFondo is a sixteenth of the screen
    /// height below the top, and salirFondo is the negated box height, placing the box wholly above
    /// the screen.
    /// </summary>
    private float entrarFondo;

    private float salirFondo;

    public Camera camaraJuego;

    public Camera camaraZorro;

    public Camera camaraGalrero;

    public AudioClip sonidoAvanzar;

    public AudioClip sonidoFinal;

    /// <summary>
    /// Set on entry and cleared on the final line. It gates only the Fire2 path; OnGUI clicks
    /// depend on info alone.
    /// </summary>
    private bool botonDialogo;

    public ZorroDialogoA3()
    {
        this.entrado = true;
    }

    /// <summary>
    /// Sizes and places the box from the screen size once, before any OnGUI. On 1920x1080:
    /// tamFondox is 1200 and tamFondoy is 202.5. The x position is 480 - 240 = 240, y is -202.5 and
    /// entrarFondo is 67.5. The font size is 62 because the width exceeds 1500.
    /// </summary>
    public virtual void Start()
    {
        this.ancho = Screen.width;
        this.alto = Screen.height;
        this.tamFondox = this.ancho * 10 / 16;
        this.tamFondoy = this.alto * 3 / 16;
        float num = this.ancho / 4 - this.ancho / 8;
        Vector3 position;
        // transform.position returns a Vector3 copy, so the edited copy must be assigned back to
        // move the object.
        position = this.referenciaFondo.transform.position; float x = position.x = num;
        this.referenciaFondo.transform.position = position;
        float num2 = -this.tamFondoy;
        Vector3 position2;
        position2 = this.referenciaFondo.transform.position; float y = position2.y = num2;
        this.referenciaFondo.transform.position = position2;
        this.entrarFondo = this.alto / 16;
        this.salirFondo = -this.tamFondoy;
        this.tamFontInfo = 42;
        // Under 900 wide gives a font size of 32, over 1500 gives 62, and anything in between
        // keeps 42.
        if (!(this.ancho >= 900))
        {
            this.tamFontInfo = 32;
        }
        if (!(this.ancho <= 1500))
        {
            this.tamFontInfo = 62;
        }
        // Exact widths 960 and 1024 override the font to 36 and shift the box left by a
        // sixty-fourth of the width. On 960, x is 240 - 120 - 15 = 105.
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
    /// This is the Fire2 path. It mirrors OnGUI's click chain branch for branch, so both need the
    /// same edits.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetButtonDown("Fire2") && this.botonDialogo)
        {
            // Both languages are accepted at each step, so the chain keeps going if idioma changes
            // mid-conversation. The next line takes the language in force at that time.
            if (this.info == "Un dragón..." || this.info == "A dragon...")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                // Any idioma other than "Spanish" selects English.
                if (ManagerIdioma.idioma != "Spanish")
                {
                    // The leading space keeps this state apart from the "?" used two steps later.
                    // Without it, the next press would match the "¿?" or "?" branch and skip three
                    // lines.
                    this.info = " ?";
                } else
                {
                    this.info = "¿ ?";
                }
            } else if (this.info == "¿ ?" || this.info == " ?")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("zorro");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = "Excuse me ...haven´t we meet before?";
                } else
                {
                    this.info = "Perdona, chico. ¿No nos hemos visto antes?";
                }
            } else if (this.info == "Perdona, chico. ¿No nos hemos visto antes?" || this.info == "Excuse me ...haven´t we meet before?")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = "I´ve never been here before.";
                } else
                {
                    this.info = "Nunca he estado aquí.";
                }
            } else if (this.info == "Nunca he estado aquí." || this.info == "I´ve never been here before.")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("zorro");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = "But you´ve been destend to be.";
                } else
                {
                    this.info = "Pero estabas destinado a estar.";
                }
            } else if (this.info == "Pero estabas destinado a estar." || this.info == "But you´ve been destend to be.")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = "?";
                } else
                {
                    this.info = "¿?";
                }
            } else if (this.info == "¿?" || this.info == "?")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("zorro");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = "You look lost. Look for me if you need help.";
                } else
                {
                    this.info = "Te veo perdido. Búscame si necesitas ayuda.";
                }
            } else if (this.info == "You look lost. Look for me if you need help." || this.info == "Te veo perdido. Búscame si necesitas ayuda.")
            {
                // Closing branch; it saves the "zorro" flag so OnTriggerEnter will not start again.
                this.botonDialogo = false;
                // These lines reverse what OnTriggerEnter changed: usarPoderes is set back on, and
                // PlayerScript.activar and activarPergamino are called.
                PersonajeA3L3.usarPoderes = true;
                PlayerPrefs.SetInt("zorro", 1);
                base.audio.PlayOneShot(this.sonidoFinal);
                PlayerScript.activar();
                PersonajeA3L3.activarPergamino();
                this.info = null;
                objetoPausaA3L3 objetoPausaA3L = (objetoPausaA3L3)(base.GetComponent("objetoPausaA3L3"));
                objetoPausaA3L3.mostrar = true;
                PersonajeA3L3 personajeA3L = (PersonajeA3L3)(base.GetComponent("PersonajeA3L3"));
                PersonajeA3L3.controlDialogo = true;
                // Slides the box back to salirFondo with an easeInBack tween after a 0.09 second
                // delay, then cuts to camaraJuego.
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
    /// Returns an IEnumerator, so Unity runs it as a coroutine. PlayerPrefs.GetInt returns 0 for a
    /// missing key, so a fresh save starts the conversation. Once the close has stored 1, later
    /// entries are ignored across sessions.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player" && PlayerPrefs.GetInt("zorro") == 0)
        {
            this.botonDialogo = true;
            PersonajeA3L3.usarPoderes = false;
            this.cambiarCamara("zorro");
            this.kappa.animation.Play("zorro");
            PlayerScript.desactivar();
            PersonajeA3L3.desactivarPergamino();
            // Arriba is found by object name here rather than through a field.
            GameObject.Find("Arriba").animation.Stop();
            objetoPausaA3L3 objetoPausaA3L = (objetoPausaA3L3)(base.GetComponent("objetoPausaA3L3"));
            objetoPausaA3L3.mostrar = false;
            PersonajeA3L3 personajeA3L = (PersonajeA3L3)(base.GetComponent("PersonajeA3L3"));
            PersonajeA3L3.mostrarTiempo = false;
            base.audio.PlayOneShot(this.sonido_kappa);
            this.personaje = GameObject.FindWithTag("Player");
            // Waits one second; dialogo then adds its own one-second slide and wait before the
            // first line appears.
            yield return new WaitForSeconds(1);
            this.StartCoroutine_Auto(this.dialogo());
        }
    }

    /// <summary>
    /// Sets objetoPausaA3.mostrar and PersonajeA3.mostrarTiempo to true, slides the box out and
    /// empties info. Player control, powers, cameras and botonDialogo are left unchanged, and no
    /// Fire2 branch matches the empty string.
    /// </summary>
    public virtual void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            objetoPausaA3.mostrar = true;
            PersonajeA3.mostrarTiempo = true;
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
    /// Coroutine started from OnTriggerEnter. It clears PersonajeA3.controlDialogo, slides the box
    /// to entrarFondo with easeOutBack, and after one second sets the first line in the current
    /// language. Until then info is null and no input advances it.
    /// </summary>
    public virtual System.Collections.IEnumerator dialogo()
    {
        PersonajeA3.controlDialogo = false;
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
        if (ManagerIdioma.idioma != "Spanish")
        {
            this.info = "A dragon...";
        } else
        {
            this.info = "Un dragón...";
        }
    }

    /// <summary>
    /// Uses skin aspecto2 for the box and restores aspecto at the end. The Label-style button is a
    /// hit area over the box, and its click is handled before drawing, so a new line shows in the
    /// same frame.
    /// </summary>
    public virtual void OnGUI()
    {
        this.aspecto2.label.fontSize = this.tamFontInfo;
        GUI.skin = this.aspecto2;
        if (GUI.Button(new Rect(this.referenciaFondo.transform.position.x, this.referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.texturaFondo, "Label") && this.info != null)
        {
            if (this.info == "Un dragón..." || this.info == "A dragon...")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = " ?";
                } else
                {
                    this.info = "¿ ?";
                }
            } else if (this.info == "¿ ?" || this.info == " ?")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("zorro");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = "Excuse me ...haven´t we meet before?";
                } else
                {
                    this.info = "Perdona, chico. ¿No nos hemos visto antes?";
                }
            } else if (this.info == "Perdona, chico. ¿No nos hemos visto antes?" || this.info == "Excuse me ...haven´t we meet before?")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = "I´ve never been here before.";
                } else
                {
                    this.info = "Nunca he estado aquí.";
                }
            } else if (this.info == "Nunca he estado aquí." || this.info == "I´ve never been here before.")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("zorro");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = "But you´ve been destend to be.";
                } else
                {
                    this.info = "Pero estabas destinado a estar.";
                }
            } else if (this.info == "Pero estabas destinado a estar." || this.info == "But you´ve been destend to be.")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("galrero");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = "?";
                } else
                {
                    this.info = "¿?";
                }
            } else if (this.info == "¿?" || this.info == "?")
            {
                base.audio.PlayOneShot(this.sonidoAvanzar);
                this.cambiarCamara("zorro");
                if (ManagerIdioma.idioma != "Spanish")
                {
                    this.info = "You look lost. Look for me if you need help.";
                } else
                {
                    this.info = "Te veo perdido. Búscame si necesitas ayuda.";
                }
            } else
            {
                this.botonDialogo = false;
                PersonajeA3L3.usarPoderes = true;
                PlayerPrefs.SetInt("zorro", 1);
                base.audio.PlayOneShot(this.sonidoFinal);
                PlayerScript.activar();
                PersonajeA3L3.activarPergamino();
                this.info = null;
                objetoPausaA3L3 objetoPausaA3L = (objetoPausaA3L3)(base.GetComponent("objetoPausaA3L3"));
                objetoPausaA3L3.mostrar = true;
                PersonajeA3L3 personajeA3L = (PersonajeA3L3)(base.GetComponent("PersonajeA3L3"));
                PersonajeA3L3.controlDialogo = true;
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
        // The texture and the label share the button's rect, so they follow referenciaFondo as
        // iTween moves it.
        GUI.DrawTexture(new Rect(this.referenciaFondo.transform.position.x, this.referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.texturaFondo);
        GUI.Label(new Rect(this.referenciaFondo.transform.position.x, this.referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.info);
        GUI.skin = this.aspecto;
    }

    /// <summary>
    /// Marks exactly one of the three cameras active for each known name. Any other name leaves
    /// them unchanged.
    /// </summary>
    public virtual void cambiarCamara(string camara)
    {
        if (camara == "juego")
        {
            this.camaraJuego.active = true;
            this.camaraZorro.active = false;
            this.camaraGalrero.active = false;
        } else if (camara == "zorro")
        {
            this.camaraJuego.active = false;
            this.camaraZorro.active = true;
            this.camaraGalrero.active = false;
        } else if (camara == "galrero")
        {
            this.camaraJuego.active = false;
            this.camaraZorro.active = false;
            this.camaraGalrero.active = true;
        }
    }

    public virtual void Main()
    {
    }
}
