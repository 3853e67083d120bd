using UnityEngine;
using System.Collections;
/// <summary>
/// The guard of area A3: VigilanteA2, whose kill goes to the death screen of this level
/// (refMuerteA3, refMuerteA3L4 or refMuerteA3L6 on the "referenciaRocas" object).
/// </summary>
[System.Serializable]
public class VigilanteA3 : VigilanteA2 {
  protected override IEnumerator matarVigilante (){
    GameObject referencia = GameObject.FindWithTag("referenciaRocas");
    if (referencia.GetComponent("refMuerteA3L4") != null)
      return refMuerteA3L4.matarVigilante();
    if (referencia.GetComponent("refMuerteA3L6") != null)
      return refMuerteA3L6.matarVigilante();
    return refMuerteA3.matarVigilante();
  }
}
