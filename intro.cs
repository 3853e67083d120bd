/*
 * Plays an intro movie chosen by language from persistentDataPath. After two more seconds it
 * stores 1 under the PlayerPrefs keys named by nivel and muro and loads the scene nivelSiguiente.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class intro : MonoBehaviour 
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
			// -1 keeps the screen from dimming while the movie plays.
			Screen.sleepTimeout = -1;

			StartCoroutine (CoroutinePlayMovie ());

	}
	
	protected IEnumerator CoroutinePlayMovie() 
	{
		if(Idiomas.idioma != "Spanish")
		{
			// The file name is joined to persistentDataPath, the folder descargas saves its
			// downloads to, so these names must match the downloaded files.
			Handheld.PlayFullScreenMovie(Application.persistentDataPath + Path.DirectorySeparatorChar + videoIngles, Color.black, FullScreenMovieControlMode.Full);
			// The prefs and the scene change follow two seconds after PlayFullScreenMovie returns.
			yield return new WaitForSeconds(2.0f);
			PlayerPrefs.SetInt(nivel,1);
			PlayerPrefs.SetInt(muro,1);
				
			Application.LoadLevel(nivelSiguiente);
		}
		else
		{
			Handheld.PlayFullScreenMovie(Application.persistentDataPath + Path.DirectorySeparatorChar + video, Color.black, FullScreenMovieControlMode.Full);
			yield return new WaitForSeconds(2.0f);
			PlayerPrefs.SetInt(nivel,1);
			PlayerPrefs.SetInt(muro,1);
				
			Application.LoadLevel(nivelSiguiente);
		}
	}
}
