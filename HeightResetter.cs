/*
 * Returns the object to the position recorded in Start and zeroes its Rigidbody velocity whenever
 * its y coordinate reaches altura_minima or lower.
 */
using UnityEngine;

[System.Serializable]
public class HeightResetter: MonoBehaviour {

	public float altura_minima;
	private bool desaparecer = true;
	
	public virtual void Start()
	{
		posStart = transform.position;
	}
	
	public virtual void Update()
	{
		if(transform.position.y <= altura_minima){
			transform.position = posStart;
			rigidbody.velocity = new Vector3(0,0,0);
			
		}
	}
	
	private Vector3 posStart;

}
