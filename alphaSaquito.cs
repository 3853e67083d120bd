/*
 * While the static restar flag is true, every instance lowers its material alpha by 0.005 per
 * frame, so from 1 it takes 200 frames to reach 0.
 */
using UnityEngine;

public class alphaSaquito : MonoBehaviour 
{
	[System.NonSerialized]
	public static bool restar = false;
	
	void Update () 
	{
		if(restar){			
			Debug.Log("ENTRA EN ALPHA");
			var transitionValue = renderer.material.color.a - (0.005f);
			var colorTransition = (renderer.material.color);
            colorTransition.a = transitionValue;
			renderer.material.color = colorTransition;
		}
	}
}
