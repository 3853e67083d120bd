using UnityEngine;
using System.Collections;

/// <summary>
/// The other part of refMuerteA0: Update starts the lost panel that OnGUI draws when a kill flag
/// is raised.
/// </summary>
public partial class refMuerteA0
{
	public virtual void Update ()
	{
	//Si me matan sale el cartel, una sola vez
		if ((mata || matame) && esperar)
		{
			esperar=false;
			mata=false;
			matame=false;
			StartCoroutine(esperarTiempo());
		}
		if (suena && suenaPerder)
		{
			suenaPerder=false;
			suena=false;
			audio.PlayOneShot(hasPerdido);
		}
		if (suenaRayo)
		{
			suenaRayo=false;
			audio.PlayOneShot(rayoVigilante);
		}
	}
}
