using UnityEngine;
using System.Collections;

/// <summary>
/// The other part of refMuerteA3: Update starts the lost panel when a kill flag is raised, OnGUI
/// draws it with Retry, Main Menu and the revive or buy-revive button.
/// </summary>
public partial class refMuerteA3
{
	public virtual void Update ()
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
			Destroy (referenciaPausa);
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
			audio.PlayOneShot(rayoVigilante);
		}
	//Botones samsung
		if (habilitarBotonesSamsung && Input.GetButtonDown("Fire2"))
			reintentar();
		if (habilitarBotonesSamsung && Input.GetButtonDown("Jump"))
			irAlMenu();
	}

	public virtual void OnGUI ()
	{
		GUI.skin = aspecto;
		GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, tamx , tamy), texturaMuerte, ScaleMode.ScaleToFit);
		if(GUI.Button(new Rect(referenciaRetry.transform.position.x, referenciaRetry.transform.position.y, retry.width*prop , retry.height*prop),retry))
			reintentar();
		if(GUI.Button(new Rect(referenciaMainMenu.transform.position.x, referenciaMainMenu.transform.position.y, mainMenu.width*prop , mainMenu.height*prop),mainMenu))
			irAlMenu();
	//Resucitar con una vida guardada
		if(habilitarBotonResucitar && GUI.Button(new Rect(referenciaResucitar.transform.position.x, referenciaResucitar.transform.position.y, texturaResucitar.width*prop , texturaResucitar.height*prop),texturaResucitar))
			resucitar();
	//Sin vidas: a la tienda, volviendo a este nivel
		if(habilitarBotonGetResucitar && GUI.Button(new Rect(referenciaComprar.transform.position.x, referenciaComprar.transform.position.y, getRevive.width*prop , getRevive.height*prop),getRevive))
		{
			PlayerPrefs.SetString("Escena", esteNivel);
			Application.LoadLevel("tienda");
		}
	}

	void reintentar ()
	{
		referenciaNivel=GameObject.FindWithTag("A2");
		Destroy (referenciaNivel);
		referenciaNivel2=GameObject.FindWithTag("home3");
		Destroy (referenciaNivel2);
		Application.LoadLevel(esteNivel);
	}

	void irAlMenu ()
	{
		referenciaNivel=GameObject.FindWithTag("A2");
		Destroy (referenciaNivel);
		GUI.skin.label.fontSize=fontSizeCrono;
		Application.LoadLevel(esteArea);
	}

	//Gasta una vida y sigue donde murió
	void resucitar ()
	{
		PlayerPrefs.SetInt("Resucitar", PlayerPrefs.GetInt("Resucitar")-1);
		PlayerPrefs.SetInt("UsoResucitar", 1);
		habilitarBotonResucitar=false;
		habilitarBotonesSamsung=false;
		esperar=true;
		suenaPerder=true;
		iTween.MoveTo(referenciaMuerte,iTween.Hash("y",-alto,"easeType","easeInBack","delay", 0.03f,"speed", 2000));
		iTween.MoveTo(referenciaRetry,iTween.Hash("y",-alto,"easeType","easeInBack","delay", 0.03f,"speed", 2000));
		iTween.MoveTo(referenciaMainMenu,iTween.Hash("y",-alto,"easeType","easeInBack","delay", 0.03f,"speed", 2000));
		iTween.MoveTo(referenciaResucitar,iTween.Hash("y",-alto,"easeType","easeInBack","delay", 0.03f,"speed", 2000));
		prota.SetActive(true);
		camara.transform.parent = prota.transform;
		PlayerScript.activar();
		StartCoroutine(esperarBotones());
	}
}
