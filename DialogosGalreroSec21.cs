/*
 * Shows a scripted dialogue box, lets the player step through its lines, then saves progress and
 * loads another level. Start sizes the box from the screen, waits tiempoComienzoDialogo seconds,
 * enables input and starts dialogo2 to slide the box in. Update (Fire2) and OnGUI (a click on the
 * box) run the same advance over index i and the shown text info. The last step saves, slides the
 * box out and starts cargarNivel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DialogosGalreroSec21 : MonoBehaviour
{
	
	private bool comenzarTutorial = false;
		
	public GUISkin aspecto;
	public Texture texturaFondo;
	/// <summary>
	/// Only its transform is used: its x and y are the GUI position of the box, and iTween animates
	/// them.
	/// </summary>
	public GameObject referenciaFondo;
	bool entrado = true;
	string info;

	GameObject personaje;
	float ancho;
	float alto;
	float tamFondox;
	float tamFondoy;
	int tamFontInfo;
	float entrarFondo;
	float salirFondo;
	public GUISkin aspecto2;
	public float tiempoComienzoDialogo;
	
	public string nivelACargar = "A1S2";
	
		public AudioClip sonidoAvanzar;
	
	public string[] mensajes;
	
		public string[] mensajesIngles;
	
	/// <summary>
	/// Index of the current line in both arrays, so mensajesIngles needs at least as many entries
	/// as mensajes.
	/// </summary>
	int i;
	
	bool botonDialogo;
	
	public int guardarSecuencia;
	
	public IEnumerator Start()
	{
		
		Porcentaje.mostrarPor=false;
		i=0;
     		

       ancho = Screen.width;
      alto = Screen.height;
      // The box is ten sixteenths of the width by three sixteenths of the height; at 1280x720 that
      // is 800 by 135.
      tamFondox = ancho*10/16;
        tamFondoy = alto*3/16;

Vector3 posicionFondo = referenciaFondo.transform.position;
// Puts the left edge at one eighth of the width, 160 at 1280 wide.
posicionFondo.x = ancho/4-ancho/8;
referenciaFondo.transform.position = posicionFondo;
posicionFondo = referenciaFondo.transform.position;
// Starts the box just above the top of the screen, since GUI y grows downward.
posicionFondo.y = -tamFondoy;
referenciaFondo.transform.position = posicionFondo;

entrarFondo = alto/16;
salirFondo = -tamFondoy;
tamFontInfo = 42;

// A width under 900 gives size 32, over 1500 gives 62, and anything else 42; exactly 960 or 1024
// then overrides this to 36 and shifts the box left by ancho/64, which is 16 pixels at 1024.
if(ancho<900){tamFontInfo = 32;}
if(ancho>1500){tamFontInfo = 62;}

	if(ancho==960 || ancho==1024)
	{
		Vector3 posicionAjustada = referenciaFondo.transform.position;
		posicionAjustada.x = ancho/4-ancho/8-ancho/64;
		referenciaFondo.transform.position = posicionAjustada;
		tamFontInfo = 36;
	}


		yield return new WaitForSeconds(tiempoComienzoDialogo);
		
		botonDialogo=true;
	
		StartCoroutine(dialogo2());
		
	}
public void Update () {
    if (Input.GetButtonDown("Fire2") && botonDialogo==true){
		// A press only counts once info holds the current line, so presses before dialogo2 shows
		// the first line are ignored.
		if(info==mensajes[i] || info==mensajesIngles[i])
		{			
			audio.PlayOneShot(sonidoAvanzar);
			i++;
			
			// After the last message, clearing botonDialogo stops any further advance from this
			// method, and i past the end stops the click in OnGUI.
			if(i>=mensajes.Length)
			{
				botonDialogo=false;
				PlayerScript.activar();
				audio.PlayOneShot(sonidoAvanzar);

			PlayerPrefs.SetInt ("secuencia",guardarSecuencia);		

				

				personaje = GameObject.FindWithTag("Player");
			PlayerScript mover = (PlayerScript)personaje.GetComponent ("PlayerScript");
	
				PlayerScript.activar();
	
				info=null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 1500));
				fade.aic = true;
				StartCoroutine(cargarNivel());
			}
			
			else if(ManagerIdioma.idioma!="Spanish"){info = mensajesIngles[i];}
			else {info = mensajes[i];}
		}
		
		
    }
}	
	



	public IEnumerator dialogo2()
	{
		Porcentaje.mostrarPor=false;
		Personaje.controlDialogo = false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
		
		// The first line appears one second after the slide-in starts; Spanish shows mensajes, and
		// any other language shows mensajesIngles.
		yield return new WaitForSeconds(1);
		if(ManagerIdioma.idioma!="Spanish"){info = mensajesIngles[i];}
			else {info = mensajes[i];}
	}		




	
	public void OnGUI()
	{
		// Sets the font on the shared aspecto2 skin every frame, and the skin is switched back to
		// aspecto at the end of the method.
		aspecto2.label.fontSize=tamFontInfo;
				
			GUI.skin = aspecto2;
		
		// This invisible "Label"-styled button makes a click on the box advance the dialogue just
		// like Fire2. It does not check botonDialogo, so it checks that a line is left.
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo,"Label") && i<mensajes.Length){
		
		if(info==mensajes[i] || info==mensajesIngles[i])
		{			
			audio.PlayOneShot(sonidoAvanzar);
			i++;
			
			if(i>=mensajes.Length)
			{
				botonDialogo=false;
				PlayerScript.activar();
				audio.PlayOneShot(sonidoAvanzar);

			PlayerPrefs.SetInt ("secuencia",guardarSecuencia);		

				

				personaje = GameObject.FindWithTag("Player");
			PlayerScript mover = (PlayerScript)personaje.GetComponent ("PlayerScript");
			
				PlayerScript.activar();
	
				info=null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 1500));
				fade.aic = true;
				StartCoroutine(cargarNivel());
			}
			
			else if(ManagerIdioma.idioma!="Spanish"){info = mensajesIngles[i];}
			else {info = mensajes[i];}
		}
		
    
    }
		
		GUI.DrawTexture (new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo);
	 GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),info);
	
			GUI.skin = aspecto;
		
	}


		public IEnumerator cargarNivel()
		{
		// fade.aic stays raised for these four seconds before the level loads.
		yield return new WaitForSeconds (4);
		fade.aic = false;
		
		AccesoCinematicasA3.mostrarTrans=true;
		AccesoCinematicasA3.mostrarTrans=true;
		Application.LoadLevel (nivelACargar);
		}


}
