/*
 * activamosRestar sets the static restar flag, which starts every instance fading, and sets the
 * entra flags of four other classes.
 */
using UnityEngine;

public class alphaRocas : MonoBehaviour 
{
	[System.NonSerialized]
	public static bool restar = false;
	[System.NonSerialized]
	public static bool ponerAlpha = false;
	
	public void activamosRestar(){
		restar = true;
		Cuchillo.entra = true;
		Explosion.entra = true;
		ViroteNorte.entra = true;
		ViroteSur.entra = true;
	}
	
	void Update () 
	{
		// Alpha drops 0.01 per frame, so from 1 it takes 90 frames to reach 0.1, and the object is
		// destroyed on that frame.
		if(restar){			
			var transitionValue = renderer.material.color.a - (0.01f);
			var colorTransition = (renderer.material.color);
            colorTransition.a = transitionValue;
			renderer.material.color = colorTransition;
		}
		
		if(renderer.material.color.a <= 0.1f)
			Destroy(gameObject);

		// ponerAlpha is static and is cleared by the first instance that reads it, so only that
		// one instance gets its alpha reset to 1. An instance already at 0.1 or less is destroyed
		// by the check above before the reset.
		if(ponerAlpha){
			ponerAlpha = false;
			var transitionValue = (1f);
			var colorTransition = (renderer.material.color);
            colorTransition.a = transitionValue;
			renderer.material.color = colorTransition;		
		}
	}
}
