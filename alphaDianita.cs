/*
 * While the static restar flag is set, every instance lowers its material alpha by 0.009 per
 * frame, with no clamp at zero.
 */
using UnityEngine;

public class alphaDianita : MonoBehaviour 
{	
	[System.NonSerialized]
	public static bool restar = false;
	
	void Update () 
	{
		if(restar){			
			Debug.Log("ENTRA EN ALPHA");
			var transitionValue = renderer.material.color.a - (0.009f);
			var colorTransition = (renderer.material.color);
            colorTransition.a = transitionValue;
			renderer.material.color = colorTransition;
		}
	}
}
