/*
 * Sets a uniform local scale once at start, picked between minScale and maxScale, 1 to 2 by
 * default, replacing any earlier scale.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_randomScale : MonoBehaviour
{
    public float minScale;
    public float maxScale;

    public SM_randomScale()
    {
        minScale = 1;
        maxScale = 2;
    }

	public void Start()
	{
		float Scale = UnityEngine.Random.Range(minScale, maxScale);
		transform.localScale = new Vector3(Scale, Scale, Scale);
	}

    public void Update()
    {
    }
}
