/*
 * Shows a single-message altar dialogue with no barrier. The first Player entry disables powers
 * and movement through PlayerScript and static PersonajeA0 and objetoPausaA0 flags. After one
 * second dialogo2 slides the panel in and shows message 0 in the current language. Fire2 or a
 * click on the panel closes it at once: powers and movement return, Porcentaje.mostrarPor is set,
 * info is cleared and the panel slides out. Panel size, position and font come from the screen
 * size in Start.
 */
using UnityEngine;
using System.Collections;

public class triggerAltarSinBarrera : MonoBehaviour {
	
	bool comenzarTutorial;
	
	public GUISkin aspecto;
		
	public Texture texturaFondo; 
	public GameObject referenciaFondo;
	
	/// <summary>
	/// Cleared on the first player entry, so the dialogue opens at most once per instance.
	/// </summary>
	private bool entrado;
	
	/// <summary>
	/// Message on screen; null before dialogo2 sets it and after closing.
	/// </summary>
	private string info;
	
	private GameObject personaje;
	
	
	//Info pergamino
	
	private float ancho;
	private float alto;
	
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	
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
	
	private PersonajeA0 desactivo;
	private objetoPausaA0 ocultarPausa;
	
	
	/*-----DIALOGO ALTAR ----*/
	public string[] mensajes;
	public string[] mensajesIngles;
	
	/// <summary>
	/// Reset to 0 in Start; only the first entry of each message array is shown.
	/// </summary>
	private int i;
	
	//ACTIVAR BOTON
	private bool botonDialogo;

	/// <summary>
	/// Field defaults; public values can still be overwritten by values set in the Unity inspector.
	/// </summary>
	public triggerAltarSinBarrera()
	{
		float duracion = 1;
		float tiempo = 3;
		entrado = true;
		duracionIda = duracion;
		duracionVuelta = duracion;
		tiempoIda = (int) duracion;
		tiempoVuelta = (int) tiempo;
	}

	public new void Start () {
		
		i= 0;
		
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
		// ancho/4 - ancho/8 is ancho/8 (160 at 1280 wide); a y of -tamFondoy hides the panel just
		// above the screen.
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
		
		if(Input.GetButtonDown("Fire2"))
		{
			if(botonDialogo)
			{
				
				// Closing needs the shown text to equal message 0 in either language, so presses
				// are ignored before dialogo2 sets info and after info is cleared; both arrays
				// need at least one entry or the index throws.
				if(info == mensajes[0] || info == mensajesIngles[0])
				{
					
					// Powers return immediately, with no delay.
					PersonajeA0.usarPoderes = true;
				
					botonDialogo = false;
					
					audio.PlayOneShot(sonidoAvanzar);
				
					personaje = GameObject.FindWithTag("Player");
					PlayerScript controlador = personaje.GetComponent("PlayerScript") as PlayerScript;
					PlayerScript.activar();
					
				    PersonajeA0.controlDialogo = true;
					
					
					objetoPausaA0.mostrar = true;
					
					PersonajeA0 desactivo = GetComponent<PersonajeA0>() as PersonajeA0;
					PersonajeA0.controlDialogo = true;
					
					objetoPausaA0 ocultarPausa = GetComponent<objetoPausaA0>() as objetoPausaA0;
					objetoPausaA0.mostrar = true;
					
					// Also raises the static Porcentaje.mostrarPor flag on close.
					Porcentaje.mostrarPor = true;
					
					// Clearing info makes the match above fail, so later presses and clicks do
					// nothing.
					info = null;
					
					// Slides the panel above the screen; OnGUI follows referenciaFondo's position.
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
					LerpIda = false;
				
				}
				
			
			}
		}
		
	}
	
	
	
	
	
	public void OnTriggerEnter(Collider hit) {
		
		// Only a Player-tagged collider opens the dialogue, and only the first time.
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

				// Always message 0; any language other than Spanish uses mensajesIngles.
				if(ManagerIdioma.idioma != "Spanish")
					info = mensajesIngles[0];
				else
					info = mensajes[0];
    }
	/* Fin Dialogo*/
	
	
	public void OnGUI(){
		
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		// A click on the panel closes the dialogue the same way as Fire2; here botonDialogo is not
		// checked, and the message-0 match is what gates it.
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy) ,texturaFondo, "Label"))
		{
			
			if(info == mensajes[0] || info == mensajesIngles[0])
				{
					
					PersonajeA0.usarPoderes = true;
					
					botonDialogo = false;
					
					audio.PlayOneShot(sonidoAvanzar);
				
					personaje = GameObject.FindWithTag("Player");
					PlayerScript controlador = personaje.GetComponent("PlayerScript") as PlayerScript;
					PlayerScript.activar();
					
				    PersonajeA0.controlDialogo = true;
					
					
					objetoPausaA0.mostrar = true;
					
					PersonajeA0 desactivo = GetComponent<PersonajeA0>() as PersonajeA0;
					PersonajeA0.controlDialogo = true;
					
					objetoPausaA0 ocultarPausa = GetComponent<objetoPausaA0>() as objetoPausaA0;
					objetoPausaA0.mostrar = true;
					
					Porcentaje.mostrarPor = true;
					
					info = null;
					
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500));
					LerpIda = false;
				
				}
			
		}
		// Drawn on every GUI call, off-screen when parked above the top edge.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy) ,texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y,tamFondox,tamFondoy) ,info);
		

		GUI.skin = aspecto;
		

	}
}
