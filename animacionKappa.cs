/*
 * Start caches the Player object. SalKappa plays the kappa sounds and animation, swaps both
 * reference objects to texturaTeVi, then hides them a second later. PararAnimacion stops the
 * contenedor animation and shows the dialogue, and the two cambiarCollider methods move the
 * player's BoxCollider center between heights 0.4 and 0.12.
 */
using UnityEngine;
using System.Collections;

public class animacionKappa : MonoBehaviour 
{
	public GameObject kappa;
	public GameObject contenedor;
	public GameObject dialogoKappa;

	public GameObject referenciaTeViArriba;
	public GameObject referenciaTeViAbajo;
	
	public AudioClip sonido_kappa;
	public AudioClip teVen;
	public Texture texturaTeVi;
	
	
	public AudioSource fuenteSonido;
    private GameObject personaje;
	
	public void Start()
	{
		personaje = GameObject.FindWithTag ("Player");
	}
	
	/// <summary>
	/// The body runs only when started through StartCoroutine. Calling the method directly only
	/// builds the iterator.
	/// </summary>
	public IEnumerator SalKappa()
	{
		this.audio.PlayOneShot(sonido_kappa);
		kappa.animation.Play();
		fuenteSonido.audio.Play();
		referenciaTeViArriba.renderer.material.SetTexture("_MainTex", texturaTeVi);
		referenciaTeViAbajo.renderer.material.SetTexture("_MainTex", texturaTeVi);
		yield return new WaitForSeconds(1);
		referenciaTeViArriba.active = false;
		referenciaTeViAbajo.active = false;
		
	}
	public void PararAnimacion()
	{
		contenedor.animation.Stop();
		dialogoKappa.active = true;
	}
	
	/// <summary>
	/// Both collider methods need Start to have found the Player and the Player to have a
	/// BoxCollider; otherwise box is null.
	/// </summary>
	public void cambiarCollider(){
		BoxCollider box = personaje.GetComponent(typeof(BoxCollider)) as BoxCollider;
		box.center = new Vector3(0, 0.4f, 0.03f);
	}
	
	public void cambiarCollider2(){
		BoxCollider box = personaje.GetComponent(typeof(BoxCollider)) as BoxCollider;
		box.center = new Vector3(0, 0.12f, 0.03f);
	}
}
