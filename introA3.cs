/*
 * Plays a language-specific intro video, waits two seconds, then sets two PlayerPrefs flags to 1.
 * It destroys the object tagged "A2" and loads the next scene.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class introA3 : MonoBehaviour {
	
	/// <summary>
	/// These file names are resolved under Application.persistentDataPath.
	/// </summary>
	public string video;
	public string videoIngles;
	public string nivelSiguiente;
	public string nivel;
	public string muro;
	GameObject referenciaNivel;

	// Use this for initialization
	void Start () {
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		StartCoroutine(CoroutinePlayMovie());
	}
	
	protected IEnumerator CoroutinePlayMovie()
	{
		// Any value other than exactly "Spanish" selects videoIngles.
		if(Idiomas.idioma != "Spanish"){
			Handheld.PlayFullScreenMovie(Application.persistentDataPath+Path.DirectorySeparatorChar+videoIngles,Color.black,FullScreenMovieControlMode.Full);
			yield return new WaitForSeconds(2);
			// Unlike the A1 intro, the flags are written before the tagged object is destroyed.
			PlayerPrefs.SetInt(nivel,1);
			PlayerPrefs.SetInt(muro,1);
			referenciaNivel = GameObject.FindWithTag("A2");
			Destroy(referenciaNivel);
			Application.LoadLevel(nivelSiguiente);			
			
		}else{
			Handheld.PlayFullScreenMovie(Application.persistentDataPath+Path.DirectorySeparatorChar+video,Color.black,FullScreenMovieControlMode.Full);
			yield return new WaitForSeconds(2);
			PlayerPrefs.SetInt(nivel,1);
			PlayerPrefs.SetInt(muro,1);
			referenciaNivel = GameObject.FindWithTag("A2");
			Destroy(referenciaNivel);
			Application.LoadLevel(nivelSiguiente);	
		}
	}
}
