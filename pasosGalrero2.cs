/*
 * Plays the AudioSource component of the object assigned to fuenteSonido whenever Sonarpasos is
 * called.
 */
using UnityEngine;

public class pasosGalrero2 : MonoBehaviour {


	public AudioClip pasos;
	public AudioSource fuenteSonido;
	
	
	public void Sonarpasos(){
		fuenteSonido.audio.Play();
	}
	
	
	
}
