/*
 * Loads the scene named esteNivel when an object tagged Player enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelExitTrigger2 : MonoBehaviour
{
	public string esteNivel;

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			Application.LoadLevel(esteNivel);
		}
	}
}
