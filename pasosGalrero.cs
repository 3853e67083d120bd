/*
 * Public no-argument methods play footstep, fall and ground-impact clips through this object's
 * AudioSource, activate a sequence object, or kill the player through refMuerte. Start caches the
 * objects tagged "Player" and "Plataforma", and the footstep and kill methods need the player to
 * have been found.
 */
using UnityEngine;

public class pasosGalrero : MonoBehaviour {


	public AudioClip pasos;
	public GameObject secuencia27;
	public AudioClip caer;
	public AudioClip chocarConSuelo;

	GameObject referencia;
	GameObject personaje;
	GameObject plataforma;
	
	public void Start(){
		personaje = GameObject.FindWithTag("Player");
		plataforma = GameObject.FindWithTag("Plataforma");
	}

	public void SonarpasosCherry(){
		Debug.Log("distancia: "+Vector3.Distance(personaje.transform.position, this.transform.position));
			// Footsteps play only when the player is within 18 world units of this object.
			if(Vector3.Distance(personaje.transform.position, this.transform.position) < 18){
				this.audio.PlayOneShot(pasos);
			}
	}
	
	public void SonarpasosCherry2(){
		
			this.audio.PlayOneShot(pasos);
	}
	
	
	public void Sonarpasos(){
		RaycastHit hit;
		
		// Casts 5 units straight down, and the step plays only when the hit object is tagged
		// "suelo".
		if(Physics.Raycast(transform.position, Vector3.down, out hit, 5)){
			
			if(hit.transform.tag == "suelo"){
				this.audio.PlayOneShot(pasos);
			}
			
		}
		
		
		// A parented player also triggers a step, so one call can play the clip twice.
		if(personaje.transform.parent != null){
			this.audio.PlayOneShot(pasos);
		}
		
			
	}
	
	
	public void reproducirCaer(){
		this.audio.PlayOneShot(caer);
		// Besides the sound, sets the static flag fade.aic.
		fade.aic = true;
	}
	
	public void activarSecuencia27(){
		Debug.Log("activamos secuencia 27");
		secuencia27.active = true;
	}
		
	
	public void GolpeContraSuelo(){
		this.audio.PlayOneShot(chocarConSuelo);
	}
	
	public void MatarGalreRo(){
		referencia = GameObject.FindWithTag("referenciaRocas");
		// The kill is done through the static refMuerte.matar, after which the player object is
		// deactivated.
		refMuerte altura = (refMuerte)referencia.GetComponent("ref Muerte");
		refMuerte.matar();
		
		personaje.active = false;
		
		
	}
		
}
