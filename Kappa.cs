/*
 * Shows a message panel whenever the player stands inside this object's trigger, in Spanish or
 * English by ManagerIdioma.idioma. Entry hides the pause object and timer, plays kappa's animation
 * on the first visit only and slides the panel in; exit restores them and slides it out. Update
 * then counts frames and after 100 repeats the slide-out and clears the text. Panel sizing and
 * font choice follow the same screen-relative scheme as DialogueScene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Kappa : MonoBehaviour
{
    public string mensaje;

    public string mensajeIngles;

    public GUISkin aspecto;

    public Texture texturaFondo;

    public GameObject referenciaFondo;

    public GameObject kappa;

    public AudioClip sonido_kappa;

    private bool entrado = true;

    private string info;

    private float ancho;

    private float alto;

    private float tamFondox;

    private float tamFondoy;

    private int tamFontInfo;

    private float entrarFondo;

    private float salirFondo;

    public GUISkin aspecto2;

    /// <summary>
    /// Frame counter started on exit; after 100 frames (about 1.7 s at 60 fps) Update hides the
    /// panel again.
    /// </summary>
    private bool contamos;

    private int contador;

    public virtual void Start()
    {
        ancho = Screen.width;
        alto = Screen.height;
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
        tamFontInfo = 42;
		// 1136 wide gives 34; neither later width test can match 1136, so the value stays.
		if(ancho == 1136) tamFontInfo = 34;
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
        if (contamos)
        {
            Debug.Log("CONTADOR " + contador);
            contador++;
        }

        // Counting is by frames, not seconds. OnTriggerExit does not stop the entry coroutine, so
        // a quick exit can still be followed by its slide-in and message; this second slide-out
        // clears them.
        if (contador >= 100)
        {
            contamos = false;
            iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
            info = string.Empty;
            contador = 0;
        }
    }

    public virtual IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            objetoPausa objetoPausa = (objetoPausa)GetComponent("objetoPausa");
            objetoPausa.mostrar = false;
            Personaje personaje = (Personaje)GetComponent("Personaje");
            Personaje.mostrarTiempo = false;
            GetComponent<AudioSource>().PlayOneShot(sonido_kappa);
            // Re-entry cancels any pending countdown.
            contamos = false;
            contador = 0;

            if (entrado)
            {
                entrado = false;
                kappa.GetComponent<UnityEngine.Animation>().Play();
            }

            yield return new WaitForSeconds(0.3f);
            iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0, "speed", 1500));
            yield return new WaitForSeconds(0.3f);
			// Any language value other than "Spanish" selects mensajeIngles.
			if(ManagerIdioma.idioma != "Spanish") info = mensajeIngles; else info = mensaje;
        }
    }

    public virtual void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            contamos = true;
            objetoPausa objetoPausa = (objetoPausa)GetComponent("objetoPausa");
            objetoPausa.mostrar = true;
            Personaje personaje = (Personaje)GetComponent("Personaje");
            Personaje.mostrarTiempo = true;
            iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
            info = string.Empty;
        }
    }

    public virtual void OnGUI()
    {
        aspecto2.label.fontSize = tamFontInfo;
        GUI.skin = aspecto2;
        GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
        GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
        GUI.skin = aspecto;
    }

    public virtual void Main()
    {
    }

}
