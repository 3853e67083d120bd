/*
 * Runs a one-time altar dialogue and lowers a barrier once the static box counter
 * PersonajeA0.cajasCogidas is 3 or less. The first Player entry freezes the player through
 * PlayerScript and static PersonajeA0 and objetoPausaA0 flags. dialogo2 then slides a scroll panel
 * into view and shows the first message. Fire2 or a click on the panel advances the index i. Past
 * the last message the player is released, the panel slides out and esperarTiempo restores powers
 * two seconds later. The panel's screen position is read from referenciaFondo's transform, which
 * iTween animates.
 */
using UnityEngine;
using System.Collections;

public class triggerAltarCajas : MonoBehaviour {
	
	bool comenzarTutorial;
	
	public GUISkin aspecto;
		
	public Texture texturaFondo; 
	public GameObject referenciaFondo;
	
	/// <summary>
	/// Starts true in the constructor and is cleared on the first player entry, so the dialogue
	/// starts at most once per instance.
	/// </summary>
	private bool entrado;
	
	/// <summary>
	/// Text shown in the panel; while it is null, both Fire2 and panel clicks are ignored.
	/// </summary>
	private string info;
	
	private GameObject personaje;
	
	
	//Info pergamino
	
	private float ancho;
	private float alto;
	
	/// <summary>
	/// Panel width and height in GUI pixels, set in Start from the screen size.
	/// </summary>
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	
	/// <summary>
	/// Target y values for iTween: entrarFondo brings the panel into view, salirFondo parks it just
	/// above the top edge.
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
	/// Set true by Update when the box counter is 3 or less; while true the barrier moves down each
	/// frame until recorrido0 reaches recorrido.
	/// </summary>
	private bool bajar;
	/// <summary>
	/// Frames the barrier has moved so far, counted from 0 up to recorrido.
	/// </summary>
	private int recorrido0;
	
	private bool playerStay;
	private bool boxStay;
	
	/// <summary>
	/// Lets reproducirAbrir play the opening clip only on its first call.
	/// </summary>
	private bool sonar;
	
	private bool cambiar;
	
	//Nueva
	private bool cambiar2;
	
	public AudioClip abrir;
	
	
	/*-----DIALOGO ALTAR ----*/
	public string[] mensajes;
	public string[] mensajesIngles;
	
	/// <summary>
	/// Index of the message on screen, used for both mensajes and mensajesIngles.
	/// </summary>
	private int i;
	
	//ACTIVAR BOTON
	private bool botonDialogo;
	
	/// <summary>
	/// Makes esperarTiempo restore powers only once.
	/// </summary>
	private bool espero;

	/// <summary>
	/// Field defaults; public fields such as recorrido can still be overwritten by values set in
	/// the Unity inspector.
	/// </summary>
	public triggerAltarCajas()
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
		
		espero = true;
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
		// ancho/4 - ancho/8 equals ancho/8, so at 1280 wide the panel starts 160 px from the left;
		// a y of -tamFondoy hides it just above the screen.
		posicionFondo.x = ancho/4 -ancho/8;
		posicionFondo.y = -tamFondoy;
		referenciaFondo.transform.position = posicionFondo;
		// Slid-in y is 1/16 of the screen height, 45 at 720 high.
		entrarFondo = alto/16;
		salirFondo = -tamFondoy;
		
		// Font size by width: 32 below 900, 62 above 1500, 42 otherwise.
		tamFontInfo = 42;
		if( ancho < 900)
			tamFontInfo = 32;
		if(ancho > 1500)
			tamFontInfo = 62;
		
