/*
 * Plays a language-specific full-screen intro video when the scene starts. After a two-second wait
 * it destroys the object tagged "A1", sets two PlayerPrefs keys to 1 and loads the next scene.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class introA2 : MonoBehaviour {
	
	/// <summary>
	/// These are file names joined to Application.persistentDataPath; video is played only when
	/// Idiomas.idioma is exactly "Spanish".
	/// </summary>
	public string video;
	public string videoIngles;
	public string nivelSiguiente;
	/// <summary>
	/// These are PlayerPrefs key names, each written as 1 before the scene change.
	/// </summary>
	public string nivel;
	public string muro;
	GameObject referenciaNivel;

	// Use this for initialization
	void Start () {
		
		// Stops the screen from dimming during playback.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		StartCoroutine(CoroutinePlayMovie());
	}
	
	protected IEnumerator CoroutinePlayMovie()
	{
		if(Idiomas.idioma != "Spanish"){
			Handheld.PlayFullScreenMovie(Application.persistentDataPath+Path.DirectorySeparatorChar+videoIngles,Color.black,FullScreenMovieControlMode.Full);
			yield return new WaitForSeconds(2);
			referenciaNivel = GameObject.FindWithTag("A1");
			Destroy(referenciaNivel);
			PlayerPrefs.SetInt(nivel,1);
			PlayerPrefs.SetInt(muro,1);
			Application.LoadLevel(nivelSiguiente);			
			
		}else{
			Handheld.PlayFullScreenMovie(Application.persistentDataPath+Path.DirectorySeparatorChar+video,Color.black,FullScreenMovieControlMode.Full);
			yield return new WaitForSeconds(2);
			referenciaNivel = GameObject.FindWithTag("A1");
			Destroy(referenciaNivel);
			PlayerPrefs.SetInt(nivel,1);
			PlayerPrefs.SetInt(muro,1);
			Application.LoadLevel(nivelSiguiente);	
		}
	}
}
