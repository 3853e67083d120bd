/*
 * activamosRestar sets the static restar flag and the entra flags of four other classes. While
 * restar is set, each instance's alpha falls by 0.01 per frame.
 */
using UnityEngine;

public class alphaVigilante : MonoBehaviour 
{
	[System.NonSerialized]
	public static bool restar = false;
	
	public void activamosRestar(){
		restar = true;
		Cuchillo.entra = true;
		Explosion.entra = true;
		ViroteNorte.entra = true;
		ViroteSur.entra = true;
	}
	
	void Update () 
	{
		if(restar){	
			Debug.Log("ENTRA EN RESTAR");
			var transitionValue = renderer.material.color.a - (0.01f);
			var colorTransition = (renderer.material.color);
            colorTransition.a = transitionValue;
			renderer.material.color = colorTransition;
		}
	}
}
