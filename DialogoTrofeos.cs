/*
 * Shows a configurable series of lines when the object starts. Start sizes and hides the panel,
 * waits tiempoComienzoDialogo seconds, enables input and runs dialogo2, which freezes the player
 * and slides the panel in. Index i picks the line from mensajes or mensajesIngles according to
 * ManagerIdioma.idioma, and each Fire2 press in Update or click on the panel in OnGUI advances it.
 * After the last line, the player is released, secuencia is stored as 7, the panel slides out and
 * the object deactivates itself.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DialogoTrofeos : MonoBehaviour
{
    private bool comenzarTutorial;
    public GUISkin aspecto;
    public Texture texturaFondo;
    public GameObject referenciaFondo;
    private bool entrado;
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
    public int tiempoComienzoDialogo;
    public AudioClip sonidoAvanzar;
    /// <summary>
    /// Parallel arrays: mensajesIngles must be at least as long as mensajes or indexing throws, and
    /// an empty mensajes makes dialogo2 throw on index 0.
    /// </summary>
    public string[] mensajes;
    public string[] mensajesIngles;
    /// <summary>
    /// Current line index into both arrays; reset to 0 when the dialogue ends.
    /// </summary>
    private int i;
    private bool botonDialogo;

    public DialogoTrofeos()
    {
        entrado = true;
    }

    /// <summary>
    /// Runs as a coroutine; it requires an object named "Arriba" with an Animation component, whose
    /// animation it stops.
    /// </summary>
    public virtual IEnumerator Start()
    {
        GameObject.Find("Arriba").animation.Stop();
        i = 0;
        ancho = Screen.width;
        alto = Screen.height;
        tamFondox = ancho * 10 / 16;
        // Same layout as other dialogue panels: e.g. 1280x720 gives an 800x135 panel at x 160,
        // hidden above the screen.
        tamFondoy = alto * 3 / 16;
        float num = (ancho / 4) - (ancho / 8);
        Vector3 vector = referenciaFondo.transform.position;
        vector.x = num;
        referenciaFondo.transform.position = vector;
        float y = -tamFondoy;
        Vector3 position3 = referenciaFondo.transform.position;
        position3.y = y;
        referenciaFondo.transform.position = position3;
        entrarFondo = alto / 16;
        salirFondo = -tamFondoy;
        tamFontInfo = 42;
        if (!(ancho >= 900))
        {
            tamFontInfo = 32;
        }
        if (!(ancho <= 1500))
        {
            tamFontInfo = 62;
        }
        if (ancho == 960 || ancho == 1024)
        {
            float num2 = (ancho / 4) - (ancho / 8) - (ancho / 64);
            Vector3 position4 = referenciaFondo.transform.position;
            position4.x = num2;
            referenciaFondo.transform.position = position4;
            tamFontInfo = 36;
        }
        // The delay is whole seconds from the inspector; input stays disabled until it ends.
        yield return new WaitForSeconds(tiempoComienzoDialogo);
        botonDialogo = true;
        StartCoroutine(dialogo2());
    }

    public virtual void Update()
    {
        if (Input.GetButtonDown("Fire2") && botonDialogo)
        {
            // Advancing requires the shown text to equal entry i in either language, so presses
            // before dialogo2 sets the first line do nothing.
            if (info == mensajes[i] || info == mensajesIngles[i])
            {
                audio.PlayOneShot(sonidoAvanzar);
                i++;
                if (i >= mensajes.Length)
                {
                    botonDialogo = false;
                    audio.PlayOneShot(sonidoAvanzar);
                    // Stores secuencia = 7 in PlayerPrefs.
                    PlayerPrefs.SetInt("secuencia", 7);
                    personaje = GameObject.FindWithTag("Player");
                    PlayerScript script = (PlayerScript)personaje.GetComponent("PlayerScript");
                    PlayerScript.activar();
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
                    Porcentaje.mostrarPor = true;
                    i = 0;
                    // Deactivating the object stops its Update, OnGUI and coroutines; the panel's
                    // slide runs on referenciaFondo.
                    gameObject.active = false;
                }
                else
                {
                    info = ((ManagerIdioma.idioma != "Spanish") ? mensajesIngles[i] : mensajes[i]);
                }
            }
        }
    }

    /// <summary>
    /// Blocks player movement and character dialogue control, hides the percentage display and
    /// slides the panel in, then shows line i after one second.
    /// </summary>
    public virtual IEnumerator dialogo2()
    {
        GameObject.Find("Arriba").animation.Stop();
        Porcentaje.mostrarPor = false;
        PlayerScript.desactivar();
        Personaje.controlDialogo = false;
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
        info = ((ManagerIdioma.idioma != "Spanish") ? mensajesIngles[i] : mensajes[i]);
    }

    public virtual void OnGUI()
    {
        aspecto2.label.fontSize = tamFontInfo;
        GUI.skin = aspecto2;
        // The click path mirrors Update but has no botonDialogo check, and calls
        // PlayerScript.activar before and after the lookup.
        if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
        {
            if (info == mensajes[i] || info == mensajesIngles[i])
            {
                audio.PlayOneShot(sonidoAvanzar);
                i++;
                if (i >= mensajes.Length)
                {
                    PlayerScript.activar();
                    botonDialogo = false;
                    audio.PlayOneShot(sonidoAvanzar);
                    PlayerPrefs.SetInt("secuencia", 7);
                    personaje = GameObject.FindWithTag("Player");
                    PlayerScript script = (PlayerScript)personaje.GetComponent("PlayerScript");
                    PlayerScript.activar();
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
                    Porcentaje.mostrarPor = true;
                    i = 0;
                    gameObject.active = false;
                }
                else
                {
                    info = ((ManagerIdioma.idioma != "Spanish") ? mensajesIngles[i] : mensajes[i]);
                }
            }
        }
        // Drawn after the button so the texture and text sit on top of it.
        GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
        GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
        GUI.skin = aspecto;
    }

    public virtual void Main()
    {
    }
}
