/*
 * With the "trofeos" flag at 1, it clears the flag and shows capas at once; otherwise Capas shows
 * two objects a second apart, then removes this one.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms.GameCenter;

public class PreMenu : MonoBehaviour
{
		public GameObject activarCapas;
		public GameObject activarInvocar;
		public GameObject capas;
		public GameObject musica;

		void Awake ()
		{
				if (PlayerPrefs.GetInt("trofeos") == 1) {
						PlayerPrefs.SetInt ("trofeos", 0);
						capas.active = true;	
						Destroy (musica);	
						Destroy (gameObject);
				}

				// Destroy is deferred to frame end, so this line still runs on the skip path.
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}

		void Capas ()
		{
				activarCapas.SetActive (true);
				StartCoroutine (Invocar ());
		}

		IEnumerator Invocar ()
		{
				yield return new WaitForSeconds (1);
				activarInvocar.SetActive (true);	
				Destroy (gameObject);	
		}
}
