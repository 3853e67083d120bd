/*
 * Destroys its own object tiempoDeMuerte seconds after starting, 15 by default.
 */
using System;
using UnityEngine;

[Serializable]
public class DestruirMoneda : MonoBehaviour
{
	public int tiempoDeMuerte = 15;

	public virtual void Start()
	{
		Destroy(this.gameObject, tiempoDeMuerte);
	}
}
