using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

/// <summary>
/// The other part of refMuerte: Update starts the lost panel when a kill flag is raised, OnGUI
/// draws it with Retry, Main Menu and the revive or buy-revive button.
/// </summary>
public partial class refMuerte
{
	public virtual void Update()
	{
		//Si me han matado sale el cartel de has perdido, una sola vez
		if ((mata || matame) && this.esperar)
		{
			this.esperar = false;
			mata = false;
			matame = false;
			mostrarPerdido = true;
			//Quito la pausa para no pausar muerto
			this.referenciaPausa = GameObject.FindWithTag("objetoPausa");
			UnityEngine.Object.Destroy(this.referenciaPausa);
			this.StartCoroutine(this.esperarTiempo());
		}
		if (suena && this.suenaPerder)
		{
			this.suenaPerder = false;
			suena = false;
			this.StartCoroutine(this.sonarPerder());
		}
		//Sonido del rayo del vigilante
		if (suenaRayo)
		{
			suenaRayo = false;
			this.audio.PlayOneShot(rayoVigilante);
		}
		//La ventana de muerte vuelve: vuelven los botones
		if (subirBotones)
		{
			subirBotones = false;
			this.StartCoroutine(this.esperarTiempo());
		}
		//Botones samsung: Fire2 retry, Jump main menu
		if (this.habilitarBotonesSamsung && Input.GetButtonDown("Fire2"))
		{
			this.reintentar();
		}
		if (this.habilitarBotonesSamsung && Input.GetButtonDown("Jump"))
		{
			this.irAlMenu();
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = this.aspecto;
		GUI.DrawTexture(new Rect(this.referenciaMuerte.transform.position.x, this.referenciaMuerte.transform.position.y, this.tamx, this.tamy), this.texturaMuerte, ScaleMode.ScaleToFit);
		if (GUI.Button(new Rect(this.referenciaRetry.transform.position.x, this.referenciaRetry.transform.position.y, this.retry.width * this.prop, this.retry.height * this.prop), this.retry))
		{
			this.reintentar();
		}
		if (GUI.Button(new Rect(this.referenciaMainMenu.transform.position.x, this.referenciaMainMenu.transform.position.y, this.mainMenu.width * this.prop, this.mainMenu.height * this.prop), this.mainMenu))
		{
			this.irAlMenu();
		}
		//Resucitar con una de las vidas guardadas
		if (this.habilitarBotonResucitar && GUI.Button(new Rect(this.referenciaResucitar.transform.position.x, this.referenciaResucitar.transform.position.y, this.texturaResucitar.width * this.prop, this.texturaResucitar.height * this.prop), this.texturaResucitar))
		{
			this.resucitar();
		}
		//Sin vidas: a la tienda a por ellas, volviendo a este nivel
		if (habilitarBotonGetResucitar && GUI.Button(new Rect(this.referenciaComprar.transform.position.x, this.referenciaComprar.transform.position.y, this.getRevive.width * this.prop, this.getRevive.height * this.prop), this.getRevive))
		{
			PlayerPrefs.SetString("Escena", this.esteNivel);
			Application.LoadLevel("tienda");
		}
	}

	private void reintentar()
	{
		this.referenciaNivel = GameObject.FindWithTag("home");
		UnityEngine.Object.Destroy(this.referenciaNivel);
		Application.LoadLevel(this.esteNivel);
	}

	private void irAlMenu()
	{
		GUI.skin.label.fontSize = this.fontSizeCrono;
		Application.LoadLevel(this.esteArea);
	}

	//Gasta una vida y sigue donde murió
	private void resucitar()
	{
		PlayerPrefs.SetInt("Resucitar", PlayerPrefs.GetInt("Resucitar") - 1);
		PlayerPrefs.SetInt("UsoResucitar", 1);
		this.habilitarBotonResucitar = false;
		this.habilitarBotonesSamsung = false;
		this.esperar = true;
		this.suenaPerder = true;
		iTween.MoveTo(this.referenciaMuerte, iTween.Hash(new object[] {"y", -this.alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000}));
		iTween.MoveTo(this.referenciaRetry, iTween.Hash(new object[] {"y", -this.alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000}));
		iTween.MoveTo(this.referenciaMainMenu, iTween.Hash(new object[] {"y", -this.alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000}));
		iTween.MoveTo(this.referenciaResucitar, iTween.Hash(new object[] {"y", -this.alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 2000}));
		this.prota.SetActive(true);
		camaraJuego.transform.parent = this.prota.transform;
		PlayerScript.activar();
		this.StartCoroutine(this.esperarBotones());
	}

	internal sealed partial class LoseSoundGenerator
	{
		internal sealed partial class LoseSoundEnumerator
		{
			//Espera 1.5 s y suena el has perdido
			public override bool MoveNext()
			{
				switch (this._state)
				{
					case 0:
						return this.Yield(2, new WaitForSeconds(1.5f));
					case 2:
						this._state = 1;
						this.owner.audio.clip = this.owner.hasPerdido;
						this.owner.audio.Play();
						break;
				}
				return false;
			}
		}
	}
}
