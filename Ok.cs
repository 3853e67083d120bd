/*
 * On a click, or on Fire2 while botonAceptar is true, disables Cancel, triggers the ok animation,
 * plays the sound and removes this component.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class Ok : MonoBehaviour {

	public Animator anim;

	public static bool botonAceptar = true;

	void OnMouseDown (){
		Cancel.botonCancelar = false;

		botonAceptar = false;
		
		anim.SetTrigger("ok");
		audio.Play();
		
		Destroy(this);
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Fire2")&& botonAceptar == true){
			Cancel.botonCancelar = false;

			botonAceptar = false;

			anim.SetTrigger("ok");
			audio.Play();

			Destroy(this);
		}
	
	}
}
