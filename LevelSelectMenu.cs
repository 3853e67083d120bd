using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelSelectMenu : MonoBehaviour {
	public int nivel; //Nivel que está compuesta esta referencia.
    public GameObject referenciaTransicion;
	public GameObject referenciaEstrellaTiempo; //Identifica la estrella de tiempo.
	public GameObject referenciaEstrellaAbanico; //Identifica la estrella de abanico.
	public GameObject referenciaEstrellaCajas; //Identifica la estrella de caja.
	public GameObject referenciaFondo; //Identifica la imagen de fondo. 
    public GameObject referenciaLogo; //Identifica el logo.
    public GameObject referenciaBotonComenzar;
	public GUISkin skin;
	private Texture texturaCargando;
	public Texture texturaEstrellaTiempo;
	public Texture texturaEstrellaAbanico;
	public Texture texturaEstrellaCajas;
	public Texture texturaFondo;
	public Texture texturaLogo;
	public Texture texturaBotonComenzar;
	private float ancho; //Ancho de la resolución.
	private float alto; //Alto de la resolución.
	private float xLogo; //Tamaño en x del logo.
	private float pxLogo; //Porcentaje en x del logo.
	private float yLogo; //Tamaño en y del logo.
	private float pyLogo; //Porcentaje en y del logo.
	private float xFondo; //Tamaño en x del fondo.
	private float pxFondo; //Porcentaje en x del fondo.
	private float yFondo; //Tamaño en y del fondo.
	private float pyFondo; //Porcentaje en y del fondo.
	private float xComenzar; //Tamaño en x de comenzar.
	private float pxComenzar; //Porcentaje en x de comenzar.
	private float yComenzar; //Tamaño en y de comenzar.
	private float pyComenzar; //Porcentaje en y de comenzar.
	private float xEstrellaTiempo; //Tamaño en x de la estrella.
	private float pxEstrellaTiempo; //Porcentaje en x de la estrella.
	private float yEstrellaTiempo; //Tamaño en y de la estrella.
	private float pyEstrellaTiempo; //Porcentaje en y de la estrella.
	private float xEstrellaAbanico; //Tamaño en x de la estrella de abanico.
	private float pxEstrellaAbanico; //Porcentaje en x de la estrella de abanico.
	private float yEstrellaAbanico; //Tamaño en y de la estrella de abanico.
	private float pyEstrellaAbanico; //Porcentaje en y de la estrella de abanico.
	private float xEstrellaCajas; //Tamaño en x de la estrella de cajas.
	private float pxEstrellaCajas; //Porcentaje en x de la estrella de cajas.
	private float yEstrellaCajas; //Tamaño en y de la estrella de cajas.
	private float pyEstrellaCajas; //Porcentaje en y de la estrella de cajas.
	public Texture texturaTiempo;
	public Texture texturaAbanico;
	public Texture texturaCaja;
	private float constFondo; //Constante que el fondo baja de tamaño.
	private float constEstrellas; //Constante que las estrellas bajan de tamaño.
	private float posEstrellas; //Identifica la posición en la que las estrellas se encuentran.
	private GameObject referenciaTiempo;
	private GameObject referenciaAbanico;
	private GameObject referenciaCaja;
	[System.NonSerialized] 
	public static bool mostrarTrans;
	private int x;
	public Texture texturaCargandoA1L1;
	public Texture texturaCargandoA1L2;
	public Texture texturaCargandoA1L3;
	public Texture texturaCargandoA1L4;
	public Texture texturaCargandoA1L5;
	public Texture texturaCargandoA1L6;
	public Texture texturaCargandoA1L7;
	public Texture texturaCargandoA1L8;
	public Texture texturaCargandoA1L9;
	private int posicionado =  4; 
		
	/// <summary>
	/// Start must run before OnGUI uses the sizes, and every texture and reference object must be
	/// assigned or the divisions below throw on a null texture.
	/// </summary>
	void Start(){
		mostrarTrans = false;
		// These three empty objects only hold positions for the silhouette textures drawn in
		// OnGUI; they are animated alongside the earned stars.
		referenciaTiempo = new GameObject();
		referenciaAbanico = new GameObject();
		referenciaCaja = new GameObject();
		ancho = Screen.width; //Identificamos el ancho y el alto de la resolución de pantalla.	
		alto = Screen.height;
		Debug.Log("Resolucion: "+ancho+","+alto); //Muestra la resolución.
		
		//-----Logo-----//
		pxLogo = ancho/texturaLogo.width;
    	// With pxLogo = ancho/width, this always equals ancho/2, so the logo is half the screen
    	// wide whatever the texture size; e.g. 1024 wide gives 512.
    	xLogo = (texturaLogo.width/2)*pxLogo;
    	pyLogo = alto/texturaLogo.height;
 		yLogo = (texturaLogo.height/2)*pyLogo;
    	referenciaLogo.transform.position = new Vector3(((ancho/2)-(xLogo/2)), referenciaLogo.transform.position.y, referenciaLogo.transform.position.z);
    	// GUI coordinates grow downward, so a negative y puts the logo above the top edge until
    	// the trigger slides it to 0.
    	referenciaLogo.transform.position = new Vector3(referenciaLogo.transform.position.x, (-yLogo), referenciaLogo.transform.position.z);
    	Debug.Log("refLogo (x,y) = ("+referenciaLogo.transform.position.x+","+referenciaLogo.transform.position.y+") -- tamX-tamY = "+xLogo+"-"+yLogo);
    	
    	//-----Fondo-----//
    	pxFondo = ancho/texturaFondo.width;
    	xFondo = (texturaFondo.width/2)*pxFondo;
    	pyFondo = alto/texturaFondo.height;
 		// Height is scaled by the horizontal factor, so the panel keeps the texture's aspect
 		// ratio; e.g. a 400x300 texture on 1024 wide gives 512x384.
 		yFondo = (texturaFondo.height/2)*pxFondo;
    	referenciaFondo.transform.position = new Vector3(((ancho/2)-(xFondo/2)), referenciaFondo.transform.position.y, referenciaFondo.transform.position.z); //Colocamos en referencia a la posición de partida de Fondo.
		// The panel starts at y = alto, just below the bottom edge.
		referenciaFondo.transform.position = new Vector3(referenciaFondo.transform.position.x, alto, referenciaFondo.transform.position.z);
		Debug.Log("refFondo (x,y) = ("+referenciaFondo.transform.position.x+","+referenciaFondo.transform.position.y+") -- tamX-tamY = "+xFondo+"-"+yFondo);
		
    	//-----Comenzar-----//
		pxComenzar = ancho/texturaBotonComenzar.width;
	    xComenzar = (texturaBotonComenzar.width/2)*pxComenzar;
	    pyComenzar = alto/texturaBotonComenzar.height;
	 	yComenzar = (texturaBotonComenzar.height/2)*pyComenzar;
	    // The button starts at x = ancho, just off the right edge, vertically centred.
	    referenciaBotonComenzar.transform.position = new Vector3(ancho, referenciaBotonComenzar.transform.position.y, referenciaBotonComenzar.transform.position.z); //Colocamos en referencia a la posición de partida de Comenzar.
		referenciaBotonComenzar.transform.position = new Vector3(referenciaBotonComenzar.transform.position.x, alto/2, referenciaBotonComenzar.transform.position.z);
		Debug.Log("refComenzar (x,y) = ("+referenciaBotonComenzar.transform.position.x+","+referenciaBotonComenzar.transform.position.y+") -- tamX-tamY = "+xComenzar+"-"+yComenzar);
		
		//-----Estrellas-----//
		//Primera
		pxEstrellaTiempo = ancho/texturaEstrellaTiempo.width;
	    // Each star is an eighth of the screen wide: ancho/8, e.g. 128 on 1024.
	    xEstrellaTiempo = (texturaEstrellaTiempo.width/8)*pxEstrellaTiempo;
	    pyEstrellaTiempo = alto/texturaEstrellaTiempo.height;
	 	yEstrellaTiempo = (texturaEstrellaTiempo.height/8)*pyEstrellaTiempo;
	    // With s = star width, stars sit at ancho/2 - 7s/6, ancho/2 - s/2 and ancho/2 + s/6,
	    // giving gaps of s/6 between three s-wide stars centred on the screen.
	    referenciaEstrellaTiempo.transform.position = new Vector3(((ancho/2)-((xEstrellaTiempo*7)/6)), referenciaEstrellaTiempo.transform.position.y, referenciaEstrellaTiempo.transform.position.z);
		referenciaEstrellaTiempo.transform.position = new Vector3(referenciaEstrellaTiempo.transform.position.x, alto, referenciaEstrellaTiempo.transform.position.z);
		Debug.Log("refEstrellaTiempo (x,y) = ("+referenciaEstrellaTiempo.transform.position.x+","+referenciaEstrellaTiempo.transform.position.y+") -- tamX-tamY = "+xEstrellaTiempo+"-"+yEstrellaTiempo);
		
		//Segunda
		pxEstrellaAbanico = ancho/texturaEstrellaAbanico.width;
	    xEstrellaAbanico = (texturaEstrellaAbanico.width/8)*pxEstrellaAbanico;
	    pyEstrellaAbanico = alto/texturaEstrellaAbanico.height;
	 	yEstrellaAbanico = (texturaEstrellaAbanico.height/8)*pyEstrellaAbanico;
	    referenciaEstrellaAbanico.transform.position = new Vector3(((ancho/2)-((xEstrellaAbanico/2))), referenciaEstrellaAbanico.transform.position.y, referenciaEstrellaAbanico.transform.position.z);
		referenciaEstrellaAbanico.transform.position = new Vector3(referenciaEstrellaAbanico.transform.position.x, alto, referenciaEstrellaAbanico.transform.position.z);
		Debug.Log("refEstrellaAbanico (x,y) = ("+referenciaEstrellaAbanico.transform.position.x+","+referenciaEstrellaAbanico.transform.position.y+") -- tamX-tamY = "+xEstrellaAbanico+"-"+yEstrellaAbanico);
		
		//Tercera
		pxEstrellaCajas = ancho/texturaEstrellaCajas.width;
	    xEstrellaCajas = (texturaEstrellaCajas.width/8)*pxEstrellaCajas;
	    pyEstrellaCajas = alto/texturaEstrellaCajas.height;
	 	yEstrellaCajas = (texturaEstrellaCajas.height/8)*pyEstrellaCajas;
	    referenciaEstrellaCajas.transform.position = new Vector3(((ancho/2)+((xEstrellaCajas*1)/6)), referenciaEstrellaCajas.transform.position.y, referenciaEstrellaCajas.transform.position.z);
		referenciaEstrellaCajas.transform.position = new Vector3(referenciaEstrellaCajas.transform.position.x, alto, referenciaEstrellaCajas.transform.position.z);
	    // The loading overlay waits two screen widths to the left; only its x is later tweened to
	    // 0.
	    referenciaTransicion.transform.position = new Vector3(-(2*ancho), referenciaTransicion.transform.position.y, referenciaTransicion.transform.position.z); 
	    referenciaTransicion.transform.position = new Vector3(referenciaTransicion.transform.position.x, 0, referenciaTransicion.transform.position.z);
	    // Silhouettes share the exact x of their earned star so either one appears in the same
	    // slot.
	    referenciaTiempo.transform.position = new Vector3(((ancho/2)-((xEstrellaTiempo*7)/6)), referenciaTiempo.transform.position.y, referenciaTiempo.transform.position.z);
		referenciaAbanico.transform.position = new Vector3(((ancho/2)-((xEstrellaAbanico/2))), referenciaAbanico.transform.position.y, referenciaAbanico.transform.position.z);
		referenciaCaja.transform.position = new Vector3(((ancho/2)+((xEstrellaCajas*1)/6)), referenciaCaja.transform.position.y, referenciaCaja.transform.position.z);
		referenciaTiempo.transform.position = new Vector3(referenciaTiempo.transform.position.x, alto, referenciaTiempo.transform.position.z);
		referenciaAbanico.transform.position = new Vector3(referenciaAbanico.transform.position.x, alto, referenciaAbanico.transform.position.z);
		referenciaCaja.transform.position = new Vector3(referenciaCaja.transform.position.x, alto, referenciaCaja.transform.position.z);
		// Both stars and silhouettes return to this off-screen y on exit.
		posEstrellas = alto; //Guardamos el valor del alto hacia posEstrellas que apunta su posición en feueras de la pantalla.
		
		//----Carga aleatoria----//
	 	x = Random.Range(1,10); //Devuelve un numero aleatorio dentro del rango indicado.
    		
   		if (x == 1) {texturaCargando = texturaCargandoA1L1;}
		if (x == 2) {texturaCargando = texturaCargandoA1L2;}
		if (x == 3) {texturaCargando = texturaCargandoA1L3;}
		if (x == 4) {texturaCargando = texturaCargandoA1L4;}
		if (x == 5) {texturaCargando = texturaCargandoA1L5;}
		if (x == 6) {texturaCargando = texturaCargandoA1L6;}
		if (x == 7) {texturaCargando = texturaCargandoA1L7;}
		if (x == 8) {texturaCargando = texturaCargandoA1L8;}
		if (x == 9) {texturaCargando = texturaCargandoA1L9;}
  	}


 	/// <summary>
 	/// The entry and exit triggers tween the same objects; if the player leaves mid-animation, the
 	/// new MoveTo targets the off-screen positions instead.
 	/// </summary>
 	void OnTriggerEnter(Collider hit) {
 		Debug.Log(nivel); //Test: Identificación de la referencia
  		if(hit.gameObject.tag == "Player"){		//si el tag es player, se efectuara la reacción...
  				// Default panel target is three quarters down; e.g. alto 768 gives 576.
  				constFondo = ((alto * 6)/8);
  				// Stars land one star-height below the panel's default target, computed before the
  				// resolution overrides below, so those overrides move the panel but not the stars.
  				constEstrellas = (constFondo+yEstrellaTiempo);
  				Debug.Log("ANTES ancho = "+ancho+", alto = "+alto+", consFondo = "+constFondo);
  				// Near 960x640 the panel target becomes 500/640 of the height, 500 at exactly 640.
  				if(alto>620 && alto<660 && ancho>950 && ancho<970){
  					constFondo = ((alto * 500)/640);
  					Debug.Log("DESPUES ancho = "+ancho+", alto = "+alto+", consFondo = "+constFondo);
  				}
  				// Near 1024x768 the panel target becomes 620/768 of the height, 620 at exactly
  				// 768.
  				if(alto>758 && alto<778 && ancho>1014 && ancho<1034){
  					constFondo = ((alto * 620)/768);
  					Debug.Log("DESPUES ancho = "+ancho+", alto = "+alto+", consFondo = "+constFondo);
  				}
		        iTween.MoveTo(referenciaLogo, iTween.Hash("y", 0, "easeType", "easeOutBack", "delay", .03f, "speed", 1000));
		        iTween.MoveTo(referenciaFondo, iTween.Hash("y", constFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
		        // Only levels 1 and 2 show stars and enable the Fire2 shortcut; any other value
		        // keeps posicionado at 4, where Update does nothing.
		        switch (nivel){	//Dependiendo del nivel en comprobación identificaremos a las estrellas que pertenecen.
		        	case 1://Aire
		        		EfectoEnter("a0l1t", "a0l1a", "a0l1c"); //Efecto de colocación de las estrellas x,y,z
		        		posicionado = 1;
		        		break;
		        	case 2://Aire
		        		EfectoEnter("a0l2t", "a0l2a", "a0l2c"); //Efecto de colocación de las estrellas x,y,z
		        		posicionado = 2;
		        		break;
		        }
        		// Button x lands at ancho/8 + ancho/2, e.g. 640 on 1024.
        		iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", (xComenzar+(ancho/8)), "easeType", "easeOutBack", "delay", .06f, "speed", 1500)); //El botón comenzar se va de la puerta hacia la izquierda.
     		}
 		}


 	void OnTriggerExit(Collider hit){
    	 if(hit.gameObject.tag == "Player"){ 
    	 		// 4 matches no case in Update, so Fire2 stops loading once the player leaves.
    	 		posicionado = 4;
   		 		iTween.MoveTo(referenciaLogo, iTween.Hash("y", -alto, "easeType", "easeInBack", "delay", .03f, "speed", 1500)); //Ahora le devuelve a la referencia el valor inicial de altura para que se pueda repetir la animación.
         		iTween.MoveTo(referenciaFondo, iTween.Hash("y", alto, "easeType", "easeInBack", "delay", .09f, "speed", 1500)); //Ahora le devuelve a la referencia el valor inicial de altura para que se pueda repetir la animación.
  				iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", .06f, "speed", 2000)); //Ahora le devuelve a la referencia el valor de posEstrellas para que se pueda repetir la animación.
  				iTween.MoveTo(referenciaTiempo, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", .06f, "speed", 2000));
  				iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", .03f, "speed", 2000));
  				iTween.MoveTo(referenciaAbanico, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", .03f, "speed", 2000));
  				iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", 0f, "speed", 2000));
  				iTween.MoveTo(referenciaCaja, iTween.Hash("y", posEstrellas, "easeType", "easeInBack", "delay", 0f, "speed", 2000));
  				iTween.MoveTo(referenciaBotonComenzar, iTween.Hash("x", ancho, "easeType", "easeInBack", "delay", .06f, "speed", 1500)); //El botón comenzar aterriza en la derecha fuera de la pantalla.
     	}
 	}

	/// <summary>
	/// The wait lets the overlay slide in before the scene changes; nivel values outside 0 to 3
	/// load nothing.
	/// </summary>
	IEnumerator cambiarNivel() {
		Debug.Log(nivel); //Test: Identificación de la referencia
    	yield return new WaitForSeconds (1.5f);
    	switch (nivel){ //Con switch identificamos la referencia y cargamos su respectivo nivel.
    			case 0:
     				Application.LoadLevel("A1S0");
     			break;
     			case 1:
     				Application.LoadLevel("A0L1");
     			break;
     			case 2:
     				Application.LoadLevel("A0L2");
     			break;
     			case 3:
     				Application.LoadLevel("A1S1");
     			break;
    	}
	}
	
	void OnGUI(){
		//-----Logo-----//
	    GUI.skin = skin;
		GUI.DrawTexture(new Rect(referenciaLogo.transform.position.x,referenciaLogo.transform.position.y,xLogo,yLogo), texturaLogo, ScaleMode.ScaleToFit); //Dibujo el logo a partir de las medidas de la imagen.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,xFondo,yFondo), texturaFondo, ScaleMode.StretchToFill); //Dibujo el fondo a partir de las medidas de la imagen.
		
		//-----Estrellas-----//
		GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x,referenciaEstrellaTiempo.transform.position.y,xEstrellaTiempo,yEstrellaTiempo),texturaEstrellaTiempo, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaTiempo.transform.position.x, referenciaTiempo.transform.position.y,xEstrellaTiempo, yEstrellaTiempo), texturaTiempo, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x,referenciaEstrellaAbanico.transform.position.y,xEstrellaAbanico,yEstrellaAbanico),texturaEstrellaAbanico, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaAbanico.transform.position.x, referenciaAbanico.transform.position.y,xEstrellaAbanico, yEstrellaAbanico), texturaAbanico, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x,referenciaEstrellaCajas.transform.position.y,xEstrellaCajas,yEstrellaCajas),texturaEstrellaCajas, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(referenciaCaja.transform.position.x, referenciaCaja.transform.position.y,xEstrellaCajas, yEstrellaCajas), texturaCaja, ScaleMode.ScaleToFit);
		
		//-----Comenzar-----//
		if(GUI.Button(new Rect(referenciaBotonComenzar.transform.position.x,referenciaBotonComenzar.transform.position.y,xComenzar,yComenzar), texturaBotonComenzar)){ //Devuelve para prooósitos de lógica falso o verdadero luego de clickar.
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", .1f, "speed", 1000));
        	StartCoroutine(cambiarNivel()); //Ejecutamos la función de cambiar de nivel.
     	}
     	// Static, so any instance's press turns the overlay on for every door in the scene; Start
     	// resets it on scene load.
     	if(mostrarTrans){
      		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texturaCargando); //Dibujamos sobre la pantalla completa la textura de carga.
      	}
 	}

 	/// <summary>
 	/// PlayerPrefs.GetInt returns 0 for an unset key, so a star never saved shows as its
 	/// silhouette; only a stored 1 shows the earned star.
 	/// </summary>
 	void EfectoEnter(string t, string a, string c){ //Recibimos los tres valores de los nombres individuales de las estrellas.
       	// Per star, exactly one of the star or its silhouette moves on screen; delays of .03, .06
       	// and .09 make them arrive left to right.
       	if (PlayerPrefs.GetInt(t) == 1){ iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", .03f, "speed", 1500)); } //Si retorna 1 quiere decir que completo el nivel y se la coloca su respectiva estrella, de ser 0 se le coloca su respectiva silueta en negro.
        else { iTween.MoveTo(referenciaTiempo, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", .03f, "speed", 1500)); }
        if (PlayerPrefs.GetInt(a) == 1){ iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", .06f, "speed", 1500)); }
        else { iTween.MoveTo(referenciaAbanico, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", .06f, "speed", 1500)); }
        if (PlayerPrefs.GetInt(c) == 1){ iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", .09f, "speed", 1500)); }
        else { iTween.MoveTo(referenciaCaja, iTween.Hash("y", constEstrellas, "easeType", "easeOutBack", "delay", .09f, "speed", 1500)); }
	}
	
	/// <summary>
	/// Same scene mapping as cambiarNivel, but keyed by the argument so Update can pass
	/// posicionado.
	/// </summary>
	IEnumerator cambiarNivel2(int cargarNivel) { //Función que carga la escena luego del tiempo que queremos en el yield return
    	yield return new WaitForSeconds (1.5f);
    	switch (cargarNivel){ //Con switch identificamos la referencia y cargamos su respectivo nivel.
	  		case 0:
		 		Application.LoadLevel("A1S0");
		 	break;
	     	case 1:
	     		Application.LoadLevel("A0L1");
	     	break;
	     	case 2:
	    	 	Application.LoadLevel("A0L2");
	    	break;
	    	case 3:
	     		Application.LoadLevel("A1S1");
	     	break;
    	}
	}
	
	void Update() {
		// Fire2 loads the level the player is standing at; posicionado is set only to 1, 2 or 4 by
		// the triggers, so cases 0 and 3 are not reached from them.
		if(Input.GetButtonDown("Fire2") && posicionado == 0 ){ //Devuelve para prooósitos de lógica falso o verdadero luego de clickar.
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", .1f, "speed", 1000));
        	StartCoroutine(cambiarNivel2(posicionado)); //Ejecutamos la función de cambiar de nivel.
     	}
     	if(Input.GetButtonDown("Fire2") && posicionado == 1 ){ //Devuelve para prooósitos de lógica falso o verdadero luego de clickar.
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", .1f, "speed", 1000));
        	StartCoroutine(cambiarNivel2(posicionado)); //Ejecutamos la función de cambiar de nivel.
     	}
     	if(Input.GetButtonDown("Fire2") && posicionado == 2 ){ //Devuelve para prooósitos de lógica falso o verdadero luego de clickar.
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", .1f, "speed", 1000));
        	StartCoroutine(cambiarNivel2(posicionado)); //Ejecutamos la función de cambiar de nivel.
     	}
     	if(Input.GetButtonDown("Fire2") && posicionado == 3 ){ //Devuelve para prooósitos de lógica falso o verdadero luego de clickar.
			mostrarTrans = true;
			iTween.MoveTo(referenciaTransicion, iTween.Hash("x", 0, "delay", .1f, "speed", 1000));
        	StartCoroutine(cambiarNivel2(posicionado)); //Ejecutamos la función de cambiar de nivel.
     	}
	}
}
