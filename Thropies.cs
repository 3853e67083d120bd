/*
 * Works as a menu button that acts on a click or a Fire3 press, but only while its static flag is
 * still true. It then clears its own flag and the NewGame and Continuar flags, lifts its sprite
 * two sorting orders, fires the "thropies" animation trigger, plays its sound and removes this
 * script.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]

public class Thropies : MonoBehaviour {
	
	public static bool botonThropies = true;
	
	public Animator anim;
	
	// Use this for initialization
	void Start () {
		// The static flag keeps its value across scene loads, so each new instance sets it back to
		// true here.
		botonThropies = true;
	}
	
	void OnMouseDown()
	{
		if(botonThropies != true) return;
		botonThropies = false;
		NewGame.botonNewGame = false;
		Continuar.botonContinue = false;
		
		this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = this.gameObject.GetComponent<SpriteRenderer>().sortingOrder + 2;
		anim.SetTrigger ("thropies");
	
		audio.Play();
		
		// Destroy(this) removes only this component; the GameObject, its sprite and its
		// AudioSource remain.
		GameObject.Destroy (this);
		
	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetButtonDown("Fire3"))
		{
			
			if(botonThropies)
			{
				botonThropies = false;
				NewGame.botonNewGame = false;
				Continuar.botonContinue = false;
				this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = this.gameObject.GetComponent<SpriteRenderer>().sortingOrder + 2;
				anim.SetTrigger ("thropies");
			
				audio.Play();
				
				GameObject.Destroy (this);
			}
		}
	}
}
