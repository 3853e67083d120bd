/*
 * When resucito is called, it calls the static PlayerScript.activar method.
 */
using UnityEngine;

[System.Serializable]
public class ActivarMovAlResucitar : MonoBehaviour
{
	public void  resucito ()
	{
		PlayerScript referenciaPlayer = (PlayerScript)this.GetComponent("PlayerScript");
		PlayerScript.activar ();
	}

}
