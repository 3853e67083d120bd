using System;
using UnityEngine;

/// <summary>
/// The same as MatarBoss4 for Alpha's head: bossAlpha.restar, re-armed by
/// BatallaBossA4.restaurarAlpha.
/// </summary>
[Serializable]
public class MatarBoss4alpha : MonoBehaviour
{
	public AudioClip golpeCabeza;
	[NonSerialized]
	public static bool primerOmega = true;
	
	public virtual void OnTriggerEnter(Collider hit)
	{
		if ((primerOmega && (hit.gameObject.tag == "Player")))
		{
			primerOmega = false;
			audio.PlayOneShot(golpeCabeza);
			bossAlpha.restar();
		}
	}
}
