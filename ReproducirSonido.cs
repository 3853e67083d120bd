/*
 * Plays the assigned clip on Start through the AudioSource that RequireComponent guarantees on
 * this object.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class ReproducirSonido : MonoBehaviour
{
		[SerializeField]
		public AudioClip sonido;

		void Start ()
		{
				Reproducir ();
		}

		void Reproducir ()
		{
				audio.clip = sonido;
				audio.playOnAwake = true;
				audio.Play ();
		}
}
