/*
 * On the first Player contact, plays golpeCabeza, finds the object tagged boss and calls the
 * static bossa3.restar.
 */
using System;
using UnityEngine;

[Serializable]
public class CabezaBossA3 : MonoBehaviour
{
	private GameObject lucha;
	public AudioClip golpeCabeza;
	/// <summary>
	/// Static, so one hit on any instance blocks every other; this class never sets it back to
	/// true.
	/// </summary>
	[NonSerialized]
	public static bool primer = true;
	
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider hit)
	{
		if ((primer && (hit.gameObject.tag == "Player")))
		{
			primer = false;
			Debug.Log("Te doy en la cabeza");
			Debug.Log(("Le doy un golpe " + primer));
			audio.PlayOneShot(golpeCabeza);
			this.lucha = GameObject.FindWithTag("boss");
			bossa3 c1 = ((bossa3)lucha.GetComponent("bossa3"));
			bossa3.restar();
		}
	}
}
