/*
 * Reacts when a collider tagged "missile" enters its trigger: plays the hit clip, hides both
 * assigned objects, destroys the missile and sets muerto.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyTarget : MonoBehaviour
{
    public Rigidbody muerte;
    public int vida;
    public GameObject demonio;
    [NonSerialized]
    public static bool muerto;
    public GameObject trigguer;

    public AudioClip golpe;

    static EnemyTarget() {
        muerto = false;
    }

    public EnemyTarget()
    {
        vida = 1;
    }

    public void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "missile")
        {
            Debug.Log("ME HAS DADOOOO");

            audio.PlayOneShot(golpe);

            demonio.SetActive(false);
            trigguer.SetActive(false);

            Destroy(hit.gameObject);

            muerto = true;

        }
    }
}
