/*
 * Spawns a copy of the shuriken prefab at this object's position and rotation each time more than
 * frecuencia seconds (default 5) have built up, then restarts the count.
 */
using System;
using UnityEngine;

[Serializable]
public class ShinobitoLvl2 : MonoBehaviour
{
	public float frecuencia;
	public Rigidbody shuriken;
	private float t0;
	
	public ShinobitoLvl2()
	{
		this.frecuencia = 5;
	}
	
	public virtual void  Start()
	{
		this.t0 = 0;
	}
	
	public virtual void  Update()
	{
		this.t0 += 1 * Time.deltaTime;
		if (this.t0 > this.frecuencia)
		{
			this.t0 = 0;
			Instantiate(this.shuriken, this.transform.position, this.transform.rotation);
		}
	}
	
	// Main function of the script
	public virtual void  Main()
	{
	}
}
