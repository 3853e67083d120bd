/*
 * Gives the default animation clip a random playback speed between minSpeed and maxSpeed, 0.7 to
 * 1.5 by default, once at start.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_animSpeedRandomizer : MonoBehaviour
{
    public float minSpeed;
    public float maxSpeed;

    public SM_animSpeedRandomizer()
    {
        minSpeed = 0.7f;
        maxSpeed = 1.5f;
    }

	public void Start()
	{
		animation[animation.clip.name].speed = UnityEngine.Random.Range(minSpeed, maxSpeed);
	}
}
