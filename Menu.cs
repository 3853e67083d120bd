/*
 * Main-menu item that, when clicked, hides the new-game and continue objects and shows three
 * confirmation objects with OK and Cancel buttons. Awake hides continuar when no "nivel" string is
 * saved, and Escape quits.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Menu : MonoBehaviour
{
    public GameObject confirmacion1;

    public GameObject confirmacion2;

    public GameObject confirmacion3;

    public GameObject boton_Ok;

    public GameObject boton_Cancel;

    public GameObject newgame;

    public GameObject continuar;

    public AudioClip audio1;

    public virtual void Awake()
    {
        // PlayerPrefs.GetString returns an empty string for a missing key, so this also covers no
        // save at all.
        if (string.IsNullOrEmpty(PlayerPrefs.GetString("nivel")))
            continuar.active = false;
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(audio1);
        newgame.active = false;
        continuar.active = false;
        confirmacion1.active = true;
        confirmacion2.active = true;
        confirmacion3.active = true;
        boton_Ok.active = true;
        boton_Cancel.active = true;
    }

    public virtual void Main()
    {
    }
}
