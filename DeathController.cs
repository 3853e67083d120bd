/*
 * Parks referenciaMuerte off-screen at x 20, y -1500 when the component starts, records the player
 * and main camera found by tag, and removes this game object fifteen seconds later. Start runs as
 * a coroutine, so the wait does not block the frame, and ffinal repeats the removal only while
 * referenciaMuerte still sits at exactly y -1500.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class DeathController : MonoBehaviour
{
    public Rigidbody Muerte;

    public string esteNivel;

    public string esteArea;

    public Texture texturaMuerte;

    public GameObject referenciaMuerte;

    public Texture retry;

    public Texture mainMenu;

    public GUISkin aspecto;

    private GameObject referenciaNivel;

    private bool muerto;

    private GameObject referencia;

    private GameObject camara;

    private GameObject pj;

    public AudioClip aplastar;

    public AudioClip hasPerdido;

    private bool sonar = true;

    private bool sonar2 = true;

    public virtual IEnumerator Start()
    {
        // Each axis is set by reading the position, changing one component and writing it back,
        // because Transform.position returns a Vector3 copy; z keeps its scene value.
        Vector3 posicionX = referenciaMuerte.transform.position;
        posicionX.x = 20;
        referenciaMuerte.transform.position = posicionX;
        Vector3 posicionY = referenciaMuerte.transform.position;
        posicionY.y = -1500f;
        referenciaMuerte.transform.position = posicionY;
        pj = GameObject.FindWithTag("Player");
        camara = GameObject.FindWithTag("MainCamera");
        muerto = false;
        yield return new WaitForSeconds(15f);
        // Destroy takes effect at the end of the frame, so ffinal still runs in this same step.
        UnityEngine.Object.Destroy(gameObject);
        ffinal();
    }

    public virtual IEnumerator sonido()
    {
        yield return new WaitForSeconds(0.5f);
        if (sonar)
            sonar = false;
    }

    public virtual void ffinal()
    {
        // Exact float comparison; -1500 is exactly representable, so this matches only if nothing
        // moved the object since Start.
        if (referenciaMuerte.transform.position.y == -1500f)
            UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
