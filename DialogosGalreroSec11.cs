/*
 * Same sliding dialogue box as in DialogosGalrero, with a few changes. It hides Porcentaje and
 * deactivates the player while lines are shown. After the last line it plays the clip named
 * animacion on cherry's Animation component, reactivates the player, restores Porcentaje and
 * stores guardarSecuencia as "secuencia". Start, dialogo2, Update and OnGUI share i and info.
 * Fire2 and a click on the box advance the text through the same steps.
 */
using UnityEngine;
using System.Collections;

public class DialogosGalreroSec11 : MonoBehaviour {
	
	public GUISkin aspecto;
	private bool comenzarTutorial = false;
	public Texture texturaFondo;
	public GameObject referenciaFondo;
	private bool entrado=true;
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
	/// <summary>
	/// Name of the clip played on cherry's Animation component when the dialogue ends; that
	/// component needs a clip with this name.
	/// </summary>
	public string animacion="cherryRaptada";
	public AudioClip sonidoAvanzar;
	public string[] mensajes;
	public string[] mensajesIngles;
	/// <summary>
	/// Current line index. It also indexes mensajesIngles, so that array must be at least as long
	/// as mensajes.
	/// </summary>
	private int i;
	private bool botonDialogo;
	/// <summary>
	/// Value written to PlayerPrefs key "secuencia" when the last line is dismissed.
	/// </summary>
	public int guardarSecuencia;
	
	IEnumerator Start () {

		// Hidden at once rather than only in dialogo2, so it stays off during the
		// tiempoComienzoDialogo wait as well.
		Porcentaje.mostrarPor=false;
		
		i=0;
		
		ancho = Screen.width; 
		alto = Screen.height; 
		
		tamFondox = ancho * 10/16;
		tamFondoy = alto * 3/16;
		
		Vector3 posicionFondo = referenciaFondo.transform.position;
		// ancho/4 minus ancho/8 leaves ancho/8, so the box's left edge sits at 160 pixels on a
		// 1280-wide screen.
		posicionFondo.x=ancho/4-ancho/8;
		referenciaFondo.transform.position = posicionFondo;
		posicionFondo = referenciaFondo.transform.position;
		posicionFondo.y=-tamFondoy;
		referenciaFondo.transform.position = posicionFondo;
		
		entrarFondo = alto/16;
		salirFondo =  -tamFondoy;
		
		// Controlar el espacio de la información en el personaje.
		
		tamFontInfo=42;
		
		if(ancho<900)
		{
			tamFontInfo=32;
		}
		
		if(ancho>1500)
		{
			tamFontInfo=62;
		}
		
		// An exact match on 960 or 1024 overrides the width brackets above, setting font 36 and
		// moving the box left by ancho/64.
		if(ancho==960 || ancho==1024)
		{
			posicionFondo = referenciaFondo.transform.position;
			posicionFondo.x=ancho/4-ancho/8-ancho/64;
			referenciaFondo.transform.position = posicionFondo;
			tamFontInfo = 36;
		}
		
		yield return new WaitForSeconds(tiempoComienzoDialogo);
		
		botonDialogo=true;
		
		StartCoroutine(dialogo2());
		
	}
	
	void Update () {
		
		if(Input.GetButtonDown("Fire2"))
		{
			if(botonDialogo)
			{
				// Nothing advances until dialogo2 has put the first line in info, one second after
				// the slide-in begins.
				if(info==mensajes[i] || info==mensajesIngles[i])
				{
					GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
					i++;
					if(i >=mensajes.Length){
						
						botonDialogo = false;
						
						// The animation starts on the same press that dismisses the last line,
						// before the box slides out.
						cherry.GetComponent<UnityEngine.Animation>().Play(animacion);
						Porcentaje.mostrarPor = true;
						PlayerScript.activar();
						
						GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
						
						PlayerPrefs.SetInt("secuencia",guardarSecuencia);
						personaje = GameObject.FindWithTag ("Player");
						var control = (PlayerScript)personaje.GetComponent ("PlayerScript");
						PlayerScript.activar();

					
						info=null;

						iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo,"easeType", "easeInBack","delay", .09f,"speed",1500));
						

					}else
					{
						if(ManagerIdioma.idioma != "Spanish") 
						{
							info=mensajesIngles[i];
						}else{
							info=mensajes[i];
						}
					}
				}
				
			}
		}    
		
	}  
	
	//Mecanismo control de dialogo jugador aparte de IntroMenu
	
	public IEnumerator dialogo2 ()
	{

		// The player is deactivated when the box starts entering and reactivated only after the
		// last line.
		PlayerScript.desactivar();
		Porcentaje.mostrarPor = false;


		//Para asegurarse que no se pueda mover el jugador
		
		var controlador2 = (Personaje)GetComponent("Personaje");
		Personaje.controlDialogo = false;
		
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo,"easeType", "easeOutBack","delay", 0f,"speed",1500));
		
		yield return new WaitForSeconds(1);
		
		if(ManagerIdioma.idioma != "Spanish") 
		{
			
			info=mensajesIngles[i];
			
		}else{
			
			info=mensajes[i];
		}
		
	}
	
	
	void OnGUI()
	{
		aspecto2.label.fontSize=tamFontInfo;
		
		GUI.skin = aspecto2;
		
		// The invisible "Label"-style button covers the box, so a click there runs the same
		// advance as Fire2.
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox,tamFondoy), texturaFondo,"Label"))
		{
			if(botonDialogo)
			{
				if(info==mensajes[i] || info==mensajesIngles[i])
				{
					GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
					i++;
					if(i >=mensajes.Length){
						
						botonDialogo = false;

						cherry.GetComponent<UnityEngine.Animation>().Play(animacion);
						Porcentaje.mostrarPor = true;
						PlayerScript.activar();


						GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
						
						PlayerPrefs.SetInt("secuencia",guardarSecuencia);
						personaje = GameObject.FindWithTag ("Player");
						var control = (PlayerScript)personaje.GetComponent ("PlayerScript");
						PlayerScript.activar();
						
						info=null;
						
						iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo,"easeType", "easeInBack","delay", .09f,"speed",1500));

					}else
					{
						if(ManagerIdioma.idioma != "Spanish") 
						{
							info=mensajesIngles[i];
						}else{
							info=mensajes[i];
						}
					}
				}
				
			}
		}  
		
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox,tamFondoy), texturaFondo);
		
		// info is null before the first line and after the last, so the label shows no text while
		// the box slides in or out.
		GUI.Label(new Rect (referenciaFondo.transform.position.x,referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		
		// Putting aspecto back keeps later GUI drawing from using aspecto2 and its changed font
		// size.
		GUI.skin = aspecto;
		
	}
	
}//Final código
