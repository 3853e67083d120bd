/*
 * Sends the object back to its Start position with zero Rigidbody velocity once its z coordinate
 * drops below profundidad_minima, and on each such reset sets alphaSaquito.restar through esperar.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FallResetter: MonoBehaviour {

	public float profundidad_minima;
	private bool desaparecer = true;
	
	public virtual void Start()
	{
		posStart = transform.position;
	}
	
	public virtual void Update()
	{
		if(transform.position.z < profundidad_minima){
			StartCoroutine(esperar());
			transform.position = posStart;
			rigidbody.velocity = new Vector3(0,0,0);
			
			desaparecer = true;
		}
	}
	
	private Vector3 posStart;
	
	public virtual IEnumerator esperar(){
		if (desaparecer==true){
			desaparecer = false;
			alphaSaquito.restar = true;
			yield return new WaitForSeconds(2);
		}
	}
}
