using System;
using UnityEngine;

/// <summary>
/// Omega's head (tagged "boss"): a touch by the Player while primer is set takes one life through
/// bossa4.restar; BatallaBossA4.restaurar re-arms primer 0.7 s later.
/// </summary>
[Serializable]
public class MatarBoss4 : MonoBehaviour
{
	public AudioClip golpeCabeza;
	[NonSerialized]
	public static bool primer = true;
	
	public virtual void OnTriggerEnter(Collider hit)
	{
		if ((primer && (hit.gameObject.tag == "Player")))
		{
			primer = false;
			audio.PlayOneShot(golpeCabeza);
			bossa4.restar();
		}
	}
}
