/*
 * Shows mensaje in a fixed-size panel while the player is inside the trigger, sliding it in from
 * above on entry and out on exit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class KappaLevel8 : MonoBehaviour
{
    public string mensaje;

    public GUISkin aspecto;

    public Texture texturaFondo;

    public GameObject referenciaFondo;

    public GameObject kappa;

    public AudioClip sonido_kappa;

    private string info;

    private bool entrado;

    public virtual void Start()
    {
        int num = 30;
        Vector3 position = referenciaFondo.transform.position;
        int num2;
        Vector3 vector;
        position.x = num;
        referenciaFondo.transform.position = position;
        // Starts at x 30 and y -1000, above the screen.
        num2 = -1000;
        vector = referenciaFondo.transform.position;
        vector.y = num2;
        referenciaFondo.transform.position = vector;
        entrado = false;
    }

    public virtual IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            GetComponent<AudioSource>().PlayOneShot(sonido_kappa);
            kappa.GetComponent<UnityEngine.Animation>().Play();
            yield return new WaitForSeconds(0.3f);
            // Shown y is 650 px above the bottom edge, for example 70 on a 720-pixel screen.
            iTween.MoveTo(referenciaFondo, iTween.Hash("y", Screen.height - 650, "easeType", "easeOutBack", "delay", 0, "speed", 1500));
            yield return new WaitForSeconds(0.3f);
            info = mensaje;
            entrado = true;
        }
    }

    public virtual void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            // Stops a pending entry coroutine so a quick exit is not followed by its slide-in and
            // message.
            StopAllCoroutines();
            iTween.MoveTo(referenciaFondo, iTween.Hash("y", -750, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
            info = string.Empty;
            entrado = false;
        }
    }

    public virtual void OnGUI()
    {
        GUI.skin = aspecto;
        // Panel texture is drawn through a Label 100 px right of the tweened x; the text box sits
        // 11 px higher and is smaller.
        GUI.Label(new Rect(referenciaFondo.transform.position.x + 100, referenciaFondo.transform.position.y, 745, 352), texturaFondo);
        GUI.Label(new Rect(referenciaFondo.transform.position.x + 100, referenciaFondo.transform.position.y - 11, 740, 240), info);
    }

    public virtual void Main()
    {
    }
}