		// Exactly 960 or 1024 wide nudges the panel left by ancho/64 (960: 120 - 15 = 105) and
		// overrides the font size with 36.
		if(ancho == 960 || ancho == 1024){
			posicionFondo = referenciaFondo.transform.position;
			posicionFondo.x = ancho/4 -ancho/8 - ancho/64;
			referenciaFondo.transform.position = posicionFondo;
			tamFontInfo = 36;
		}
	}
			

	
	
	public new void Update () {
		
		// Presses do nothing until dialogo2 has set info, one second after entry.
		if(Input.GetButtonDown("Fire2"))
		{
			if(botonDialogo && info != null)
			{
				
				audio.PlayOneShot(sonidoAvanzar);
				
				// Advance first, then test: with three messages the third press makes i 3 and
				// closes the dialogue instead of reading past the array.
				i++;
				
				if(i >= mensajes.Length){
					
					// Powers return two seconds later through esperarTiempo, not here.
					StartCoroutine(esperarTiempo());
				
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
					
					// Clearing info stops further presses and clicks from advancing i.
					info = null;
					
					// Slides the panel back above the screen; the GUI follows because OnGUI reads
					// referenciaFondo's position on every call.
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
					LerpIda = false;
				
				}
				else if(ManagerIdioma.idioma != "Spanish")
					info = mensajesIngles[i];
				else
					info = mensajes[i];
			}
		}
		
		// Checked every frame, whatever the dialogue state.
		if(PersonajeA0.cajasCogidas <= 3)
		{
			bajar = true;
		}
		
		
		if(bajar && recorrido0 < recorrido)
		{
			
			// Moves down one deltaTime unit per frame for recorrido frames, so the distance
			// depends on frame rate: 50 frames at 60 fps is about 0.83 units.
			barrera.gameObject.transform.Translate(0, -1*Time.deltaTime, 0);	
			recorrido0++;
			// Called on every lowering frame, but sonar limits the sound to the first call.
			reproducirAbrir();	
			
			
		}
		
		if(!bajar && recorrido0 > 0)
		{
			barrera.gameObject.transform.Translate(0, 1*Time.deltaTime, 0);	
			recorrido0--;
			
			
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
	
	
	
	/// <summary>
	/// Only a Player-tagged collider opens the dialogue, and only the first time.
	/// </summary>
	public void OnTriggerEnter(Collider hit) {
		
		if(hit.gameObject.tag == "Player" && entrado == true)
		{
			
			PersonajeA0.usarPoderes = false;
			
			botonDialogo = true;
			
			entrado = false;
			
			// An object named Arriba must exist, or Find returns null and the next line throws;
			// its animation is stopped before PlayerScript is disabled.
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

				// Shows message i, which is 0 on the first entry.
				if(ManagerIdioma.idioma != "Spanish")
					info = mensajesIngles[i];
				else
					info = mensajes[i];
    }
	/* Fin Dialogo*/
	
	
	public void OnGUI(){
		
		// The font size is written to the aspecto2 skin before it becomes the active skin; aspecto
		// is restored at the end.
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		// A Label-styled button over the panel lets a click advance the dialogue like Fire2, but
		// only while info is set.
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy) ,texturaFondo, "Label") && info != null)
		{
					audio.PlayOneShot(sonidoAvanzar);
					
					
					i++;
				
				if(i >= mensajes.Length){
					
					StartCoroutine(esperarTiempo());
				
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
					
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
					LerpIda = false;
				
				}
				else if(ManagerIdioma.idioma != "Spanish")
					info = mensajesIngles[i];
				else
					info = mensajes[i];
			
		}
		// Texture and text are drawn on every GUI call; when hidden they sit off-screen at the
		// parked y.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy) ,texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy) ,info);
		

		GUI.skin = aspecto;
		
		/* Fin Dialogo */
		
		
	}
	
	
	
	/// <summary>
	/// Restores powers two seconds after the dialogue ends; once espero is false, a later start of
	/// the coroutine ends without waiting or changing anything.
	/// </summary>
	public IEnumerator esperarTiempo() {
		
		if(espero)
		{
			espero = false;
			yield return new WaitForSeconds(2);
			PersonajeA0.usarPoderes = true;
		}
		
	}
	
	
}
