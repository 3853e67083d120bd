/*
 * Destroys its own GameObject destroyTime seconds after Start, five by default.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_destroyThisTimed : MonoBehaviour
{
    public float destroyTime;

    public SM_destroyThisTimed()
    {
        destroyTime = 5;
    }

	public void Start()
	{
		Destroy(gameObject, destroyTime);
	}

    public void Update()
    {
    }
}
