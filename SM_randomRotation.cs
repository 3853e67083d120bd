/*
 * Applies one random rotation at start, each axis drawn between minus and plus its maximum.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_randomRotation : MonoBehaviour
{
    public float rotationMaxX;
    public float rotationMaxY;
    public float rotationMaxZ;

    public SM_randomRotation()
    {
        rotationMaxY = 360;
    }

	public void Start()
	{
		float x = UnityEngine.Random.Range(-rotationMaxX, rotationMaxX);
		float y = UnityEngine.Random.Range(-rotationMaxY, rotationMaxY);
		float z = UnityEngine.Random.Range(-rotationMaxZ, rotationMaxZ);
		// Rotate is relative, so this adds to the existing rotation; with the defaults only Y
		// turns, by up to 360 degrees either way.
		transform.Rotate(x, y, z);
	}
}
