/*
 * Plays the assigned clip on this object's AudioSource whenever the screen is touched and nothing
 * is playing.
 */
using System;
using UnityEngine;

[Serializable]
public class pruebaSonidos : MonoBehaviour
{
	public AudioClip sonido;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if ((Input.touchCount >= 1) && (!this.audio.isPlaying))
		{
			this.audio.clip = this.sonido;
			this.audio.Play();
		}
	}
}
