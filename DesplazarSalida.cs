/*
 * Carries the player on a bird. On the first Player entry into the trigger, it parents pj to
 * pajaro, waits 2 s, plays vuelo2 on the bird, waits 2 s more and switches from camaraJuego to
 * camaraPajaro.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class DesplazarSalida : MonoBehaviour
{
	public GameObject pajaro;
	public GameObject pj;
	public Camera camaraPajaro;
	public Camera camaraJuego;
	private bool entrado = true;
	
	public virtual void Update()
	{
		animation.Play("murciegalo");
	}
	
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which is what lets the waits below
	/// pause it.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider hit)
	{
		if (((hit.gameObject.tag == "Player") && entrado))
		{
			entrado = false;
			// As a child, pj follows the bird's animated transform during vuelo2.
			pj.transform.parent = pajaro.transform;
			Debug.Log("Parentado");
			yield return new WaitForSeconds(((float)2));
			pajaro.animation.Play("vuelo2");
			yield return new WaitForSeconds(((float)2));
			cambiarCamara("pajaro");
			Debug.Log("Estoy subido");
		}
	}
	
	public virtual IEnumerator girar()
	{
		while ((pj.transform.rotation.y < 0))
		{
			float situacion = (pj.transform.rotation.y + 0.01f);
			Quaternion auxPosition = pj.transform.rotation;
			auxPosition.y = situacion;
			pj.transform.rotation = auxPosition;
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	public virtual void cambiarCamara(string camara)
	{
		// Any name other than juego or pajaro changes neither camera.
		switch (camara)
		{
		case "juego":
			camaraJuego.active = true;
			camaraPajaro.active = false;
			break;
		case "pajaro":
			camaraJuego.active = false;
			camaraPajaro.active = true;
			break;
		}
	}
}
