/*
 * Switches which of three cameras is active by elapsed game time: the first from the start, the
 * second from 4 to 5 seconds, the third from 7 seconds on.
 */
using System;
using UnityEngine;

[Serializable]
public class Codigo : MonoBehaviour
{
	public Camera camara1;
	
	public Camera camara2;
	
	public Camera camara3;
	
	public virtual void  Start()
	{
		camara1.active = true;
		camara2.active = false;
		camara3.active = false;
	}
	
	public virtual void  Update()
	{
		float x = Time.time;
		// Between 5 and 7 seconds neither branch runs, so camara2 stays active.
		if (x > (3 + 1) && x < (4 + 1))
		{
			camara2.animation.Play("camara2Anim");
			
			camara2.active = true;
			camara1.active = false;
			camara3.active = false;
		}
		else
		{
			if (x >= (6 + 1))
			{
				camara3.active = true;
				camara2.active = false;
				camara1.active = false;
			}
		}
	}
	
	public virtual void  Main()
	{
	}
	
}
