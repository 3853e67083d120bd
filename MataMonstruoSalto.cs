using UnityEngine;
using System;

/// <summary>
/// The monster that kills by jumping on the player (area A2): on the Player with no "Escudo" about
/// it keeps where he was caught (posPj, where the sandstorm rises) and kills through refMuerteA2.
/// </summary>
[Serializable]
public class MataMonstruoSalto : MonoBehaviour
{
    public static Vector3 posPj;

    private bool mato = true;

    public virtual void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player" && GameObject.FindWithTag("Escudo") == null && mato)
        {
            mato = false;
            posPj = hit.transform.position;
            matar();
        }
    }

    protected virtual void matar()
    {
        refMuerteA2.matarMonstruoSalto();
    }
}
