/*
 * Closes the cancel prompt on a click or the Jump button. It clears its own static flag, sets the
 * NewGame, Continuar and Thropies flags back to true, plays the cancel animation and sound, and
 * disables its own collider until ActivarCancel turns it back on.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class Cancel : MonoBehaviour {
public static bool botonCancelar=true;
	public Animator anim;

	void OnMouseDown(){
		botonCancelar=false;
		NewGame.botonNewGame=true;
		Continuar.botonContinue = true;
		Thropies.botonThropies = true;

		anim.SetTrigger("cancel");
		audio.Play();
		GetComponent<BoxCollider2D>().enabled=false;
	}

	void Update(){
		// The static flag stops a repeated Jump press from replaying the cancel, since only a
		// click is blocked by the disabled collider.
		if(Input.GetButtonDown("Jump") && botonCancelar){
			botonCancelar=false;
			NewGame.botonNewGame=true;
			Continuar.botonContinue = true;
			Thropies.botonThropies = true;
			
			anim.SetTrigger("cancel");
			audio.Play();
			GetComponent<BoxCollider2D>().enabled=false;
		}
	}
}
