/*
 * On trigger entry, spawns llamaVerde copies at fixed world positions the first time anything
 * enters. It then waits one second and, if the entering collider is tagged Player, activates the
 * six Demon objects.
 */
using UnityEngine;
using System.Collections;

public class activarDemonios : MonoBehaviour
{
	public GameObject Demon1;
	public GameObject Demon2;
	public GameObject Demon3;
	public GameObject Demon4;
	public GameObject Demon5;
	public GameObject Demon6;
	private bool primeraVez = true;
	
	public Rigidbody llamaVerde;
		
	/// <summary>
	/// Returning IEnumerator makes Unity run this message as a coroutine, so the one-second wait
	/// delays only this call.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider hit)
	{
		// primeraVez lets the first collider to enter trigger the spawns, Player or not, and later
		// entries skip them.
		if(primeraVez){
			primeraVez = false;
			Instantiate(llamaVerde, new Vector3(356.9966f, 119.2271f, 643.8674f) , Quaternion.Euler(0,0,0));
			Instantiate(llamaVerde, new Vector3(356.9156f, 118.2214f, 647.1538f) , Quaternion.Euler(0,0,0));
			Instantiate(llamaVerde, new Vector3(116.6124f, 38.30903f, 307.1494f) , Quaternion.Euler(0,0,0));
			Instantiate(llamaVerde, new Vector3(90.2504f, 38.30903f, 307.6252f) , Quaternion.Euler(0,0,0));
			Instantiate(llamaVerde, new Vector3(116.6124f, 38.30903f, 307.1494f) , Quaternion.Euler(0,0,0));
			Instantiate(llamaVerde, new Vector3(90.2504f, 38.30903f, 307.6252f) , Quaternion.Euler(0,0,0));
			
		}
		yield return new WaitForSeconds(1);
		// The tag check comes after the wait, so each Player entry activates the demons one second
		// later.
		if (hit.gameObject.tag == "Player")
		{
			Demon1.SetActive(true);
			Demon2.SetActive(true);
			Demon3.SetActive(true);
			Demon4.SetActive(true);
			Demon5.SetActive(true);
			Demon6.SetActive(true);
			
		}
	}
	
	
}
