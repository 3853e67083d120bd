/*
 * Runs a short intro dialogue as soon as the object starts. Start sizes the panel from the screen,
 * parks it just above the top edge and launches dialogo2, which slides it in and, after one
 * second, sets info to the first line in the chosen language. A Fire2 press or a click on the
 * panel moves the shared index i forward, but only while info holds the current line. After the
 * last line, player control and the hidden HUD items come back through static members, info is
 * cleared and the panel slides out.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class triggerGalreroA0L2 : MonoBehaviour
{
	bool comenzarTutorial;
	
	public GUISkin aspecto;
	public Texture texturaFondo;
	public GameObject referenciaFondo;
	
	bool entrado = true;
	
	string info;
	
	GameObject personaje;
	
	float ancho, alto;
	float tamFondox;
	float tamFondoy;
	
	private int tamFontInfo;
	
	float entrarFondo;
	float salirFondo;
	
	public GUISkin aspecto2;
	
	bool LerpIda;
	bool LerpVuelta;
	Vector3 endPoint;
	private Vector3 startPoint;
	public float duracionIda = 1.0f;
	public float duracionVuelta = 1.0f;
	public int tiempoIda = 1;
	public int tiempoVuelta = 3;
	private float startTime;
	private float toIn;
	private Vector3 posCam;
	
	Porcentaje ocultarPor;
	
	public GameObject camaraJuego;
	public GameObject camMuros;
	
	public int secuenciaACargar;
	public int secuenciaAGuardar;
	
	public AudioClip sonidoAvanzar;
	
	PersonajeA0 desactivo;
	objetoPausaA0 ocultarPausa;
	
	public GameObject barrera;
	public int recorrido = 50; //Recorrido que haga en Update de la barrera	
	
	bool bajar;
	int recorrido0 = 0; //Recorrido que haga en Update de la barrera
	
	bool playerStay;
	bool boxStay;
	
	bool sonar = true;
	
	bool cambiar = true;
	bool cambiar2 = true;
	
	public AudioClip abrir;
	
	public string[] mensajes;
	public string[] mensajesIngles;
	private int i;
	bool botonDialogo;
	
	void Start()
	{

		i = 0;
		
		recorrido0 = 0;
		
		desactivo = (PersonajeA0) GetComponent("PersonajeA0");
   		ocultarPausa = (objetoPausaA0) GetComponent("objetoPausaA0");


		
		personaje = GameObject.FindWithTag("Player");
		
		ocultarPor = (Porcentaje) GetComponent("Porcentaje");
		
		ancho = Screen.width;
		alto = Screen.height;
		
		// The panel is 10/16 of the screen wide and 3/16 tall. On a 1280x720 screen that is 800 by
		// 135.
		tamFondox = (float)ancho*10/16;
		tamFondoy = (float)alto*3/16;
		
		Vector3 posFondo = referenciaFondo.transform.position;
		
		// ancho/4 - ancho/8 is simply ancho/8, so on a 1280-wide screen the panel starts 160
		// pixels from the left.
		posFondo.x = ((float)ancho/4 - (float)ancho/8);
		referenciaFondo.transform.position = posFondo;
		
		// Starting y is minus the panel height, so the whole panel sits above the top of the GUI
		// area until it is tweened in.
		posFondo.y = -tamFondoy;
		referenciaFondo.transform.position = posFondo;
		
		// The panel settles a sixteenth of the height from the top. It leaves by the same y it
		// started at.
		entrarFondo = ((float)alto/16);
		salirFondo = -tamFondoy;
		
		// The checks run in order and the last one wins. Widths of 960 and 1024 get 36, and the
		// panel shifts a further sixty-fourth to the left, so 1024 wide gives x = 128 - 16 = 112.
		tamFontInfo = 42;
		if(ancho < 900)
			tamFontInfo = 32;
		if(ancho > 1500)
			tamFontInfo = 62;
		if(ancho == 960 || ancho == 1024)
		{
			posFondo.x = ((float)ancho/4 - (float)ancho/8 - (float)ancho/64);
			referenciaFondo.transform.position = posFondo;
			
			tamFontInfo = 36;
		}
	 	
 		// botonDialogo is already true here, but info stays null until dialogo2 fills it, so
 		// presses made before then fail the check in Update and OnGUI.
 		botonDialogo = true;
 		StartCoroutine(dialogo2());
 	}
	
	void Update()
	{
		if(Input.GetButtonDown("Fire2") && botonDialogo)
		{
			// Either language counts as a valid current line, so both arrays must be at least as
			// long as mensajes.
			if(info == mensajes[i] || info == mensajesIngles[i])
			{
				audio.PlayOneShot(sonidoAvanzar);
				i++;
				
				// With three lines, the third accepted press makes i equal 3 and closes the
				// dialogue instead of indexing past the array.
				if(i >= mensajes.Length)
				{						
					audio.PlayOneShot(sonidoAvanzar);

					botonDialogo = false;
					personaje = GameObject.FindWithTag("Player");
					//DESBLOQUEAR EL PLAYER
					PlayerScript mover2 = (PlayerScript) personaje.GetComponent("PlayerScript");
					PlayerScript.activar();
					
					PersonajeA0.controlDialogo = true;
					//Muestro los objetos que antes estaban ocultos
					PersonajeA0.activarPergamino();
					PersonajeA0.mostrarTiempo = true;
					objetoPausaA0.mostrar = true;
					PersonajeA0 ocultar = (PersonajeA0) GetComponent("PersonajeA0");
					PersonajeA0.controlDialogo = true;
					objetoPausaA0 ocultarPausa = (objetoPausaA0) GetComponent("objetoPausaA0"); 
					objetoPausaA0.mostrar = true;
					
					// Clearing info makes the label blank while the panel slides out. It also
					// makes the line check fail for any later press.
					info = null;
				   	iTween.MoveTo(referenciaFondo, iTween.Hash("y" , salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed", 1500));
				   	LerpIda = false;
				}
				else
				{
					if(ManagerIdioma.idioma != "Spanish")
						info = mensajesIngles[i];
					else
						info = mensajes[i];
				}
			}
			
			
			//Hago el recorrido de la barrera
			if(bajar && recorrido0 < recorrido)
			{
				barrera.gameObject.transform.Translate(0, -1*Time.deltaTime, 0);
				recorrido0++;
			}
			
			if(!bajar && recorrido0 > 0)
			{
				barrera.gameObject.transform.Translate(0, 1*Time.deltaTime, 0);
				recorrido0--;
				
				reproducirAbrir();
			}
		}
	}
	 
	void reproducirAbrir()
	{
		// The opening sound plays at most once per component, however often reproducirAbrir is
		// called.
		if(sonar)
		{
			sonar = false;
			
			audio.PlayOneShot(abrir);
		}
	}//END reproducirAbrir()
	
	
	IEnumerator dialogo2()
	{
		Personaje.controlDialogo = false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y" , entrarFondo, "easeType", "easeOutBack", "delay", 0,"speed", 1500));
		
		yield return new WaitForSeconds(1);
		
		// The first line is chosen only after the slide-in delay; until then info is null and
		// input is ignored.
		if(ManagerIdioma.idioma != "Spanish")
			info = mensajesIngles[i];
		else
			info = mensajes[i];
	}
	
	void OnGUI()
	{
		aspecto2.label.fontSize = tamFontInfo;	
		GUI.skin = aspecto2;
		
		// The whole panel is the click area. It uses the same botonDialogo and info check as Fire2
		// in Update and advances the same i, so presses and clicks share one position in the
		// dialogue.
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
		{
			if(botonDialogo && (info == mensajes[i] || info == mensajesIngles[i]))
			{
				audio.PlayOneShot(sonidoAvanzar);
				i++;
				
				if(i >= mensajes.Length)
				{				
					audio.PlayOneShot(sonidoAvanzar);
					
					botonDialogo = false;
					
								    		
					personaje = GameObject.FindWithTag("Player");
					//DESBLOQUEAR EL PLAYER
					PlayerScript mover2 = (PlayerScript) personaje.GetComponent("PlayerScript");
					PlayerScript.activar();
					
					PersonajeA0.controlDialogo = true;
					//Muestro los objetos que antes estaban ocultos
					PersonajeA0.activarPergamino();
					PersonajeA0.mostrarTiempo = true;
					objetoPausaA0.mostrar = true;
					PersonajeA0 ocultar = (PersonajeA0) GetComponent("PersonajeA0");
					PersonajeA0.controlDialogo = true;
					objetoPausaA0 ocultarPausa = (objetoPausaA0) GetComponent("objetoPausaA0"); 
					objetoPausaA0.mostrar = true;
					
					info = null;
				   	iTween.MoveTo(referenciaFondo, iTween.Hash("y" , salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed", 1500));
				   	LerpIda = false;
				}
				else
				{
					if(ManagerIdioma.idioma != "Spanish")
						info = mensajesIngles[i];
					else
						info = mensajes[i];
				}		
			}
		}
		
		
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, 
				tamFondox, tamFondoy), texturaFondo);
				
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, 
				tamFondox, tamFondoy), info);
		
		// Restores the default skin after the panel is drawn with aspecto2 at tamFontInfo.
		GUI.skin = aspecto;

	}//FIN ONGUI()

}
