/*
 * Lowers barrera while the static flag bajar is true and raises it back once bajar is false,
 * playing abrir once per instance because sonar is never reset.
 */
using UnityEngine;

public class abrirPuerta : MonoBehaviour
{
	public GameObject barrera;
	public int recorrido = 50;
	[System.NonSerialized]
	public static bool bajar = false;
	private int recorrido0=0;
		
	private bool playerStay;
	private bool boxStay;
	private bool sonar = true;
	
	public AudioClip abrir;
	private bool cambiar = true;
	private bool cambiar2 = true;
	
	void Update ()
	{
		// recorrido0 counts frames moved, so each direction lasts at most recorrido frames. Each
		// frame moves deltaTime units, so the total distance depends on frame times.
		if(bajar && recorrido0<recorrido){		
			barrera.gameObject.transform.Translate(0, -1*Time.deltaTime, 0);
			recorrido0++;
			reproducirAbrir();
		}
		
		if(!bajar && recorrido0>0){
			barrera.gameObject.transform.Translate(0, 1*Time.deltaTime, 0);
			recorrido0--;
			reproducirAbrir();
		}
	}
	
	public void reproducirAbrir(){
		if(sonar){
			Debug.Log("ABRIRRR");
			sonar = false;
			audio.PlayOneShot(abrir);
		}
	}
}
