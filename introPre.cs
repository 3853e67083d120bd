using UnityEngine;
using System.Collections;

/// <summary>
/// Plays a language-specific full-screen video, then loads nivelSiguiente two seconds later, with
/// no PlayerPrefs writes.
/// </summary>
public class introPre : MonoBehaviour {
	public string video;
	public string videoIngles;
	public string nivelSiguiente;
	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		StartCoroutine(CoroutinePlayMovie());
	}
	
	protected IEnumerator CoroutinePlayMovie(){
		if(Idiomas.idioma != "Spanish"){
			// The path is passed unchanged, without the persistentDataPath prefix.
			Handheld.PlayFullScreenMovie(videoIngles,Color.black,FullScreenMovieControlMode.Full);
			yield return new WaitForSeconds(2);
			Application.LoadLevel(nivelSiguiente);			
			 
		}else{
			Handheld.PlayFullScreenMovie(video,Color.black,FullScreenMovieControlMode.Full);
			yield return new WaitForSeconds(2);
			Application.LoadLevel(nivelSiguiente);	
		}
	}
}
