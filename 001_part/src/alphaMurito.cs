using UnityEngine;

public class alphaMurito : MonoBehaviour 
{
	[System.NonSerialized]
	public static bool restar = true;
	
	void Update () 
	{
		// Starts true, so fading begins at once. Alpha drops 0.005 per frame.
		if(restar){			
			var transitionValue = renderer.material.color.a - (0.005f);
			var colorTransition = (renderer.material.color);
            colorTransition.a = transitionValue;
			renderer.material.color = colorTransition;
		}
	}
}
