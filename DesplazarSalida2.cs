/*
 * Ends the bird ride. finalVuelo switches back to camaraJuego, detaches pj from its parent and
 * starts girar. girar raises the y component of pj's rotation quaternion by 0.01 about every 0.01
 * s until it is no longer negative.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class DesplazarSalida2 : MonoBehaviour
{
	public GameObject pajaro;
	public GameObject pj;
	public Camera camaraPajaro;
	public Camera camaraJuego;
	
	public virtual void finalVuelo()
	{
		Debug.Log("Ejecutamos final Vuelo");
		cambiarCamara("juego");
		pj.gameObject.transform.parent = null;
		StartCoroutine(girar());
	}
	
	public virtual IEnumerator girar()
	{
		Debug.Log("entra en girar");
		// Starting from y = -0.05, this takes five steps. The other quaternion components are
		// written back unchanged.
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
