using System;
using UnityEngine;

/// <summary>
/// The Bad Guy's body: a knife (tagged "cuchillo") that enters while primer is set takes one life
/// through VidaBadGuy.restar; BatallaBad.restaurar re-arms primer after the hit.
/// </summary>
[Serializable]
public class CuchilloBad : MonoBehaviour
{
	[NonSerialized]
	public static bool primer = true;
	
	public virtual void OnTriggerEnter(Collider hit)
	{
		if ((primer && (hit.gameObject.tag == "cuchillo")))
		{
			primer = false;
			Destroy(hit.gameObject);
			VidaBadGuy.restar();
		}
	}
}
