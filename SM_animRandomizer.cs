/*
 * Plays a random clip from animList at a random speed between minSpeed and maxSpeed.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_animRandomizer : MonoBehaviour
{
    public AnimationClip[] animList;
    public AnimationClip actualAnim;
    public float minSpeed;
    public float maxSpeed;

    public SM_animRandomizer()
    {
        minSpeed = 0.7f;
        maxSpeed = 1.5f;
    }

	public void Start()
	{
		// The integer Range excludes its upper bound, so the index runs from 0 to Length-1; an
		// empty list fails here.
		actualAnim = animList[(int)Mathf.Round(UnityEngine.Random.Range(0, animList.Length))];
		animation.Play(actualAnim.name);
		animation[actualAnim.name].speed = UnityEngine.Random.Range(minSpeed, maxSpeed);
	}
}
