using UnityEngine;
using System.Collections;

/// <summary>
/// The boss's end in the Batalla (Kabuki, A1L9) and Batallaboss2 (Horiyoshi, A2L5) fights, on the
/// fight object where they fetch it. A missile, fire or knife that enters during Kabuki's attacks
/// takes one of his golpes; the last one sets muerto (the attacks stop), estado 3 (death animation,
/// player locked) and, after tiempoMuerte, estado 5 (closing dialogue). Horiyoshi's life is taken by
/// his demon waves, so here his rock phase only lasts tiempoRocas before the waves (estado 4).
/// muerto and its reset come from muertebad, the same flag for the Bad Guy's fight.
/// </summary>
[System.Serializable]
public class muerteboss : muertebad
{
	public int golpes = 3;
	public float tiempoMuerte = 3;
	public float tiempoRocas = 30;
	public AudioClip golpe;
	
	private float contador;
	
	public void Update ()
	{
		if (GetComponent("Batallaboss2") == null || Batallaboss2.estado != 2) return;
		contador += Time.deltaTime;
		if (contador >= tiempoRocas) Batallaboss2.estado = 4;
	}
	
	public void OnTriggerEnter (Collider hit)
	{
		string tag = hit.gameObject.tag;
		if ((tag == "missile" || tag == "fuego" || tag == "cuchillo") && GetComponent("Batalla") != null && Batalla.estado == 2 && !muerto) {
			Destroy(hit.gameObject);
			if (golpe != null) audio.PlayOneShot(golpe);
			golpes--;
			if (golpes <= 0) StartCoroutine(morir());
		}
	}
	
	public IEnumerator morir ()
	{
		muerto = true;
		Batalla.estado = 3;
		yield return new WaitForSeconds(tiempoMuerte);
		Batalla.estado = 5;
	}
}
