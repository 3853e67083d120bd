/*
 * Runs a multi-message tutorial dialogue at an altar and lowers a barrier once the last message is
 * passed. The first Player entry freezes the player and hides the pause object through
 * PlayerScript and static flags. After one second dialogo2 slides the panel in and shows message
 * i. Fire2 or a click on the panel advances i. Past the end, powers and movement return at once,
 * the scroll and timer flags are set, the panel slides out and bajar starts the barrier moving.
 * Update moves the barrier down one deltaTime unit per frame for recorrido frames and plays the
 * opening clip once.
 */
using UnityEngine;
using System.Collections;

public class triggerAltarTutorial : MonoBehaviour {
	
	bool comenzarTutorial;
	
	public GUISkin aspecto;
		
	public Texture texturaFondo; 
	public GameObject referenciaFondo;
	
	/// <summary>
	/// Cleared on the first player entry, so the tutorial starts at most once per instance.
	/// </summary>
	private bool entrado;
	
	/// <summary>
	/// Message on screen; while it is null, Fire2 and panel clicks are ignored.
	/// </summary>
	private string info;
	
	private GameObject personaje;
	
	
	//Info pergamino
	
	private float ancho;
	private float alto;
	
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	
	/// <summary>
	/// iTween targets: entrarFondo is the visible y, salirFondo parks the panel just above the
	/// screen.
	/// </summary>
	private float entrarFondo;
	private float salirFondo;
	
	
	public GUISkin aspecto2;
	
	private bool LerpIda;
	private bool LerpVuelta;
	private Vector3 endPoint;
	private Vector3 startPoint;
	
	public float duracionIda;
	public float duracionVuelta;
	public int tiempoIda;
	public int tiempoVuelta;
	private float startTime;
	private float toIn;
	
	//Fin Pergamino// 
	
	
	private Vector3 posCam;
	
	/*---- Mostrar Elemento ----*/
	private Porcentaje ocultarPor;
	
	public GameObject camaraJuego;
	public GameObject camMuros;
	public int secuenciaACargar;
	public int secuenciaAGuardar;
	
	public AudioClip sonidoAvanzar;
	
	//No finger
	private PersonajeA0 desactivo;
	private objetoPausaA0 ocultarPausa;
	
	public GameObject barrera;
	
	
	/*----VARIABLES DE ABRIR BARRERA ----*/
	public int recorrido;
	/// <summary>
	/// Set only when the last message is passed; from then on the barrier moves down each frame
	/// until recorrido0 reaches recorrido.
	/// </summary>
	private bool bajar;
	/// <summary>
	/// Frames of barrier movement so far, counted from 0 up to recorrido.
	/// </summary>
	private int recorrido0;
	
	private bool playerStay;
	private bool boxStay;
	
	/// <summary>
	/// Limits the opening clip to one play.
	/// </summary>
	private bool sonar;
	
	private bool cambiar;
	
	private bool cambiar2;
	
	public AudioClip abrir;
	
	
	/*-----DIALOGO ALTAR ----*/
	public string[] mensajes;
	public string[] mensajesIngles;
	
	/// <summary>
	/// Index of the message shown, shared by mensajes and mensajesIngles.
	/// </summary>
	private int i;
	
	//ACTIVAR BOTON
	private bool botonDialogo;

	/// <summary>
	/// Field defaults; recorrido (50 frames) and other public values can still be overwritten by
	/// values set in the Unity inspector.
	/// </summary>
	public triggerAltarTutorial()
	{
		float duracion = 1;
		float tiempo = 3;
		entrado = true;
		duracionIda = duracion;
		duracionVuelta = duracion;
		tiempoIda = (int) duracion;
		tiempoVuelta = (int) tiempo;
		
		recorrido = 50;
		sonar=true;
		cambiar = true;
		
		cambiar2 = true;
	}

	public new void Start () {
		i= 0;
		recorrido0 = 0;
		
		//No finger
		desactivo = GetComponent<PersonajeA0>() as PersonajeA0;
		ocultarPausa = GetComponent<objetoPausaA0>() as objetoPausaA0;
		personaje = GameObject.FindWithTag("Player");
		//Ocultar Elementos
		ocultarPor = GetComponent<Porcentaje>() as Porcentaje;
		//Fin ocultar elementos
		
		
		//Tamaño Dialogo
		ancho = Screen.width;
		alto = Screen.height;
		// Panel is 10/16 of the screen wide and 3/16 high; at 1280x720 that is 800 by 135.
		tamFondox = ancho * 10 / 16;
		tamFondoy = alto * 3 / 16;
		
		Vector3 posicionFondo = referenciaFondo.transform.position;
		// ancho/4 - ancho/8 is ancho/8 (160 at 1280 wide); a y of -tamFondoy hides the panel above
		// the screen.
		posicionFondo.x = ancho/4 -ancho/8;
		posicionFondo.y = -tamFondoy;
		referenciaFondo.transform.position = posicionFondo;
		entrarFondo = alto/16;
		salirFondo = -tamFondoy;
		
		// Font size by width: 32 below 900, 62 above 1500, 42 otherwise.
		tamFontInfo = 42;
		if( ancho < 900)
			tamFontInfo = 32;
		if(ancho > 1500)
			tamFontInfo = 62;
		
		// Exactly 960 or 1024 wide moves the panel left by ancho/64 (960: 105 instead of 120) and
		// overrides the font size with 36.
		if(ancho == 960 || ancho == 1024){
			posicionFondo = referenciaFondo.transform.position;
			posicionFondo.x = ancho/4 -ancho/8 - ancho/64;
			referenciaFondo.transform.position = posicionFondo;
			tamFontInfo = 36;
		}
	}
			

	
	
