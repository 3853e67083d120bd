/*
 * Runs the same sequence as intro: a movie chosen by language, a two-second wait, both PlayerPrefs
 * keys set to 1, then nivelSiguiente is loaded.
 */
using UnityEngine;
using System.Collections;

public class introA1S1 : MonoBehaviour 
{

	public string video;
	public string videoIngles;
	public string nivelSiguiente;
	public string nivel;
	public string muro;
	
	// Use this for initialization
	void Start () 
	{
			Debug.Log(Application.persistentDataPath);
			Screen.sleepTimeout = -1;

			StartCoroutine (CoroutinePlayMovie ());

	}
	
	protected IEnumerator CoroutinePlayMovie() 
	{
		if(Idiomas.idioma != "Spanish")
		{
			// The name goes to PlayFullScreenMovie unchanged, without the persistentDataPath
			// prefix that intro adds.
			Handheld.PlayFullScreenMovie(videoIngles, Color.black, FullScreenMovieControlMode.Full);
			// Both prefs are written only after this wait, just before the next scene loads.
			yield return new WaitForSeconds(2.0f);
			PlayerPrefs.SetInt(nivel,1);
			PlayerPrefs.SetInt(muro,1);
				
			Application.LoadLevel(nivelSiguiente);
		}
		else
		{
			Handheld.PlayFullScreenMovie(video, Color.black, FullScreenMovieControlMode.Full);
			yield return new WaitForSeconds(2.0f);
			PlayerPrefs.SetInt(nivel,1);
			PlayerPrefs.SetInt(muro,1);
				
			Application.LoadLevel(nivelSiguiente);
		}
	}
}
