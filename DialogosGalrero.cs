/*
 * Shows a list of dialogue lines in a box that slides down from above the screen, advancing one
 * line per Fire2 press or click on the box. Start sizes the box from the screen resolution and
 * parks it off-screen, waits tiempoComienzoDialogo seconds, then runs dialogo2 to slide it in and
 * show the first line. Update and OnGUI share i and info and advance them identically; after the
 * last line they store sequence 7, reactivate the player, slide the box out and set
 * Porcentaje.mostrarPor.
 */
using UnityEngine;
using System.Collections;

public class DialogosGalrero : MonoBehaviour {
	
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
	public int tiempoComienzoDialogo;
	public AudioClip sonidoAvanzar;
	public string[] mensajes;
	public string[] mensajesIngles;
	/// <summary>
	/// Index of the shown line. mensajesIngles is read with the same index, so it needs at least as
	/// many entries as mensajes.
	/// </summary>
	private int i;
	private bool botonDialogo;

	IEnumerator Start () {
		
		i=0;
		
		ancho = Screen.width; 
		alto = Screen.height; 

		// The box is 10/16 of the screen wide and 3/16 high, for example 800 by 135 at 1280x720.
		tamFondox = ancho * 10/16;
		tamFondoy = alto * 3/16;
		
		Vector3 posicionFondo = referenciaFondo.transform.position;
		posicionFondo.x=ancho/4-ancho/8;
		referenciaFondo.transform.position = posicionFondo;
		posicionFondo = referenciaFondo.transform.position;
		// A y of minus the box height starts it just above the top edge, hidden. salirFondo hides
		// it the same way, and entrarFondo stops it 45 pixels down at 720 high.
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

		// These two widths override the earlier font size with 36 and shift the box ancho/64
		// further left, giving 112 instead of 128 at 1024 wide.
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
				// info stays null until dialogo2 fills it a second after the slide starts, so
				// presses made during the slide-in fail this check and are ignored.
				if(info==mensajes[i] || info==mensajesIngles[i])
				{
					GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
					i++;
					// Clearing botonDialogo here stops later input from reading mensajes[i] once i
					// equals the array length.
					if(i >=mensajes.Length){
						
						botonDialogo = false;
						
						GetComponent<AudioSource>().PlayOneShot(sonidoAvanzar);
						
						PlayerPrefs.SetInt("secuencia",7);
						personaje = GameObject.FindWithTag ("Player");
						var control = (PlayerScript)personaje.GetComponent ("PlayerScript");
						PlayerScript.activar();
					
						info=null;

						iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo,"easeType", "easeInBack","delay", .09f,"speed",1500));
						Porcentaje.mostrarPor=true;

					}else
					{
						// Any language value other than "Spanish" gets the English line.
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
		
		//Para asegurarse que no se pueda mover el jugador

		var controlador2 = (Personaje)GetComponent("Personaje");
		Personaje.controlDialogo = false;

		// iTween animates the transform's y, and OnGUI reads that position every frame, so the box
		// moves on screen.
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

		// A button drawn in the "Label" style over the box lets a click advance the dialogue just
		// like Fire2 does in Update.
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
						
						PlayerPrefs.SetInt("secuencia",7);
						personaje = GameObject.FindWithTag ("Player");
						var control = (PlayerScript)personaje.GetComponent ("PlayerScript");
						PlayerScript.activar();
						
						info=null;
						
						iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo,"easeType", "easeInBack","delay", .09f,"speed",1500));
						Porcentaje.mostrarPor=true;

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

		// The texture is drawn before the label so the text sits on top of it.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox,tamFondoy), texturaFondo);
		
		GUI.Label(new Rect (referenciaFondo.transform.position.x,referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		
		GUI.skin = aspecto;
		
	}

}