	public new void Update () {
		
		// Presses count only after dialogo2 has set info, one second after entry.
		if(Input.GetButtonDown("Fire2"))
		{
			if(botonDialogo && info != null)
			{
				
				audio.PlayOneShot(sonidoAvanzar);
				
				// Advance, then test: with four messages the fourth press makes i 4 and ends the
				// tutorial.
				i++;
				
				if(i >= mensajes.Length){
					
					//supuestamente tengo que reactivar el poder
					PersonajeA0.usarPoderes = true;
				
					botonDialogo = false;
					
					audio.PlayOneShot(sonidoAvanzar);
				
					personaje = GameObject.FindWithTag("Player");
					PlayerScript controlador = personaje.GetComponent("PlayerScript") as PlayerScript;
					PlayerScript.activar();
					
				    PersonajeA0.controlDialogo = true;
					
					PersonajeA0.activarPergamino();
					PersonajeA0.mostrarTiempo = true;
					objetoPausaA0.mostrar = true;
					
					PersonajeA0 desactivo = GetComponent<PersonajeA0>() as PersonajeA0;
					PersonajeA0.controlDialogo = true;
					
					objetoPausaA0 ocultarPausa = GetComponent<objetoPausaA0>() as objetoPausaA0;
					objetoPausaA0.mostrar = true;
					
					
					info = null;
					
					// The barrier opens only after the whole tutorial has been read.
					bajar = true;
					
					// Slides the panel back above the screen; OnGUI follows referenciaFondo's
					// position.
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
					LerpIda = false;
				
				}
				else if(ManagerIdioma.idioma != "Spanish")
					info = mensajesIngles[i];
				else
					info = mensajes[i];
			}
		}
		
		if(bajar && recorrido0 < recorrido)
		{
			// Moves one deltaTime unit per frame, so the distance depends on frame rate: 50 frames
			// at 60 fps is about 0.83 units.
			barrera.gameObject.transform.Translate(0, -1*Time.deltaTime, 0);	
			recorrido0++;
			reproducirAbrir();
		}
		
		if(!bajar && recorrido0 > 0)
		{
			barrera.gameObject.transform.Translate(0, 1*Time.deltaTime, 0);	
			recorrido0--;
			
			// Also called on the way up, but sonar still limits the clip to one play in total.
			reproducirAbrir();	
			
		}
		
		
	}
	
	public void reproducirAbrir()
	{
		if(sonar)
		{
			sonar = false;
			audio.PlayOneShot(abrir);
		}
	}
	
	
	
	public void OnTriggerEnter(Collider hit) {
		
		// Only a Player-tagged collider starts the tutorial, and only the first time.
		if(hit.gameObject.tag == "Player" && entrado == true)
		{
			
			PersonajeA0.usarPoderes = false;
			
			botonDialogo = true;
			
			entrado = false;
			
			// An object named Arriba must exist, or Find returns null and the next line throws.
			GameObject personaje = GameObject.Find("Arriba");
			personaje.animation.Stop();
			
			PlayerScript controlador = personaje.GetComponent("PlayerScript") as PlayerScript;
			PlayerScript.desactivar();
			
			PersonajeA0.controlDialogo = false;
			objetoPausaA0.mostrar = false;
		
			StartCoroutine(dialogo2());
		}
	}
	
	/* Dialogo */
	public IEnumerator dialogo2() {  
		
		Personaje.controlDialogo = false;
		
		// easeOutBack overshoots slightly before settling at entrarFondo.
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
        yield return new WaitForSeconds (1);

				if(ManagerIdioma.idioma != "Spanish")
					info = mensajesIngles[i];
				else
					info = mensajes[i];
    }
	/* Fin Dialogo*/
	
	
	public void OnGUI(){
		
		// Writes the font size into the aspecto2 skin before using it; aspecto is restored at the
		// end.
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		// A Label-styled button over the panel makes a click advance the tutorial like Fire2,
		// while info is set.
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy) ,texturaFondo, "Label") && info != null)
		{
					audio.PlayOneShot(sonidoAvanzar);
					
					
					i++;
				
				if(i >= mensajes.Length){
					
					//supuestamente tengo que reactivar el poder
					PersonajeA0.usarPoderes = true;
				
					botonDialogo = false;
					
					audio.PlayOneShot(sonidoAvanzar);
				
					personaje = GameObject.FindWithTag("Player");
					PlayerScript controlador = personaje.GetComponent("PlayerScript") as PlayerScript;
					PlayerScript.activar();
					
				    PersonajeA0.controlDialogo = true;
					
					PersonajeA0.activarPergamino();
					PersonajeA0.mostrarTiempo = true;
					objetoPausaA0.mostrar = true;
					
					PersonajeA0 desactivo = GetComponent<PersonajeA0>() as PersonajeA0;
					PersonajeA0.controlDialogo = true;
					
					objetoPausaA0 ocultarPausa = GetComponent<objetoPausaA0>() as objetoPausaA0;
					objetoPausaA0.mostrar = true;
					
					
					info = null;
					
					bajar = true;
					
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
					LerpIda = false;
				
				}
				else if(ManagerIdioma.idioma != "Spanish")
					info = mensajesIngles[i];
				else
					info = mensajes[i];
			
		}
		// Drawn on every GUI call, off-screen when parked above the top edge.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy) ,texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy) ,info);
		

		GUI.skin = aspecto;
		
		/* Fin Dialogo */
		
		
	}
}
