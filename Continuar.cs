/*
 * On a click or on Fire2, plays the continue animation and sound once, then removes this component
 * so it cannot fire again.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class Continuar : MonoBehaviour {
	/// <summary>
	/// NewGame sets this static flag to false to block Continue. Start resets it because static
	/// values survive scene loads.
	/// </summary>
	public static bool botonContinue = true;
	public Animator anim;
	
	// Use this for initialization
	void Start () {	
		botonContinue = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Fire2")&& botonContinue == true){
			botonContinue = false;
			gameObject.GetComponent<SpriteRenderer>().sortingOrder += 2;
			anim.SetTrigger("continue");
			
			audio.Play();
			
			Destroy(this);
		}
	
	}
	void OnMouseDown (){
		if(botonContinue != true) return;
		botonContinue = false;
		gameObject.GetComponent<SpriteRenderer>().sortingOrder += 2;
		anim.SetTrigger("continue");
		
		audio.Play();
		
		Destroy(this);
	}
}
