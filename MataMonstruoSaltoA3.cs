using UnityEngine;
using System;

/// <summary>
/// The jumping monster of area A3: MataMonstruoSalto, killing through the death screen of this
/// level (refMuerteA3, refMuerteA3L4 or refMuerteA3L6 on the "referenciaRocas" object).
/// </summary>
[Serializable]
public class MataMonstruoSaltoA3 : MataMonstruoSalto
{
    protected override void matar()
    {
        GameObject referencia = GameObject.FindWithTag("referenciaRocas");
        if (referencia.GetComponent("refMuerteA3L4") != null)
            refMuerteA3L4.matarMonstruoSalto();
        else if (referencia.GetComponent("refMuerteA3L6") != null)
            refMuerteA3L6.matarMonstruoSalto();
        else
            refMuerteA3.matarMonstruoSalto();
    }
}
