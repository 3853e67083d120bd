using UnityEngine;

// Script que define la interfaz de inicio de nivel de A2L3
[System.Serializable] // In order to be seen in de unity inspector.
public class PresentacionNivelesA2L3 : MonoBehaviour {

	private GameObject personaje;						// Gameobject del personaje
	private PersonajeA2L3 desactivo;						// Script del personaje
	
	private objetoPausaA2L3 ocultarPausa;			  		// Script del menu de pausa
	public GameObject referenciaLogo;					// Gameobject que apunta al logo.
	public GameObject camaraJuego;						// La cámara del juego
	public GUISkin skin;								// El GUISkin del juego.
	public Texture2D texturaLogo;						// La textura del logo del juego.
	
	[System.NonSerialized]public static int guiDepth2 = 1; // Prueba Dialogo direcciones armaduras.
	private float xLogo;								// Tamaño en X del logo (en texels).
	private float pxLogo;								// Proporción del tamaño del logo respecto del ancho
	
	private float yLogo;									// Tamaño en Y del logo (en texels).
	private float pyLogo;								// Proporción del tamaño del logo respecto del alto
							
	private Color guiColor;								// Color de la interfaz de inicio
	private bool alphaIda;								// Ida y vuelta de la transparencia de Gui de inicio									
	
	private bool alphaVuelta;							// Ida y vuelta de la transparencia de Gui de inicio	
	
	private float ancho;								// Ancho de la pantalla
	private float alto;									// Alto de la pantalla
	
	// Awake para obtener referencias y cargar codigo antes de que cargue el juego.
	public void Awake(){
		
		// Coge el objeto que nueva Tag Player (El personaje).
		personaje = GameObject.FindWithTag("Player");
		// Almacena el script en la variable de tipo PersonajeA2L3.
		desactivo = this.GetComponent("PersonajeA2L3") as PersonajeA2L3;
		// Almacena el script en la variable de tipo objetoPausaA2L3.
		ocultarPausa = this.GetComponent("objetoPausaA2L3") as objetoPausaA2L3;
		// Le dice al color de la pantalla que sea blanco.
		guiColor = Color.white;
		// Nivel de transparencia blanco hasta que cargue la interfaz de inicio.
		guiColor.a = 0;
		// Accede al la funcion desactivar de PlayerScript (Movimiento del personaje).
		PlayerScript.desactivar();
		// Accede al la funcion desactivarPergamino de PersonajeA2L3 (Estado del personaje).
		PersonajeA2L3.desactivarPergamino();
		// Desactiva el dialogo.
		PersonajeA2L3.controlDialogo = false;
		// Desactiva el pergamino pausa.
		objetoPausaA2L3.mostrar = false;
	}
	
	// Se llama antes de la primera creacion de frames.
	public void Start(){
	
		// La anchura de la pantalla en pixeles.
		ancho = Screen.width;
		// La altura de la pantalla en pixeles.
		alto = Screen.height;
		
		// Va cambiando el tamaño de la textura del logo.
		pxLogo = (float)ancho / texturaLogo.width;
		// Whole-number halving happens first, so this is about half the screen width. Example:
		// width 512 on a 1024 screen gives 256 * 2 = 512.
		xLogo = texturaLogo.width / 2 * pxLogo;
		
		// Va cambiando el tamaño de la textura del logo.
		pyLogo = (float)alto / texturaLogo.height;
		// Same as the width: about half the screen height. Example: alto 768 with a 256-texel
		// texture gives 128 * 3 = 384.
		yLogo = texturaLogo.height / 2 * pyLogo;
		
		// Consultar resoluciones
		// maxima 850
		if (ancho < 850) {
			// Each texture fraction is truncated on its own. Example: ancho 800 and width 512 give
			// 400 - 256 + 64 + 42 + 8 = 258.
			float posXLogo = ancho/2 - texturaLogo.width/2 + texturaLogo.width/8 + texturaLogo.width/12 + texturaLogo.width/64;
			// transform.position is a struct copy, so it is edited locally and then assigned back.
			Vector3 vectorReferenciaLogo = referenciaLogo.transform.position;
			vectorReferenciaLogo.x = posXLogo;
			referenciaLogo.transform.position = vectorReferenciaLogo;
			
			// coordenada Y del logo. (La centra en Y).
			float posYLogo = alto/2 - texturaLogo.height / 2;
			// Reading again keeps the x just written and changes only y.
			Vector3 vectorReferenciaLogo2 = referenciaLogo.transform.position;
			vectorReferenciaLogo2.y = posYLogo;
			referenciaLogo.transform.position = vectorReferenciaLogo2;
			
		}
		// maxima 900
		if (ancho >= 850 && ancho < 900) {
			// Colocar a la referencia de la textura la posicion x correcta.
			float posXLogo = ancho/2 - texturaLogo.width/2 + texturaLogo.width/8 + texturaLogo.width/12;
			Vector3 vectorReferenciaLogo = referenciaLogo.transform.position;
			vectorReferenciaLogo.x = posXLogo;
			referenciaLogo.transform.position = vectorReferenciaLogo;
			
			// coordenada Y del logo. (La centra en Y).
			float posYLogo = alto/2 - texturaLogo.height / 2;
			Vector3 vectorReferenciaLogo2 = referenciaLogo.transform.position;
			vectorReferenciaLogo2.y = posYLogo;
			referenciaLogo.transform.position = vectorReferenciaLogo2;
			
		}
		// 900 a 1300
		if (ancho > 900 && ancho < 1300) {
			// Colocar a la referencia de la textura la posicion x correcta.
			float posXLogo = ancho/2 - texturaLogo.width/2 + texturaLogo.width/16;
			Vector3 vectorReferenciaLogo = referenciaLogo.transform.position;
			vectorReferenciaLogo.x = posXLogo;
			referenciaLogo.transform.position = vectorReferenciaLogo;
			
			// coordenada Y del logo. (La centra en Y).
			float posYLogo = alto/2 - texturaLogo.height / 2;
			Vector3 vectorReferenciaLogo2 = referenciaLogo.transform.position;
			vectorReferenciaLogo2.y = posYLogo;
			referenciaLogo.transform.position = vectorReferenciaLogo2;
			
		}
		// FULL HD
		if (ancho > 1500) {
			// Colocar a la referencia de la textura la posicion x correcta.
			float posXLogo = ancho/2 - texturaLogo.width/2 + texturaLogo.width/16 - texturaLogo.width/24 - texturaLogo.width/32 - texturaLogo.width / 16 - texturaLogo.width / 10;
			Vector3 vectorReferenciaLogo = referenciaLogo.transform.position;
			vectorReferenciaLogo.x = posXLogo;
			referenciaLogo.transform.position = vectorReferenciaLogo;
			
			// coordenada Y del logo. (La centra en Y).
			float posYLogo = alto/2 - texturaLogo.height / 2 - texturaLogo.height / 8;
			Vector3 vectorReferenciaLogo2 = referenciaLogo.transform.position;
			vectorReferenciaLogo2.y = posYLogo;
			referenciaLogo.transform.position = vectorReferenciaLogo2;
			
			Debug.Log ("FULL HD");
		}
		// Dev
		if (ancho == 960 || ancho == 1024) {
			// Runs after the 900-1300 branch and wins for these two exact widths.
			float posXLogo = ancho/2 - texturaLogo.width/2 + texturaLogo.width/8 + texturaLogo.width/12 - texturaLogo.width/32;
			Vector3 vectorReferenciaLogo = referenciaLogo.transform.position;
			vectorReferenciaLogo.x = posXLogo;
			referenciaLogo.transform.position = vectorReferenciaLogo;
			
			// coordenada Y del logo. (La centra en Y).
			float posYLogo = alto / 2 - texturaLogo.height / 2;
			Vector3 vectorReferenciaLogo2 = referenciaLogo.transform.position;
			vectorReferenciaLogo2.y = posYLogo;
			referenciaLogo.transform.position = vectorReferenciaLogo2;
		}
		
		
	}
	
