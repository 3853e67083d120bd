using UnityEngine;

[System.Serializable]
public class AltarA2L5 : MonoBehaviour {
	/*
	 * 
	 * Altar de nivel
	 * 
	 - Script guardado en cada altar
	 - informacion Altar
	 - loaclizacion del personaje
	 - Control del tamaño de resolución, asignando un tamaño a los componentes de la información
	 - Mostrar en pantalla
	 - Detect Collision, detecta si una colasion esta dentro del objeto
	 - Al salir se ocultan los datos y se vuelve a mostrar el menu, para reatudar el juego a su forma normal
	 */

	public string mensaje;
	public string mensajeIngles;
	public GUISkin aspecto;
	public Texture texturaFondo;
	public GameObject referenciaFondo;
	private string info;
	private GameObject referencia;
	private float ancho;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	private int  tamFontInfo;
	private float entrarFondo;
	private float salirFondo;
	public GUISkin aspecto2;

	/** Funcion con los calculos para adaptarse a cualquier tamaño de pantalla
   	  */
	public void Start () {
			ancho = Screen.width;
			alto = Screen.height;

			// Panel is ten sixteenths of the screen wide and three sixteenths tall; at 1280x720
			// that is 800 by 135 pixels.
			tamFondox = ancho * 10 / 16;
			tamFondoy = alto * 3 /16;
			float x = (ancho/4)-(ancho/8);

			Vector3 posicion = referenciaFondo.transform.position;
			posicion.x =  x;
			referenciaFondo.transform.position = posicion;
			// Starting at minus its own height keeps the panel just above the top edge, so it is
			// hidden until the player arrives.
			float y = (-tamFondoy);
			posicion = referenciaFondo.transform.position;
			posicion.y = y;
			referenciaFondo.transform.position = posicion;

			// Resting y when shown is one sixteenth of the height, 45 pixels at 720 high;
			// salirFondo returns it to the hidden start.
			entrarFondo = alto/16;
			salirFondo = -tamFondoy;

			tamFontInfo =42;

			// Width under 900 gets 32, over 1500 gets 62, anything between keeps 42.
			if(ancho < 900) tamFontInfo =32;
			if(ancho > 1500) tamFontInfo =62;

			// Only exactly 960 or 1024 wide take this path: the panel shifts left by a
			// sixty-fourth of the width (15 or 16 pixels) and the font drops to 36.
			if(ancho == 960 || ancho == 1024){
				float x1 = (ancho/4)-(ancho/8)-(ancho/64);

				Vector3 posicion1 = referenciaFondo.transform.position;
				posicion1.x =  x1;
				referenciaFondo.transform.position = posicion1;

				tamFontInfo = 36;
			}
	}

	/** Funcion de deteccion de colisiones
            * si descubrimos que lo que esta entrando es el personaje fijamos la posicion de la informacion
              en un lugar fijo ( variable de entrada) y le ponemos una velocidad, este movimiento tiene un efecto
              como si tuviera bounce.
              habilitamos la informacion
   	  */
	public void OnTriggerEnter(Collider hit){

		if (hit.gameObject.tag == "Player"){
			objetoPausaA2L5 pausa = (objetoPausaA2L5)GetComponent("objetoPausaA2L5");
			// These are static flags, so hiding the pause and timer displays affects every
			// instance, not the fetched components.
			objetoPausaA2L5.mostrar = false;

			PersonajeA2L5 tiempo = (PersonajeA2L5)GetComponent("PersonajeA2L5");
			PersonajeA2L5.mostrarTiempo = false;

			iTween.MoveTo(referenciaFondo,iTween.Hash("y", entrarFondo, "easeType","easeOutBack","delay", 0f,"speed",1500));

			// Any language value other than "Spanish" shows the English text.
			if(ManagerIdioma.idioma != "Spanish")
				info = mensajeIngles;
			else
				info = mensaje;
		}
	}
	
	public void OnTriggerExit(Collider hit){
		if (hit.gameObject.tag == "Player"){
			objetoPausaA2L5 pausa = (objetoPausaA2L5)GetComponent("objetoPausaA2L5");
			objetoPausaA2L5.mostrar = true;

			PersonajeA2L5 tiempo = (PersonajeA2L5)GetComponent("PersonajeA2L5");
			PersonajeA2L5.mostrarTiempo = true;

			// The short delay lets the exit tween start slightly after the flags are restored; the
			// text is cleared at once, so the panel slides out empty.
			iTween.MoveTo(referenciaFondo,iTween.Hash("y", salirFondo, "easeType", "easeInBack","delay", 0.09f,"speed", 1500));
			info = string.Empty;
		}
	}

	/** Funcion de renderizado de la informacion, la informacion estara scada por pantalla
     *   con el texto asignado en el detector de eventos de entrada/salida de la colision
   	  */
	public void OnGUI () {
		// The font size is written into the shared skin every frame, so any other user of aspecto2
		// sees this size too.
		aspecto2.label.fontSize = tamFontInfo;
		GUI.skin = aspecto2;
		// The transform position is read as GUI pixels, with y measured down from the top of the
		// screen.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo);
		GUI.Label (new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), info);
		// Restores the default skin so later GUI calls are not drawn with the panel style.
		GUI.skin = aspecto;
	}
}
