using UnityEngine;
using System.Collections;

/// <summary>
/// The other part of refMuerteA3L4: Update starts the lost panel that OnGUI draws when a kill flag
/// is raised.
/// </summary>
public partial class refMuerteA3L4
{
	public void Update()
	{
		//Si me matan sale el cartel, una sola vez
		if ((mata || matame || mataSalto || mataBad) && esperar)
		{
			esperar=false;
			mata=false;
			matame=false;
			mataSalto=false;
			mataBad=false;
			referenciaPausa=GameObject.FindWithTag("objetoPausa");
			Destroy(referenciaPausa);
			StartCoroutine(esperarTiempo());
		}
		if (suena && suenaPerder)
		{
			suenaPerder=false;
			suena=false;
			StartCoroutine(sonarPerder());
		}
		if (suenaRayo)
		{
			suenaRayo=false;
			GetComponent<AudioSource>().PlayOneShot(rayoVigilante);
		}
	}
}
