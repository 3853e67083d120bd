using UnityEngine;
using System.Collections;
/// <summary>
/// The guard of area A2: Vigilante (same fields, Start and cry when hit; posVigilante is
/// Vigilante's), whose kill goes to refMuerteA2. VigilanteA3 sends it to the A3 death screens.
/// </summary>
[System.Serializable]
public class VigilanteA2 : Vigilante {
  private bool sonarTeVi = true;
  private bool teMatoA2 = true;

  public new void  Update (){
    RaycastHit vision;
    //Mira a su derecha y si te ve sin invisibilidad te mata
    if (Physics.Raycast (transform.position, transform.right, out vision, 5))
    if (vision.transform.tag == "Player" || vision.transform.tag == "Escudo") {
      Destroy (GameObject.FindWithTag ("Escudo"));
      if (GameObject.FindWithTag ("Invisible") == null) {
        if (sonarTeVi) {
          audio.PlayOneShot (teVi);
          sonarTeVi = false;
        }
        posVigilante = transform.position;
        referenciaTeViArriba.renderer.material.SetTexture("_MainTex", texturaTeVi);
        referenciaTeViAbajo.renderer.material.SetTexture("_MainTex", texturaTeVi);
        ((PlayMakerFSM)transform.GetComponent(typeof(PlayMakerFSM))).enabled = false;
        //El te mato una sola vez
        if (teMatoA2) {
          teMatoA2 = false;
          StartCoroutine(matarVigilante());
          Destroy(gameObject, 3);
        }
      }
    }
  }

  protected virtual IEnumerator matarVigilante (){
    return refMuerteA2.matarVigilante();
  }
}
