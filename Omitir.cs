/*
 * Draws a skip button that slides a transition texture in and then loads the level with build
 * index nivelPadre. Start parks the reference object at x -2800, y 0. OnGUI draws the texture at
 * that object's position every frame, so the iTween move shows up as the on-screen slide.
 */
using UnityEngine;
using System.Collections;

public class Omitir : MonoBehaviour
{
	public int nivelPadre;
	public GUISkin aspecto;
	public Texture bSaltar;
	public GameObject referenciaTransicion;
	public Texture texturaTransicion;
	void Start(){
		float d = -2800;
		Vector3 posicion = referenciaTransicion.transform.position;
		posicion.x=d;
		referenciaTransicion.transform.position = posicion;
		int c=0;
		posicion = referenciaTransicion.transform.position;
		posicion.y=c;
		referenciaTransicion.transform.position = posicion;
	}
	void OnGUI(){
		GUI.skin=aspecto;
		// Each click starts a new tween and another load coroutine.
		if(GUI.Button(new Rect(5,5,100,50),bSaltar)){
			iTween.MoveTo(referenciaTransicion,iTween.Hash("x",0,"delay",0.1f,"speed",1000));
			StartCoroutine(cambiarNivel());
		}
		GUI.Label(new Rect(referenciaTransicion.transform.position.x,referenciaTransicion.transform.position.y,2598,768),texturaTransicion);
	}
	IEnumerator cambiarNivel(){
		// The tween starts after 0.1 seconds and moves 2800 units at speed 1000.
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel(nivelPadre);
	}
}
