using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class NewGame : MonoBehaviour {
	public static bool botonNewGame = true;
	public GameObject activarA;
	public Animator anim;
	public GameObject cancel;
	
	// Use this for initialization
	void Start () {
		botonNewGame = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Jump")&& botonNewGame == true){

			// Opens the confirm prompt: Cancel and OK are enabled, and NewGame, Continue and
			// Trophies are disabled so keys don't trigger them underneath.
			Cancel.botonCancelar=true;
			botonNewGame = false;
			Continuar.botonContinue = false;
			Thropies.botonThropies=false;
			Ok.botonAceptar = true;

			cancel.GetComponent<BoxCollider2D>().enabled = true;
		
			anim.SetTrigger("newGame");
			activarA.SetActive(true);
			
			audio.Play();
		}
	
	}
	void OnMouseDown (){
		if(botonNewGame != true) return;
		// The click path opens the prompt the same way as the Jump path.
		Cancel.botonCancelar=true;
		botonNewGame = false;
		Continuar.botonContinue = false;
		Thropies.botonThropies=false;
		Ok.botonAceptar = true;
		
		cancel.GetComponent<BoxCollider2D>().enabled = true;
		
		anim.SetTrigger("newGame");
		activarA.SetActive(true);
		
		audio.Play();
	}
}
