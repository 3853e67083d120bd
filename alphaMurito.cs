using UnityEngine;

public class alphaMurito : MonoBehaviour 
{
	[System.NonSerialized]
	public static bool restar = true;
	[System.NonSerialized]
	public bool concierto = false;
	
	void Update () 
	{
		// restar starts true, so a fragment fades as soon as its wall sets concierto. Alpha drops
		// 0.005 per frame.
		if(restar && concierto){			
			var transitionValue = renderer.material.color.a - (0.005f);
			var colorTransition = (renderer.material.color);
            colorTransition.a = transitionValue;
			renderer.material.color = colorTransition;
		}
	}
}
