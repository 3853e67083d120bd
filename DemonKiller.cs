using UnityEngine;
using System;

[System.Serializable]
public class DemonKiller : MonoBehaviour {

public Rigidbody muerte;
	public int vida = 1;
	public GameObject demonio;
	public GameObject trigguer;
	
	[NonSerialized]
	public static bool muerto = false;
	
	public AudioClip golpe;
	
	
	public virtual void OnTriggerEnter (Collider hit){
		if (hit.gameObject.tag == "missile" || hit.gameObject.tag == "fuego" || hit.gameObject.tag == "cuchillo"){
			
			audio.PlayOneShot(golpe);
			Instantiate(muerte,hit.transform.position,hit.transform.rotation);
			// A missile goes with its object, as at EnemyTarget; fire and knives lose only their Collider.
			if (hit.gameObject.tag == "missile") Destroy(hit.gameObject); else Destroy(hit);
			Destroy(trigguer);
			Destroy(demonio);
			// Static, so once any DemonKiller dies this reads true for all of them.
			muerto = true;
			
		}
	}
	
	public virtual void Main (){
 
	}

 
}