	// Desactiva el movimiento del personaje, el pergamino de pausa y le dice
	// al personaje que no está en dialogo.
	public void desaparecerInterfaz(){
			// Repeats the locks from Awake, returning the scene to its pre-start state.
			PlayerScript.desactivar();
			PersonajeA2L3.desactivarPergamino();
			PersonajeA2L3.controlDialogo = false;
			objetoPausaA2L3.mostrar = false;
	}
	
	// Estructura que realiza las neccesidades para activarse el dialogo, el personaje y el pergamino pausa.
	public void aparecerInterfaz(){
			Debug.Log ("ENTRA EN APARECER");
			Personaje.mostrarTiempo = true;
			// The game camera is enabled together with the timer, movement, scroll and dialogue.
			camaraJuego.active = true;
			PlayerScript.activar();
			PersonajeA2L3.activarPergamino();
			PersonajeA2L3.controlDialogo = true;
			objetoPausaA2L3.mostrar = true;
			
			//Desactiva este gameobject.
			gameObject.active = false;
			// Destruye el gameobject y su hijo el logo del juego.
			Destroy(gameObject);
			
	}
	
	// Hace que se incremente el alpha del logo del juego en el inicio, para ello
	// al llamarse a esta función se le dice que lo aumente hasta que selecionamos
	// la opción new game.
	public void AplicarAlphaIda(){
		// Has the same effect as logo().
		alphaIda = true;
	}
	
	// Función Update que se llama una vez por frame.
	public void Update(){
		
		// Aumenta la opacidad del logo mientras esté activa la ida.
		if(alphaIda)
			guiColor.a  = guiColor.a  + 0.6f  * Time.deltaTime; // Hace aparecer la textura del logo en el inicio.

		// Reduce la opacidad del logo mientras esté activa la vuelta.
		if(alphaVuelta)
			guiColor.a = guiColor.a - 0.6f * Time.deltaTime; 
	}
	
	
	// Función que provoca que el logo del juego aparezca.
	public void logo() {
		alphaIda = true;
	}
	
	// Detiene la aparición del logo del juego y empieza a desvanecerlo.
	public void RestarAlpha() {
		// With both flags set the two changes would cancel out, so the fade-in is turned off here.
		alphaIda = false;
		alphaVuelta = true;
	}
	
	// Controla todo lo relacionado con las texturas.
	public void OnGUI(){
		
		// Fija la profundidad de la interfaz.
		GUI.depth = 200;
		// Pone el Logo (la textura) de color blanco.
		GUI.color = guiColor;
		// Pone los estilos de skin a las texturas.
		GUI.skin = skin;
		// Dibuja la textura del logo en pantalla.
		GUI.DrawTexture(new Rect(referenciaLogo.transform.position.x,referenciaLogo.transform.position.y, xLogo, yLogo),texturaLogo, ScaleMode.ScaleToFit);
	}
}
