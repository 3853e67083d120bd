/*
 * Reparents this object under a platform it enters, and on leaving detaches it and parents pj
 * under the camera.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class PersonajeMapa1 : MonoBehaviour
{
	public GameObject pj;

	public Camera camara;

	/// <summary>
	/// Both blocks test the same tag, so on a Plataforma hit the last assignment leaves the
	/// platform as the parent.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Plataforma")
		{
			gameObject.transform.parent = hit.gameObject.transform;
			gameObject.transform.parent = camara.transform;
			Debug.Log("Parentado");
		}
		if (hit.gameObject.tag == "Plataforma")
		{
			gameObject.transform.parent = hit.gameObject.transform;
			Debug.Log("Parentado");
		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		// Logs on every exit, whatever collider left.
		Debug.Log("HA ENTRADO EL TRIGGER EN " + gameObject.name);
		if (hit.gameObject.tag == "Plataforma")
		{
			gameObject.transform.parent = null;
			pj.transform.parent = camara.transform;
			Debug.Log("Desparentado");
		}
	}
}
