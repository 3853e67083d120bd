/*
 * Plays a scripted scene the first time the player enters this trigger. OnTriggerEnter swaps the
 * tagged player for personajeFalso, switches to the animated camera and starts gliding it away
 * from the player. After 1.5 seconds, dialogo slides a text panel down from above the screen and
 * shows the first line. Each Fire2 press in Update, or click on the panel in OnGUI, matches the
 * shown text against known lines in both languages and steps to the next line and camera. The last
 * step restores the player and game camera, hides the panel and stores triggerTender. The panel's
 * screen position lives in referenciaFondo's transform, which iTween animates and OnGUI reads
 * every frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DialogoSecuestroCherry : MonoBehaviour
{
    public GUISkin aspecto;
    public Texture texturaFondo;
    public GameObject referenciaFondo;
    public AudioClip musicaTension;
    /// <summary>
    /// True until the player first enters; cleared there so the scene plays only once per instance.
    /// </summary>
    private bool entrado;
    /// <summary>
    /// Current line of text, which also acts as the dialogue state: branches match exact strings,
    /// so any edited line must be changed identically in its assignment and in the comparisons in
    /// both Update and OnGUI.
    /// </summary>
    private string info;
    private GameObject personaje;
    private Porcentaje ocultarPor;
    private float ancho;
    private float alto;
    /// <summary>
    /// Panel size in GUI pixels, computed in Start from the screen size.
    /// </summary>
    private float tamFondox;
    private float tamFondoy;
    private int tamFontInfo;
    /// <summary>
    /// Panel y targets: entrarFondo is the shown position, and salirFondo hides the panel fully
    /// above the top edge.
    /// </summary>
    private float entrarFondo;
    private float salirFondo;
    public GUISkin aspecto2;
    public GameObject personajeFalso;
    public Camera camaraJuego;
    public Camera camaraCherry;
    public Camera camaraGalrero;
    public Camera camaraAnimada;
    public Camera camTendedero;
    public GameObject Arriba;
    public GameObject objetoAnimado;
    public GameObject cubo;
    /// <summary>
    /// Camera glide path, set relative to the player's position on entry.
    /// </summary>
    private Vector3 endPoint;
    private Vector3 startPoint;
    private float startTime;
    public float duracionIda;
    public float duracionVuelta;
    private bool LerpIda;
    private bool LerpVuelta;
    /// <summary>
    /// Start time of the return glide used by LerpVuelta.
    /// </summary>
    private float toIn;
    public AudioSource avanzar;
    /// <summary>
    /// Enabled on entry and cleared at the last line; gates Fire2 input only.
    /// </summary>
    private bool botonDialogo;

    /// <summary>
    /// Field defaults; the one-second durations apply unless inspector values replace them.
    /// </summary>
    public DialogoSecuestroCherry()
    {
        entrado = true;
        duracionIda = 1f;
        duracionVuelta = 1f;
    }

    public virtual void Start()
    {
        // The player must already exist with the "Player" tag at Start, since entry code reads its
        // position and audio.
        personaje = GameObject.FindWithTag("Player");
        ocultarPor = (Porcentaje)GetComponent("Porcentaje");
        ancho = Screen.width;
        alto = Screen.height;
        // Example at 1280x720: the panel is 800 wide and 135 high.
        tamFondox = ancho * 10 / 16;
        tamFondoy = alto * 3 / 16;
        // Left edge at one eighth of the width, e.g. 1280/4 - 1280/8 = 160.
        float num = (ancho / 4) - (ancho / 8);
        Vector3 vector = referenciaFondo.transform.position;
        vector.x = num;
        referenciaFondo.transform.position = vector;
        // GUI y grows downward, so y = -tamFondoy places the panel's bottom edge at the top of the
        // screen, hidden.
        float y = -tamFondoy;
        Vector3 position3 = referenciaFondo.transform.position;
        position3.y = y;
        referenciaFondo.transform.position = position3;
        // Shown position: one sixteenth down from the top, e.g. 45 at 720 high.
        entrarFondo = alto / 16;
        salirFondo = -tamFondoy;
        // Font tiers by width: below 900 gives 32, above 1500 gives 62, otherwise 42; e.g. 800→32,
        // 1280→42, 1920→62.
        tamFontInfo = 42;
        if (!(ancho >= 900))
        {
            tamFontInfo = 32;
        }
        if (!(ancho <= 1500))
        {
            tamFontInfo = 62;
        }
        // Exact widths 960 and 1024 override both the font (36) and x, shifting left by width/64;
        // at 1024: 256 - 128 - 16 = 112.
        if (ancho == 960 || ancho == 1024)
        {
            float num2 = (ancho / 4) - (ancho / 8) - (ancho / 64);
            Vector3 position4 = referenciaFondo.transform.position;
            position4.x = num2;
            referenciaFondo.transform.position = position4;
            tamFontInfo = 36;
        }
    }

    public virtual void Update()
    {
        // Each branch accepts the line in either language, then picks the next line by
        // ManagerIdioma.idioma, so a language change mid-scene still advances.
        if (Input.GetButtonDown("Fire2") && botonDialogo)
        {
            if (info == "¿¡!? Este cubo... Tengo que encontrar a Cherry." || info == "What Happened? This is strange. I must find Cherry.")
            {
                avanzar.Play();
                cambiarCamara("galrero");
                info = (ManagerIdioma.idioma == "Spanish") ? "Hay rastro de pisadas shinobi." : "Shinobi left a trail of footprints.";
            }
            else if (info == "Hay rastro de pisadas shinobi." || info == "Shinobi left a trail of footprints.")
            {
                avanzar.Play();
                // The second and third steps both show the tendedero camera and re-enable
                // objetoAnimado, which entry had stopped and hidden.
                cambiarCamara("tendedero");
                objetoAnimado.SetActive(true);
                info = (ManagerIdioma.idioma == "Spanish") ? "Se dirige hacia ahí... hacia el Laberinto del Buda." : "She goes towards the Buda´s Laberienth.";
            }
            else if (info == "Se dirige hacia ahí... hacia el Laberinto del Buda." || info == "She goes towards the Buda´s Laberienth.")
            {
                avanzar.Play();
                cambiarCamara("tendedero");
                objetoAnimado.SetActive(true);
                info = (ManagerIdioma.idioma == "Spanish") ? "Ojalá no haya sido Sensei..." : "Hopefully it wasn´t Sensei...";
            }
            else if (info == "Ojalá no haya sido Sensei..." || info == "Hopefully it wasn´t Sensei...")
            {
                // Final step: clearing botonDialogo first ignores further Fire2 presses; the
                // player is then reactivated and looked up again by tag before its script and
                // audio are used.
                botonDialogo = false;
                avanzar.Play();
                personajeFalso.active = false;
                personaje.active = true;
                personaje = GameObject.FindWithTag("Player");
                PlayerScript script = (PlayerScript)personaje.GetComponent("PlayerScript");
                PlayerScript.activar();
                PersonajeA3 component = (PersonajeA3)GetComponent("PersonajeA3");
                PersonajeA3.controlDialogo = true;
                objetoPausaA3 component2 = (objetoPausaA3)GetComponent("objetoPausaA3");
                objetoPausaA3.mostrar = true;
                Porcentaje.mostrarPor = true;
                // With info null no branch matches any more and the label shows nothing.
                info = null;
                float num = salirFondo;
                // Only "y" is given, so iTween moves just the vertical position up to salirFondo;
                // "speed" makes the duration depend on distance.
                Hashtable args = new Hashtable();
                args.Add("y", num);
                args.Add("easeType", "easeInBack");
                args.Add("delay", 0.09f);
                args.Add("speed", 1500);
                Hashtable args2 = args;
                iTween.MoveTo(referenciaFondo, args2);
                ((AudioSource)personaje.GetComponent(typeof(AudioSource))).audio.volume = 0.7f;
                ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).audio.Stop();
                cambiarCamara("juego");
                // Stores triggerTender = 1 in PlayerPrefs.
                PlayerPrefs.SetInt("triggerTender", 1);
            }
            else if (info == "Todavía te queda mucho, mi Uchi-Deshi...")
            {
                info = "No huyas Sensei. ¡¡SENSEIII!!";
            }
            else if (info == "No huyas Sensei. ¡¡SENSEIII!!")
            {
                personaje = GameObject.FindWithTag("Player");
                PlayerScript script2 = (PlayerScript)personaje.GetComponent("PlayerScript");
                PlayerScript.activar();
                Porcentaje.mostrarPor = true;
                info = null;
                float num = salirFondo;
                Hashtable args = new Hashtable();
                args.Add("y", num);
                args.Add("easeType", "easeInBack");
                args.Add("delay", 0.09f);
                args.Add("speed", 1500);
                Hashtable args2 = args;
                iTween.MoveTo(referenciaFondo, args2);
            }
        }
        // SmoothStep clamps its input to 0..1, so once duracionIda seconds pass the camera stays
        // at endPoint; e.g. duration 1 and 0.5 s elapsed gives 0.5, halfway along.
        if (LerpIda)
        {
            camaraAnimada.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
        }
        // Reverse glide timed from toIn; once the ratio reaches 1 the camera is parented back to
        // the player so it follows again.
        if (LerpVuelta)
        {
            camaraAnimada.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
            if (!((Time.time - toIn) / duracionVuelta < 1))
            {
                camaraAnimada.transform.parent = personaje.transform;
            }
        }
    }

    /// <summary>
    /// Returning IEnumerator lets Unity run this handler as a coroutine; entrado limits it to the
    /// first player entry.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player" && entrado)
        {
            botonDialogo = true;
            ((AudioSource)personaje.GetComponent(typeof(AudioSource))).audio.volume = 0.1f;
            objetoAnimado.animation.Stop();
            objetoAnimado.SetActive(false);
            cambiarCamara("juego2");
            personajeFalso.active = true;
            personaje.active = false;
            PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
            PlayerScript.desactivar();
            // Detaching the camera lets it move independently. Start is 2 up and 4 back in z from
            // the player; end is 8 left, 4 up and 2 back.
            camaraAnimada.transform.parent = null;
            startPoint = new Vector3(personaje.transform.position.x, personaje.transform.position.y + 2, personaje.transform.position.z - 4);
            endPoint = new Vector3(personaje.transform.position.x - 8, personaje.transform.position.y + 4, personaje.transform.position.z - 2);
            startTime = Time.time;
            LerpIda = true;
            // Hides the pause control and timer through their static flags until exit or the end
            // of the dialogue.
            objetoPausaA3.mostrar = false;
            PersonajeA3.mostrarTiempo = false;
            entrado = false;
            Arriba.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            audio.PlayOneShot(musicaTension);
            // The 1.5 s wait lets the camera glide (one second by default) finish before the panel
            // appears.
            yield return new WaitForSeconds(1.5f);
            StartCoroutine(dialogo());
        }
    }

    /// <summary>
    /// On leaving the trigger, the pause control and timer return, the panel slides out, and info
    /// becomes empty so no dialogue branch matches.
    /// </summary>
    public virtual void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            objetoPausaA3 component = (objetoPausaA3)GetComponent("objetoPausaA3");
            objetoPausaA3.mostrar = true;
            PersonajeA3 component2 = (PersonajeA3)GetComponent("PersonajeA3");
            PersonajeA3.mostrarTiempo = true;
            Hashtable args = new Hashtable();
            args.Add("y", salirFondo);
            args.Add("easeType", "easeInBack");
            args.Add("delay", 0.09f);
            args.Add("speed", 1500);
            Hashtable args2 = args;
            iTween.MoveTo(referenciaFondo, args2);
            info = string.Empty;
        }
    }

    /// <summary>
    /// Blocks character control and the percentage display, slides the panel in with an
    /// overshooting ease, then sets the first line after one second; presses during that second
    /// match no branch.
    /// </summary>
    public virtual IEnumerator dialogo()
    {
        PersonajeA3 controlador = (PersonajeA3)GetComponent("PersonajeA3");
        PersonajeA3.controlDialogo = false;
        Porcentaje.mostrarPor = false;
        iTween.MoveTo(referenciaFondo, new Hashtable
        {
            {
                "y",
                entrarFondo
            },
            {
                "easeType",
                "easeOutBack"
            },
            {
                "delay",
                0f
            },
            {
                "speed",
                1500
            }
        });
        yield return new WaitForSeconds(1f);
        info = (ManagerIdioma.idioma == "Spanish") ? "¿¡!? Este cubo... Tengo que encontrar a Cherry." : "What Happened? This is strange. I must find Cherry.";
    }

    /// <summary>
    /// Waits three seconds, slides the panel in, then shows a Spanish-only line handled by the two
    /// trailing branches in Update and OnGUI.
    /// </summary>
    public virtual IEnumerator dialogo2()
    {
        Personaje controlador = (Personaje)GetComponent("Personaje");
        Personaje.controlDialogo = false;
        yield return new WaitForSeconds(3f);
        iTween.MoveTo(referenciaFondo, new Hashtable
        {
            {
                "y",
                entrarFondo
            },
            {
                "easeType",
                "easeOutBack"
            },
            {
                "delay",
                0f
            },
            {
                "speed",
                1500
            }
        });
        yield return new WaitForSeconds(1f);
        info = "Todavía te queda mucho, mi Uchi-Deshi...";
    }

    public virtual void OnGUI()
    {
        // Font size is reapplied to aspecto2 every call, and aspecto is restored at the end so GUI
        // drawn afterwards uses it.
        aspecto2.label.fontSize = tamFontInfo;
        GUI.skin = aspecto2;
        // An invisible button in "Label" style covers the panel; a click runs the same chain as
        // Fire2, without the botonDialogo check. It is drawn first so the texture and text render
        // over it.
        if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
        {
            if (info == "¿¡!? Este cubo... Tengo que encontrar a Cherry." || info == "What Happened? This is strange. I must find Cherry.")
            {
                avanzar.Play();
                cambiarCamara("galrero");
                info = (ManagerIdioma.idioma == "Spanish") ? "Hay rastro de pisadas shinobi." : "Shinobi left a trail of footprints.";
            }
            else if (info == "Hay rastro de pisadas shinobi." || info == "Shinobi left a trail of footprints.")
            {
                avanzar.Play();
                cambiarCamara("tendedero");
                objetoAnimado.SetActive(true);
                info = (ManagerIdioma.idioma == "Spanish") ? "Se dirige hacia ahí... hacia el Laberinto del Buda." : "She goes towards the Buda´s Laberienth.";
            }
            else if (info == "Se dirige hacia ahí... hacia el Laberinto del Buda." || info == "She goes towards the Buda´s Laberienth.")
            {
                avanzar.Play();
                cambiarCamara("tendedero");
                objetoAnimado.SetActive(true);
                info = (ManagerIdioma.idioma == "Spanish") ? "Ojalá no haya sido Sensei..." : "Hopefully it wasn´t Sensei...";
            }
            else if (info == "Ojalá no haya sido Sensei..." || info == "Hopefully it wasn´t Sensei...")
            {
                botonDialogo = false;
                avanzar.Play();
                personajeFalso.active = false;
                personaje.active = true;
                personaje = GameObject.FindWithTag("Player");
                PlayerScript script = (PlayerScript)personaje.GetComponent("PlayerScript");
                PlayerScript.activar();
                PersonajeA3 component = (PersonajeA3)GetComponent("PersonajeA3");
                PersonajeA3.controlDialogo = true;
                objetoPausaA3 component2 = (objetoPausaA3)GetComponent("objetoPausaA3");
                objetoPausaA3.mostrar = true;
                Porcentaje.mostrarPor = true;
                info = null;
                iTween.MoveTo(referenciaFondo, new Hashtable
                {
                    {
                        "y",
                        salirFondo
                    },
                    {
                        "easeType",
                        "easeInBack"
                    },
                    {
                        "delay",
                        0.09f
                    },
                    {
                        "speed",
                        1500
                    }
                });
                ((AudioSource)personaje.GetComponent(typeof(AudioSource))).audio.volume = 0.7f;
                ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).audio.Stop();
                cambiarCamara("juego");
                PlayerPrefs.SetInt("triggerTender", 1);
            }
            else if (info == "Todavía te queda mucho, mi Uchi-Deshi...")
            {
                info = "No huyas Sensei. ¡¡SENSEIII!!";
            }
            else if (info == "No huyas Sensei. ¡¡SENSEIII!!")
            {
                personaje = GameObject.FindWithTag("Player");
                PlayerScript script2 = (PlayerScript)personaje.GetComponent("PlayerScript");
                PlayerScript.activar();
                Porcentaje.mostrarPor = true;
                info = null;
                iTween.MoveTo(referenciaFondo, new Hashtable
                {
                    {
                        "y",
                        salirFondo
                    },
                    {
                        "easeType",
                        "easeInBack"
                    },
                    {
                        "delay",
                        0.09f
                    },
                    {
                        "speed",
                        1500
                    }
                });
            }
        }
        // Texture first, then text, at the panel's animated position.
        GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
        GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
        GUI.skin = aspecto;
    }

    /// <summary>
    /// The nested negated comparisons act as a switch: each known name enables exactly one of the
    /// five cameras and disables the other four, while an unknown name changes nothing.
    /// </summary>
    public virtual void cambiarCamara(string camara)
    {
        string text = camara;
        if (!(text == "juego"))
        {
            if (!(text == "cherry"))
            {
                if (!(text == "galrero"))
                {
                    if (!(text == "juego2"))
                    {
                        if (text == "tendedero")
                        {
                            camaraAnimada.active = false;
                            camaraCherry.active = false;
                            camaraGalrero.active = false;
                            camaraJuego.active = false;
                            camTendedero.active = true;
                        }
                    }
                    else
                    {
                        camaraAnimada.active = true;
                        camaraCherry.active = false;
                        camaraGalrero.active = false;
                        camaraJuego.active = false;
                        camTendedero.active = false;
                    }
                }
                else
                {
                    camaraJuego.active = false;
                    camaraCherry.active = false;
                    camaraGalrero.active = true;
                    camaraAnimada.active = false;
                    camTendedero.active = false;
                }
            }
            else
            {
                camaraJuego.active = false;
                camaraCherry.active = true;
                camaraGalrero.active = false;
                camaraAnimada.active = false;
                camTendedero.active = false;
            }
        }
        else
        {
            camaraJuego.active = true;
            camaraCherry.active = false;
            camaraGalrero.active = false;
            camaraAnimada.active = false;
            camTendedero.active = false;
        }
    }

    public virtual void Main()
    {
    }
}
