/*
 * Kills the player when they touch this trigger and no shield is found. A Player-tagged contact
 * plays the death animation and the hit sound, then matar finds the rocks reference object and
 * calls the static kill routine.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(AudioSource))]
[Serializable]
public class BolaFuegoMataA3 : MonoBehaviour
{

    public Rigidbody Muerte;

    public Rigidbody explosion;

    private GameObject referencia;

    private GameObject referenciaNivel;

    private GameObject pj;

    private GameObject camara;

    // Use this for initialization
    public BolaFuegoMataA3()
    {
    }

    public virtual void Start()
    {
        camara = GameObject.FindWithTag("BattleCamera");
    }

    public virtual void OnTriggerEnter(Collider hit)
    {

        if (hit.gameObject.tag == "Player")
        {
            pj = hit.gameObject;
            // The shield check looks for an Escudo tag across the whole scene, so any active
            // object with that tag protects the player, not only one the player carries.
            GameObject escudo = GameObject.FindWithTag("Escudo");

            if (escudo == null)
            {
                GameObject.Find("Arriba").animation.Play("muerto");
                ManagerSonidoA1.reproducirGolpear();
                matar(hit.gameObject);
            }

        }

    }

    public virtual void matar(GameObject hit)
    {
        referencia = GameObject.FindWithTag("referenciaRocas");
        refMuerteA3L6 move = (refMuerteA3L6)referencia.GetComponent("ref MuerteA3L6");

        refMuerteA3L6.matarBad();
    }
}
