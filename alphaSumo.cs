/*
 * activamosRestar plays golpeConSuelo, sets the static restar flag and the entra flags of four
 * classes. Update then fades alpha by 0.01 per frame, 100 frames from 1 to 0.
 */
using UnityEngine;

public class alphaSumo : MonoBehaviour 
{	
	[System.NonSerialized]
	public static bool restar = false;
	public AudioClip golpeConSuelo;
	
	public void activamosRestar(){	
		audio.PlayOneShot(golpeConSuelo);
		restar = true;
		Cuchillo.entra = true;
		Explosion.entra = true;
		ViroteNorte.entra = true;
		ViroteSur.entra = true;
	}
	
	void Update()
	{
		if(restar){			
			var transitionValue = renderer.material.color.a - (0.01f);
			var colorTransition = (renderer.material.color);
            colorTransition.a = transitionValue;
			renderer.material.color = colorTransition;
		}
	}
}
