/*
 * When the Player hits this obstacle, the Player is moved 4 units along the z axis.
 */
using System;
using UnityEngine;

[Serializable]
public class reboteGalreroObstaculo : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			Vector3 posicion = hit.gameObject.transform.position;
			posicion.z = posicion.z + 4;
			hit.gameObject.transform.position = posicion;
		}
	}
}
