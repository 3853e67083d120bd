/*
 * Shows a dialogue box that opens with a sound and a texture swap on two scene objects, lets the
 * player step through its lines, then saves progress and loads another level. Start sizes the box
 * from the screen, waits tiempoComienzoDialogo seconds, enables input and starts dialogo2. Update
 * (Fire2) and OnGUI (a click on the box) share the advance logic over index i and the shown text
 * info. The final step slides the box out, raises fade.aic and starts cargarNivel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DialogosGalreroSec23 : MonoBehaviour
{
	
	private bool comenzarTutorial = false;
		
	public GUISkin aspecto;
	public Texture texturaFondo;
	/// <summary>
	/// Only its transform is used: its x and y are the GUI position of the box, which iTween
	/// animates to slide it in and out.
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
	
	public GameObject referenciaTeViArriba;
	public GameObject referenciaTeViAbajo;
	public Texture texturaTeVi;
	public AudioClip pipi;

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
      // At 1920x1080 the box is 1200 wide and 202.5 high.
      tamFondox = ancho*10/16;
        tamFondoy = alto*3/16;

Vector3 posicionFondo = referenciaFondo.transform.position;
// Puts the left edge at one eighth of the width, 240 at 1920 wide.
posicionFondo.x = ancho/4-ancho/8;
referenciaFondo.transform.position = posicionFondo;
posicionFondo = referenciaFondo.transform.position;
posicionFondo.y = -tamFondoy;
referenciaFondo.transform.position = posicionFondo;

// entrarFondo places the box one sixteenth of the height below the top, 67.5 at 1080 high;
// salirFondo is the hidden start height above the screen.
entrarFondo = alto/16;
salirFondo = -tamFondoy;
tamFontInfo = 42;

// A width under 900 gives size 32, over 1500 gives 62, and anything else 42; exactly 960 or 1024
// then overrides this to 36 with the box shifted left by ancho/64.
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
		// Presses are ignored until info holds the current line, which dialogo2 sets only two
		// seconds after it starts.
		if(info==mensajes[i] || info==mensajesIngles[i] )
		{			
			audio.PlayOneShot(sonidoAvanzar);
			i++;
			
			// The final advance saves guardarSecuencia under the "secuencia" key in PlayerPrefs.
			// It also nulls info, and i past the end stops later clicks.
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
		audio.PlayOneShot(pipi);
		// Both objects get texturaTeVi as their main texture while pipi plays, and they are
		// deactivated after the two-second wait, just before the first line appears.
		referenciaTeViArriba.renderer.material.SetTexture("_MainTex", texturaTeVi);
		referenciaTeViAbajo.renderer.material.SetTexture("_MainTex", texturaTeVi);
		Porcentaje.mostrarPor=false;
		Personaje.controlDialogo = false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
		
		yield return new WaitForSeconds(2);
		
		referenciaTeViArriba.active=false;
		referenciaTeViAbajo.active=false;
		if(ManagerIdioma.idioma!="Spanish"){info = mensajesIngles[i];}
			else {info = mensajes[i];}
	}		




	
	public void OnGUI()
	{
		
		// Sets the font on the shared aspecto2 skin every frame, and the skin is switched back to
		// aspecto at the end of the method.
		aspecto2.label.fontSize=tamFontInfo;
				
			GUI.skin = aspecto2;
		
		// A click on the box advances the dialogue exactly as Fire2 does in Update. It is gated
		// by the message index and the info comparison, not by botonDialogo.
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo,"Label")){
		
		// Testing i first keeps mensajes[i] in range once every line has been shown.
		if(i<mensajes.Length && (info==mensajes[i] || info==mensajesIngles[i]))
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
		
		// These draw after the button, so the box texture and the text appear over it.
		GUI.DrawTexture (new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo);
	 GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),info);
	
			GUI.skin = aspecto;
		
	}


		public IEnumerator cargarNivel()
		{
		// Waits four seconds after the last line before flagging the transition and loading
		// nivelACargar.
		yield return new WaitForSeconds (4);
		
		AccesoCinematicasA3.mostrarTrans=true;
		AccesoCinematicasA3.mostrarTrans=true;
		Application.LoadLevel (nivelACargar);
		}


}
