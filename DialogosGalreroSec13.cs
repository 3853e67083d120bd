/*
 * Same sliding dialogue box as in DialogosGalrero, but it ends by loading another scene rather
 * than returning control to the player. After the last line it stores guardarSecuencia as
 * "secuencia", slides the box out, sets fade.aic and starts cargarNivel. Four seconds later
 * cargarNivel sets AccesoCinematicasA1.mostrarTrans, clears fade.aic and loads nivelACargar.
 * Porcentaje stays hidden from Start onward, and i and info are shared by Update and OnGUI.
 */
using UnityEngine;
using System.Collections;

public class DialogosGalreroSec13 : MonoBehaviour {
	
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
	/// <summary>
	/// Scene name passed to Application.LoadLevel by cargarNivel; it must name a scene included in
	/// the build.
	/// </summary>
	public string nivelACargar="A1S2";
	public AudioClip sonidoAvanzar;
	public string[] mensajes;
	public string[] mensajesIngles;
	private int i;
	private bool botonDialogo;
	/// <summary>
	/// Value saved to PlayerPrefs key "secuencia" just before the scene change starts.
	/// </summary>
	public int guardarSecuencia;
	
	IEnumerator Start () {
		
		Porcentaje.mostrarPor=false;
		
		i=0;
		
		ancho = Screen.width; 
		alto = Screen.height; 
		
		tamFondox = ancho * 10/16;
		// For example, at 1920x1080 the box is 1200 by 202.5, and since 1920 is above 1500 the
		// font is 62.
		tamFondoy = alto * 3/16;
		
		Vector3 posicionFondo = referenciaFondo.transform.position;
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
				// Both language arrays are read with i, so mensajesIngles must have at least as
				// many entries as mensajes.
				if(info==mensajes[i] || info==mensajesIngles[i])
				{
					GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
					i++;
					if(i >=mensajes.Length){
						
						// Clearing this first means later presses in the four seconds before the
						// load do nothing and never read past the last line.
						botonDialogo = false;
						
						GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
						
						PlayerPrefs.SetInt("secuencia",guardarSecuencia);
						personaje = GameObject.FindWithTag ("Player");
						info=null;
						
						iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo,"easeType", "easeInBack","delay", .09f,"speed",1500));

						// fade.aic stays true for cargarNivel's four-second wait and is cleared
						// just before the scene loads.
						fade.aic = true;
						StartCoroutine(cargarNivel());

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
		
		// Unlike DialogosGalreroSec11, no PlayerScript call is made here; only
		// Personaje.controlDialogo is cleared.
		Porcentaje.mostrarPor = false;
		
		//Para asegurarse que no se pueda mover el jugador
		
		var controlador2 = (Personaje)GetComponent("Personaje");
		Personaje.controlDialogo = false;
		
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo,"easeType", "easeOutBack","delay", 0f,"speed",1500));
		
		yield return new WaitForSeconds(1);
		
		// Any language value other than "Spanish" selects the English line.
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
		
		// A click on the box runs the same advance as Fire2 in Update, including the scene change
		// after the last line.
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
						
						GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
						
						PlayerPrefs.SetInt("secuencia",guardarSecuencia);
						personaje = GameObject.FindWithTag ("Player");
						info=null;
						
						iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo,"easeType", "easeInBack","delay", .09f,"speed",1500));

						fade.aic = true;
						StartCoroutine(cargarNivel());
						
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
		
		GUI.Label(new Rect (referenciaFondo.transform.position.x,referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		
		GUI.skin = aspecto;
		
	}
	
	/// <summary>
	/// The four-second wait leaves time for the box to slide out before mostrarTrans is set,
	/// fade.aic is cleared and nivelACargar replaces the scene.
	/// </summary>
	public IEnumerator cargarNivel()
	{
		yield return new WaitForSeconds(4);
		
		AccesoCinematicasA1.mostrarTrans = true;
		
		fade.aic = false;
		Application.LoadLevel(nivelACargar);

	}

	
}//Final código
