using UnityEngine;
using System.Collections;

/// <summary>
/// Decfade plus a dip to black between the lines of DialogoGalreroCae: transparentar darkens the
/// screen, espero holds it black for tiempoEspera, then decfade brings it back and the dialogue's
/// text shows again. Its decfade is its own: a Decfade on the same map must not clear it.
/// </summary>
public class fadeYDecfade : Decfade {
	
	public float tiempoEspera=0.5f;
	[System.NonSerialized]
	public static new bool decfade=false;
	[System.NonSerialized]
	public static bool transparentar=false;
	[System.NonSerialized]
	public static bool espero=false;
	
	void Update () {
		
		if(transparentar && alpha>=1){
			transparentar=false;
			StartCoroutine(esperar());
		}
		if(decfade && !espero && alpha<=0){
			decfade=false;
			DialogoGalreroCae.mostrarTexto=true;
		}
	}
	
	IEnumerator esperar(){
		yield return new WaitForSeconds(tiempoEspera);
		espero=false;
		decfade=true;
	}
	
	void OnGUI(){
		
		if(transparentar){
			alpha+=velocidadFade*Time.deltaTime;
		}else if(decfade && !espero){
			alpha-=velocidadFade*Time.deltaTime;
		}
		alpha=Mathf.Clamp01(alpha);
		pintar();
	}
}
