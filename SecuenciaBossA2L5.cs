/*
 * Runs a boss-fight dialogue. After a start delay it freezes the player and slides a text panel
 * onto the screen, then shows messages one at a time in Spanish or English. Each Fire2 press, or a
 * click on the panel, moves to the next message once the current one is on screen. After the last
 * message it gives control back to the player, saves the sequence value and slides the panel away.
 * It also spawns three smoke effects and removes the cherry object. The panel's transform position
 * holds its screen coordinates, which iTween animates and OnGUI reads every frame.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class SecuenciaBossA2L5 : MonoBehaviour
{

	private bool comenzarTutorial;
	public GUISkin aspecto;
	public Texture texturaFondo;
	/// <summary>
	/// Its transform x and y are used as GUI pixel coordinates for the panel rather than as a world
	/// position.
	/// </summary>
	public GameObject referenciaFondo;
	private bool entrado;
	private string info;
	private GameObject personaje;
	private float ancho;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	private float entrarFondo;
	private float salirFondo;
	public GUISkin aspecto2;
	public float tiempoComienzoDialogo;
	public GameObject cherry;
	public string animacion;
	public AudioClip sonidoAvanzar;
	/// <summary>
	/// Indexed by i together with mensajes, so it needs at least as many entries as mensajes; the
	/// dialogue length comes from mensajes alone.
	/// </summary>
	public string[] mensajes;
	public string[] mensajesIngles;
	/// <summary>
	/// Index of the message being shown; reaching mensajes.Length ends the sequence.
	/// </summary>
	private int i;
	/// <summary>
	/// Set only after the start delay and cleared at the end, so Fire2 does nothing before or after
	/// the dialogue.
	/// </summary>
	private bool botonDialogo;
	public int guardarSecuencia;
	public GameObject explosionHumo;
	
	public SecuenciaBossA2L5()
	{
		this.entrado = true;
		this.animacion = "cherryRaptada";
	}
	
	public virtual IEnumerator Start()
	{
		Porcentaje.mostrarPor = false;
		this.i = 0;
		//Se coge el tamaño de la ventana.
		this.ancho = Screen.width;
		this.alto = Screen.height;
		//Tamaño fondo de la informacion.
		this.tamFondox = this.ancho * 10 / 16;
		this.tamFondoy = this.alto * 3 / 16;
		//Posición  en la que quieres colocar el fondo.
		float x = this.ancho / 4 - this.ancho / 8;
		Vector3 posicionInicial = this.referenciaFondo.transform.position;
		float valorX = x;
		posicionInicial.x = valorX;
		this.referenciaFondo.transform.position = posicionInicial;
		// A y of minus the panel height puts the panel just above the top of the screen in GUI
		// coordinates, the same place salirFondo sends it back to.
		float y = -this.tamFondoy;
		Vector3 posicionOculta = this.referenciaFondo.transform.position;
		float valorY = y;
		posicionOculta.y = valorY;
		this.referenciaFondo.transform.position = posicionOculta;
		this.entrarFondo = this.alto / 16;
		this.salirFondo = -this.tamFondoy;
		// The font is 42 by default, 32 below 900 pixels wide and 62 above 1500. Widths of exactly
		// 960 or 1024 override this to 36 and shift the panel left by width/64; for example 960
		// gives x = 120 - 15 = 105.
		this.tamFontInfo = 42;
		if (this.ancho >= 900)
		{
		}
		else
		{
			this.tamFontInfo = 32;
		}
		if (this.ancho <= 1500)
		{
		}
		else
		{
			this.tamFontInfo = 62;
		}
		if (this.ancho == 960 || this.ancho == 1024)
		{
			float xAjustada = this.ancho / 4 - this.ancho / 8 - this.ancho / 64;
			Vector3 posicionAjustada = this.referenciaFondo.transform.position;
			float valorXAjustada = xAjustada;
			posicionAjustada.x = valorXAjustada;
			this.referenciaFondo.transform.position = posicionAjustada;
			this.tamFontInfo = 36;
		}
		//Comienza la secuencia de dialogos.
		yield return new WaitForSeconds(tiempoComienzoDialogo);
		this.botonDialogo = true;
		StartCoroutine(this.dialogo2());
	}
	
	public virtual void  Update()
	{
		//Cuando se pulsa el boton Fire2 y está la informacion visible.
		if (Input.GetButtonDown("Fire2") && this.botonDialogo)
		{
			//Comprobamos que es el mensaje que queremos saltar
			//Si es asi, reproducimos un sonido.
			if (this.info == this.mensajes[this.i] || this.info == this.mensajesIngles[this.i])
			{
				//Avanzamos en la informacion que queremos desplegar.
				this.audio.PlayOneShot(this.sonidoAvanzar);
				// This advance only happens when info already holds the current message, and info
				// stays null during the one-second slide-in in dialogo2, so early presses are
				// ignored.
				this.i++;
				//Cuando nos quedamos sin mensajes la desactivamos.
				if (this.i >= this.mensajes.Length)
				{
					// This end-of-dialogue block is repeated in OnGUI, so a change to one must be
					// made in both.
					this.botonDialogo = false;
					this.cherry.active = false;
					Porcentaje.mostrarPor = true;
					PlayerScript.activar();
					this.audio.PlayOneShot(this.sonidoAvanzar);
					// Stores guardarSecuencia under the key secuencia, replacing any earlier
					// value.
					PlayerPrefs.SetInt("secuencia", this.guardarSecuencia);
					this.personaje = GameObject.FindWithTag("Player");
					PlayerScript referencia = (PlayerScript) this.personaje.GetComponent("PlayerScript");
					PlayerScript.activar();
					this.info = null;
					//Desplazamos el fondo de la informacion.
					iTween.MoveTo(this.referenciaFondo, iTween.Hash(new object[]{"y", this.salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500}));
					Instantiate(this.explosionHumo, new Vector3(84.18726f, 23.1323f, 30.50983f), Quaternion.Euler((float) (0), (float) (0), (float) (0)));
					ManagerSonidoA2.explota = true;
					Instantiate(this.explosionHumo, new Vector3(82.32755f, 23.1323f, 30.50983f), Quaternion.Euler((float) (0), (float) (0), (float) (0)));
					Instantiate(this.explosionHumo, new Vector3(83.3848f, 23.1323f, 30.50983f), Quaternion.Euler((float) (0), (float) (0), (float) (0)));
					Destroy(this.cherry);
				}
				else
				{
					// Any language value other than Spanish selects the English text.
					if ((ManagerIdioma.idioma != "Spanish"))
					{
						this.info = this.mensajesIngles[this.i];
					}
					else
					{
						this.info = this.mensajes[this.i];
					}
				}
			}
		}
	}
	
	public virtual IEnumerator dialogo2()
	{
		// Player control, the percentage display and Personaje dialogue control are switched off
		// here; the end of the dialogue turns the first two back on.
		PlayerScript.desactivar();
		Porcentaje.mostrarPor = false;
		Personaje.controlDialogo = false;
		//Desplazamos el fondo de la informacion.
		iTween.MoveTo(this.referenciaFondo, iTween.Hash(new object[]{"y", this.entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500}));
		// The panel slides toward y = entrarFondo at speed 1500, and the first message appears one
		// second later.
		yield return new WaitForSeconds(1);
		//Mostramos la informacion.
		if ((ManagerIdioma.idioma != "Spanish"))
		{
			this.info = this.mensajesIngles[this.i];
		}
		else
		{
			this.info = this.mensajes[this.i];
		}
	}

	public virtual void OnGUI()
	{
		// The font size is set on aspecto2 every frame, and GUI.skin is set back to aspecto at the
		// end of OnGUI.
		this.aspecto2.label.fontSize = this.tamFontInfo;
		GUI.skin = this.aspecto2;
		//Boton invisible sobre el fondo de diálogo que nos permite terminarlo antes de que acabe la leyenda
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.texturaFondo, "Label"))
		{
			// Clicking the invisible Label-styled button that covers the panel advances the
			// dialogue with the same check and steps as Fire2 in Update.
			if (this.info == this.mensajes[this.i] || this.info == this.mensajesIngles[this.i])
			{
				this.audio.PlayOneShot(this.sonidoAvanzar);
				this.i++;
				if (this.i >= this.mensajes.Length)
				{
					this.botonDialogo = false;
					this.cherry.active = false;
					Porcentaje.mostrarPor = true;
					PlayerScript.activar();
					this.audio.PlayOneShot(this.sonidoAvanzar);
					PlayerPrefs.SetInt("secuencia", this.guardarSecuencia);
					this.personaje = GameObject.FindWithTag("Player");
					PlayerScript referencia = (PlayerScript) this.personaje.GetComponent("PlayerScript");
					PlayerScript.activar();
					this.info = null;
					//Desplazamos el fondo de la informacion.
					iTween.MoveTo(this.referenciaFondo, iTween.Hash(new object[]{"y", this.salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500}));
					Instantiate(this.explosionHumo, new Vector3(84.18726f, 23.1323f, 30.50983f), Quaternion.Euler((float) (0), (float) (0), (float) (0)));
					ManagerSonidoA2.explota = true;
					Instantiate(this.explosionHumo, new Vector3(82.32755f, 23.1323f, 30.50983f), Quaternion.Euler((float) (0), (float) (0), (float) (0)));
					Instantiate(this.explosionHumo, new Vector3(83.3848f, 23.1323f, 30.50983f), Quaternion.Euler((float) (0), (float) (0), (float) (0)));
					Destroy(this.cherry);
				}
				else
				{
					if ((ManagerIdioma.idioma != "Spanish"))
					{
						this.info = this.mensajesIngles[this.i];
					}
					else
					{
						this.info = this.mensajes[this.i];
					}
				}
			}
		}
		//Dibujamos la informacion.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), this.texturaFondo);
		// The label shows info, so the panel has no text while info is null, before the first
		// message and after the last.
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, this.tamFondox, this.tamFondoy), info);
		GUI.skin = this.aspecto;
	}
	
	// Main function of the script
	public virtual void  Main()
	{
	}
}
