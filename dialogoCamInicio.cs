/*
 * Runs a three-line intro dialogue in a panel that slides in and out. Start sizes the panel and
 * parks it above the screen. comenzarDialogo sets a flag that Update turns into the dialogo
 * coroutine, which freezes the player, slides the panel in and shows the first line. Each Fire2
 * press, or a click on the panel drawn in OnGUI, advances info by matching its current text in
 * either language. After the last line it restores the "Arriba" texture, enables sigcamara, sets
 * static flags on other scripts to restore control and HUD, slides the panel out and deactivates
 * this object.
 */
using UnityEngine;
using System.Collections;

public class dialogoCamInicio : MonoBehaviour
{
	public GameObject referenciaFondo;
	public GUISkin aspecto;
	public Texture texturaFondo;
	
	[System.NonSerialized]
	public static bool inicio=true;
	GameObject personaje; 
	string info;
	bool comienzo;
	Porcentaje ocultarPor;
	Texture texturaOld;
	/// <summary>
	/// Hides the percentage display through its static flag and disables the player through
	/// PlayerScript's static method; an object tagged Player must exist or GetComponent is called
	/// on null.
	/// </summary>
	public virtual void bloquearPj (){
		//Ocultar porcentaje
		Porcentaje.mostrarPor=false;
		ocultarPor=(Porcentaje)GetComponent("Porcentaje");
		Porcentaje.mostrarPor=false;
		
		//Bloquear personaje
		personaje=GameObject.FindWithTag("Player");
		PlayerScript mover=(PlayerScript)personaje.GetComponent("PlayerScript");
		PlayerScript.desactivar();
	}
	/// <summary>
	/// Only sets a flag; the coroutine starts on the next Update of this object.
	/// </summary>
	public virtual void comenzarDialogo (){
		comienzo=true;
	}
	private float ancho;
	private float alto;
	//Tamaño del fondo
	private float tamFondox;
	private float tamFondoy;
	//Tamaño del texto
	private int tamFontInfo;
		//posiciones
	private float entrarFondo;
	private float salirFondo;
	/// <summary>
	/// Destroys whatever object is assigned to nubes.
	/// </summary>
	public virtual void eliminarNubes (){
		Destroy (nubes);
	}
	public GUISkin aspecto2;
	public Texture contento;
	public GameObject sigcamara;
	public GameObject nubes;
	public AudioClip sonidoAvanzar;
	/// <summary>
	/// Gates Fire2 input: set when the coroutine starts, cleared when the last line is
	/// acknowledged.
	/// </summary>
	bool botonDialogo;
	public virtual void Start (){
		
		ancho=Screen.width;
		alto=Screen.height;
		// Panel is 10/16 of the width by 3/16 of the height, e.g. 800x135 at 1280x720.
		tamFondox=ancho*10/16;
		tamFondoy=alto*3/16;
		//Posiciones panel
		Vector3 posFondo=referenciaFondo.transform.position;
		// The transform position is used as GUI pixels in OnGUI; x = ancho/8, e.g. 160 at 1280
		// wide.
		posFondo.x=(ancho/4)-(ancho/8);
		referenciaFondo.transform.position=posFondo;
		posFondo=referenciaFondo.transform.position;
		// GUI y grows downward, so -(2*135+50) = -320 at 720 high starts the panel above the
		// screen.
		posFondo.y=-(tamFondoy*2+50);
		referenciaFondo.transform.position=posFondo;
		// Slide targets: in at alto/16 (45 at 720 high), out at -tamFondoy, just above the top
		// edge.
		entrarFondo=alto/16;
		salirFondo=-tamFondoy;
		// Font size: 32 below 900 wide, 42 from 900 to 1500, 62 above 1500.
		tamFontInfo=42;//tamaño de fuente para el ratio 4/3
		if (ancho>=900){
		
		
		}else{
			tamFontInfo=32;}
		if (ancho >1500){tamFontInfo=62;}
		//tratamiento caso pixel tamaño .pngs por ser impares
		if ((ancho==960)||(ancho==1024)){//caso pxl impar
			posFondo=referenciaFondo.transform.position;
			posFondo.x=((ancho/4)-(ancho/8))-(ancho/64);
			referenciaFondo.transform.position=posFondo;
		}
	}
	
	public virtual void Update (){
		
		if (Input.GetButtonDown("Fire2") && botonDialogo){
			// Steps are chosen by exact string comparison, so any text change must be repeated in
			// every comparison here and in OnGUI.
			if (info=="Una bonita mañana..."||info=="It´s a beautiful morning..."){
				audio.PlayOneShot(sonidoAvanzar);
				if (ManagerIdioma.idioma!="Spanish")
					info="I´ll practice my moves before entering";
				else
					info="Aprovecharé que es temprano para repasar movimientos antes de entrenar.";
			}else{		if (info=="Aprovecharé que es temprano para repasar movimientos antes de entrenar."||info=="I´ll practice my moves before entering"){
				audio.PlayOneShot(sonidoAvanzar);
				// The current texture is saved before the swap so the final step can put it back.
				texturaOld=GameObject.Find("Arriba").renderer.material.GetTexture("_MainTex");
				GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", contento);
				GameObject.Find("Arriba").animation.Play("GalreroArriba");
				
				if (ManagerIdioma.idioma!="Spanish")
					info="and on the way say ¨hi¨ to Cherry Girl...";		
				else
					info="De paso quizás pueda saludar a Cherry Girl...";}
				else{
					if (info=="De paso quizás pueda saludar a Cherry Girl..."||info=="and on the way say ¨hi¨ to Cherry Girl..."){
				// Cleared first so later Fire2 presses match no step.
				botonDialogo=false;
						audio.PlayOneShot(sonidoAvanzar);
				GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaOld);
				GameObject.Find("Arriba").animation.Stop();
				sigcamara.active=true;
				
				
						//Desbloquear personaje
						Personaje defpj=(Personaje)GetComponent("Personaje");
						Personaje.controlDialogo=true;
						
				//Desbloquear barra  y Porcentaje
				objetoPausaA1L9 pausa=(objetoPausaA1L9)GetComponent("objetoPausaA1L9");
				objetoPausaA1L9.mostrar=true;
				
				//Activar tiempo
				PersonajeA1L9 mostrarTiempo=(PersonajeA1L9)GetComponent("PersonajeA1L9");
				PersonajeA1L9.mostrarTiempo=true;
				// Null makes the label draw nothing while the panel slides out.
				info=null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",0.09f,"speed",1500));
				gameObject.active=false;
				inicio=false;
				PlayerPrefs.SetInt("cargando",1);
				}}
			}
			
			
			
			}
		
		
		
		
		// Consumed at once so each comenzarDialogo call starts only one coroutine.
		if (comienzo){
			comienzo=false;
			botonDialogo=true;
			StartCoroutine(dialogo());
		}
	}
	public GUISkin aspecto3;
	public virtual void OnGUI (){
		
		// Font size is applied every frame before the skin is used; aspecto is restored at the end
		// of OnGUI.
		aspecto2.label.fontSize=tamFontInfo;
		GUI.skin=aspecto2;
		// An invisible "Label"-styled button over the panel makes a click advance the dialogue
		// just as Fire2 does.
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo,"Label")){
			if (info=="Una bonita mañana..."||info=="It´s a beautiful morning..."){
				audio.PlayOneShot(sonidoAvanzar);
				if (ManagerIdioma.idioma!="Spanish")
					info="I´ll practice my moves before entering";
				else
					info="Aprovecharé que es temprano para repasar movimientos antes de entrenar.";
			}else{		if (info=="Aprovecharé que es temprano para repasar movimientos antes de entrenar."||info=="I´ll practice my moves before entering"){
				audio.PlayOneShot(sonidoAvanzar);
				texturaOld=GameObject.Find("Arriba").renderer.material.GetTexture("_MainTex");
				GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", contento);
				GameObject.Find("Arriba").animation.Play("GalreroArriba");
				if (ManagerIdioma.idioma!="Spanish")
					info="and on the way say ¨hi¨ to Cherry Girl...";		
				else
					info="De paso quizás pueda saludar a Cherry Girl...";}
				else{
					if (info=="De paso quizás pueda saludar a Cherry Girl..."||info=="and on the way say ¨hi¨ to Cherry Girl..."){
						audio.PlayOneShot(sonidoAvanzar);
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaOld);
					GameObject.Find("Arriba").animation.Stop();
					sigcamara.active=true;
					Personaje defpj=(Personaje)GetComponent("Personaje");
						Personaje.controlDialogo=true;
						
				//Desbloquear barra  y Porcentaje
				objetoPausaA1L9 pausa=(objetoPausaA1L9)GetComponent("objetoPausaA1L9");
				objetoPausaA1L9.mostrar=true;
				
				//Activar tiempo
				PersonajeA1L9 mostrarTiempo=(PersonajeA1L9)GetComponent("PersonajeA1L9");
				PersonajeA1L9.mostrarTiempo=true;
				info=null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",0.09f,"speed",1500));
				gameObject.active=false;
				inicio=false;
				PlayerPrefs.SetInt("cargando",1);
				}}
			}
			
			
			
			
			
		}
		
		
		// Rects follow the transform position, so iTween's movement animates both texture and
		// text.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),info);
		GUI.skin=aspecto;
	
	}
	/// <summary>
	/// Any language other than "Spanish" gets the English line.
	/// </summary>
	public virtual IEnumerator dialogo (){
		//bloquear personaje
		personaje=GameObject.FindWithTag("Player");
		PlayerScript mover=(PlayerScript)personaje.GetComponent("PlayerScript");
		PlayerScript.desactivar();
		//Entrar Fondo
		iTween.MoveTo(referenciaFondo,iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0f,"speed",1500));
		// info stays null during the one-second slide-in, so clicks in that time match no step.
		yield return new WaitForSeconds(1);
		if (ManagerIdioma.idioma!="Spanish")
			info="It´s a beautiful morning...";
		else
			info="Una bonita mañana...";
		
	}
}
