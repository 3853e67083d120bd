/*
 * Runs a scripted boss encounter: the player entering a trigger opens an intro dialogue, then a
 * random attack loop runs, then a death sequence and a closing dialogue. The shared static estado
 * drives the flow: 0 waits for the player in the trigger, 1 is the intro dialogue, 2 the fight, 3
 * and 4 the boss death, and 5 starts the closing dialogue. Lines advance through a chain of string
 * comparisons on info, fed both by Fire2 in Update and by clicks on the dialogue box in OnGUI,
 * with cambiarCamara switching to the speaker's camera. The dialogue box and the Skip button are
 * drawn at the positions of two GameObjects that iTween slides onto and off the screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Batalla: MonoBehaviour
{
	/// <summary>
	/// The four cameras are switched by cambiarCamara so that exactly one of them is active for
	/// each speaker.
	/// </summary>
	public Camera camaraJuego;
	public Camera camaraBad;
	public Camera camaraBoss;
	public Camera camaraGalrero;
	/// <summary>
	/// Its transform position is read as GUI screen coordinates for the dialogue box, not as a
	/// world position, so tweening its y slides the box.
	/// </summary>
	public GameObject referenciaFondo;
	public GUISkin aspecto;
	public Texture texturaFondo;
	public GameObject kabuki;
	public Rigidbody rocas;
	public Rigidbody caja;
	private GameObject personaje;
	public Rigidbody salida;
	public AudioClip cancion;
	public Texture Skip;
	public GameObject Arriba;
	
	
	
	public AudioClip  victoria;      
	public AudioClip sonidoAvanzar;
	public AudioClip sonidoFinal;
	
	/// <summary>
	/// Nothing in this class sets estado to 3 or 5. Update only reacts to those values.
	/// </summary>
	[System.NonSerialized]
	public static int estado;
	[System.NonSerialized]
	static public bool dialogoBatalla= true;
	
	/// <summary>
	/// The dialogue line currently shown. Each value is also the key that selects the next step, so
	/// null or any unlisted text makes advancing do nothing.
	/// </summary>
	private string info;
	private float aleatorio;
	/// <summary>
	/// True for the 5 seconds after the falling-box attack. While it is true the fight loop picks
	/// no new attack.
	/// </summary>
	private bool detenido;
	/// <summary>
	/// An empty GameObject created in Start whose position places the Skip button, tweened
	/// alongside the dialogue box.
	/// </summary>
	private GameObject referenciaSkip;
	private float ancho;
	private float tamSkip;
	private float alto;
	private float tamFondox;
	private float tamFondoy;
	private int tamFontInfo;
	/// <summary>
	/// entrarFondo is the on-screen y of the box and salirFondo is its hidden y, just above the top
	/// edge.
	/// </summary>
	private float entrarFondo;
	private float salirFondo;
	
	
	
	
	
	public GUISkin aspecto2;
	
	
	public AudioClip grito;
	public AudioClip sumo;
	public AudioClip sumo2;
	public AudioClip pisoton;
	
	/// <summary>
	/// Gates Fire2 and Start input so that they only act while a dialogue is open.
	/// </summary>
	private bool botonDialogo;
	/// <summary>
	/// Each flag lets only one of its waiting coroutines run at a time. espero is set back to true
	/// by dialogo2, and espero2 is never reset here.
	/// </summary>
	private bool espero=true;
	private bool espero2=true;

	public void  Start ()
	{
		
		ancho = Screen.width;
		alto = Screen.height;
		
		// GUI y grows downward, so a negative y puts the button above the visible screen until a
		// dialogue tweens it in.
		referenciaSkip = new GameObject();
		float posicionSkip = ancho/4-ancho/8;
		Vector3 posSkip = referenciaSkip.transform.position;
		posSkip.x = posicionSkip;
		referenciaSkip.transform.position = posSkip;
		 
		// For example, a Skip texture 64 pixels high starts at y = -84.
		float posicionSkipY=Skip.height*-1-20;
		posSkip = referenciaSkip.transform.position;
		posSkip.y = posicionSkipY;
		referenciaSkip.transform.position = posSkip;
		
		
		
		// The box is 10/16 of the screen wide and 3/16 high. At 1024x768 that is 640x144, so it
		// enters at y = 48 and hides at y = -144.
		tamFondox = ancho*10/16;
		tamFondoy = alto*3/16;
		
		// ancho/4 - ancho/8 is ancho/8, so the box starts one eighth of the width in from the
		// left.
		float posicionFondo = ancho/4-ancho/8;
		Vector3 posFondo = referenciaFondo.transform.position;
		posFondo.x =posicionFondo;
		referenciaFondo.transform.position =posFondo;
		
		
		
		float posicionFondoY = -(tamFondoy);
		posFondo = referenciaFondo.transform.position;
		posFondo.y =posicionFondoY;
		referenciaFondo.transform.position =posFondo;
		
		entrarFondo  = alto/16;
		salirFondo = -(tamFondoy);   
		
		tamFontInfo = 42;
		tamSkip = 1f;



		// Widths under 900 get a smaller font and Skip, and widths over 1500 get larger ones.
		// Widths from 900 to 1500 keep 42 and 1.
		if(ancho < 900) {
			tamFontInfo = 32;
			tamSkip=.5f;
		}
		 
		if(ancho>1500) {
			tamFontInfo = 62;
			tamSkip=1.25f;
		}
		
		// Exact widths of 960 and 1024 also shift the box left by ancho/64. For 1024 that is 128 -
		// 16 = 112.
		if(ancho==960|| ancho==1024)
		{
			tamSkip=.8f;
			float posicionFondox = ancho/4-ancho/8-ancho/64;
			Vector3 posFondoAjuste = referenciaFondo.transform.position;
			posFondoAjuste.x =posicionFondox;
			referenciaFondo.transform.position = posFondoAjuste;
		}
		
		cambiarCamara("juego");
		estado= 0;
		
	}
	
	/// <summary>
	/// Only fires while estado is 0, so re-entering during or after the fight does nothing. Setting
	/// estado to 1 before the coroutine starts blocks a second trigger.
	/// </summary>
	public void  OnTriggerEnter ( Collider   hit  )
	{
		
		if(hit.gameObject.tag=="Player"&& estado==0) {
			personaje = GameObject.FindWithTag("Player");
			PlayerScript playerScript = (PlayerScript) personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			estado= 1;
			// Started by name so that the Skip handler in OnGUI can stop it with
			// StopCoroutine("dialogo").
			StartCoroutine("dialogo");
			
		}
	}
	public void  Update (){
		
		// Fire2 follows the same line chain as clicking the box in OnGUI. Both paths must be kept
		// in step when lines change.
		if(Input.GetButtonDown("Fire2")&&botonDialogo) {
			if(info=="Sensei...") {
				audio.PlayOneShot(sonidoAvanzar);  
				cambiarCamara("bad");
				info= "¡Kiag ha ha ha!";
			}
			
			else if(info=="¡Kiag ha ha ha!") {
				audio.PlayOneShot(sonidoAvanzar); 
				cambiarCamara("galrero");
				info="Karate Galrero: ...";
			}
			
			else if(info=="Karate Galrero: ...") {
				audio.PlayOneShot(sonidoAvanzar); 
				cambiarCamara("bad");
				info="Siempre irás por detrás, Galrero.";
			}
			
			else if(info=="Siempre irás por detrás, Galrero.") {
				audio.PlayOneShot(sonidoAvanzar); 
				cambiarCamara("galrero");
				info="Te odio...";
			}
			
			else if(info=="Te odio...") {
				audio.PlayOneShot(sonidoAvanzar); 
				cambiarCamara("boss");
				info="Todo tuyo, Kabuki. ¡Kiag ha ha!";
				
			}
			
			
			else if(info=="Todo tuyo, Kabuki. ¡Kiag ha ha!") {
				// Ends the intro dialogue: the player and the HUD come back, estado 2 starts the
				// fight loop below, and the box and Skip slide off the screen.
				botonDialogo=false;
				PersonajeA1L9.usarPoderes = true;
				
				audio.PlayOneShot(sonidoFinal);
				
				
				cambiarCamara("juego");
				personaje =GameObject.FindWithTag("Player");
				PlayerScript playerScript = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				
				var controlador= GetComponent("PersonajeA1L9") as PersonajeA1L9;
				PersonajeA1L9.activarPergamino();
				dialogoBatalla= false;
				PersonajeA1L9.controlDialogo= true;
				
				
				var cod2 = GetComponent("objetoPausaA1L9") as objetoPausaA1L9;
				objetoPausaA1L9.mostrar= true;
				
				var ocultarTiempo = GetComponent("PersonajeA1L9") as PersonajeA1L9;
				PersonajeA1L9.mostrarTiempo= true;
				
				info = null;
				estado= 2;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack","delay" ,.09f, "speed", 1500));  
				iTween.MoveTo(referenciaSkip, iTween.Hash("y",salirFondo-tamFondoy, "easeType", "easeInBack","delay" ,.09f, "speed", 1500));   
				StartCoroutine(esperarDialogo());
			}
			
			
			else if(info=="Todavía te queda mucho, mi Uchi-Deshi...") {
				audio.PlayOneShot(sonidoAvanzar); 
				cambiarCamara("juego");
				info="No huyas Sensei. ¡¡SENSEIII!!";
			}
			
			else if(info=="No huyas Sensei. ¡¡SENSEIII!!") {
				PersonajeA1L9.usarPoderes = true;
				botonDialogo=false;
				audio.PlayOneShot(sonidoFinal);
				personaje =GameObject.FindWithTag("Player");
				PlayerScript playerScript2 = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				
				var controlador2= GetComponent("PersonajeA1L9") as PersonajeA1L9;
				PersonajeA1L9.activarPergamino();
				dialogoBatalla= false;
				PersonajeA1L9.controlDialogo= true;
				
				
				var cod2 = GetComponent("objetoPausaA1L9") as objetoPausaA1L9;
				objetoPausaA1L9.mostrar= true;
				
				
				
				var ocultarTiempo = GetComponent("PersonajeA1L9") as PersonajeA1L9;
				PersonajeA1L9.mostrarTiempo= true;
				
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack","delay" ,.09f, "speed", 1500));  
				
				StartCoroutine(esperarDialogo());
				StartCoroutine(esperarTiempo());
				// Raises the stored "secuencia" to at least 11 and never lowers a higher value.
				if(PlayerPrefs.GetInt("secuencia")<11) PlayerPrefs.SetInt("secuencia", 11);
				audio.PlayOneShot(victoria); 
				Instantiate(salida,  personaje.transform.position, personaje.transform.rotation);
				
			}
			
			
		}  
		
		var muerte= GetComponent("muerteboss") as muerteboss;  
		
		
		// A new attack is chosen only once the boss's previous animation has finished and no box
		// drop is pausing the loop, so attacks do not overlap.
		if(estado==2 && !kabuki.animation.isPlaying && !detenido) {
			dialogoBatalla= true;
			if(!audio.isPlaying) audio.PlayOneShot(cancion);
			// Random.value runs from 0 to 1, so aleatorio runs from 0 to 100 and each branch takes
			// about a quarter. For example, 0.62 gives 62, which plays Ataque3.
			aleatorio=Random.value*100;
			
			
			
			if(aleatorio < 25) {
				
				if(!muerteboss.muerto && GameObject.FindWithTag("Player")!=null ) {
					
					Debug.Log("ATAQUE 1");
					alphaRocas.ponerAlpha = true;
					audio.PlayOneShot(pisoton);
					kabuki.animation.Play("Ataque1");
					personaje= GameObject.FindWithTag("Player");
					// Rocks spawn 20 units above the player and 5 units to the left.
					Instantiate(rocas, new Vector3(personaje.transform.position.x-5,(personaje.transform.position.y+20),personaje.transform.position.z), personaje.transform.rotation); 
				}
				else {estado=0; enabled = false;}
					
				
				
				
				
			}
			else if(aleatorio < 50) {
				if(!muerteboss.muerto) {
					
					audio.PlayOneShot(sumo);
					kabuki.animation.Play("Ataque2");
					Debug.Log("MUERTO="+muerteboss.muerto);
					Debug.Log("ataque2");
					
					
				}
				else {estado=0; enabled = false;}
					
				
			}
			else if (aleatorio < 75) {
				if(!muerteboss.muerto) {
					
					audio.PlayOneShot(sumo2);
					kabuki.animation.Play("Ataque3");
					
				}
				else {estado=0; enabled = false;}
					
			}
			else {
				if(!muerteboss.muerto && estado!=0&& GameObject.FindWithTag("Player")!=null ) {
					personaje= GameObject.FindWithTag("Player");
					kabuki.animation.Play("Caida");
					audio.PlayOneShot(grito);
					// Nine boxes fall in a 3x3 grid with 2-unit spacing, centered 20 units above
					// the player.
					Instantiate(caja,  new Vector3(personaje.transform.position.x,(personaje.transform.position.y+20),personaje.transform.position.z+2), personaje.transform.rotation);
					Instantiate(caja,  new Vector3(personaje.transform.position.x+2,(personaje.transform.position.y+20),personaje.transform.position.z+2), personaje.transform.rotation);
					Instantiate(caja,  new Vector3(personaje.transform.position.x-2,(personaje.transform.position.y+20),personaje.transform.position.z+2), personaje.transform.rotation);
					Instantiate(caja,  new Vector3(personaje.transform.position.x,(personaje.transform.position.y+20),personaje.transform.position.z), personaje.transform.rotation);
					Instantiate(caja,  new Vector3(personaje.transform.position.x+2,(personaje.transform.position.y+20),personaje.transform.position.z), personaje.transform.rotation);
					Instantiate(caja,  new Vector3(personaje.transform.position.x-2,(personaje.transform.position.y+20),personaje.transform.position.z), personaje.transform.rotation);
					Instantiate(caja,  new Vector3(personaje.transform.position.x,(personaje.transform.position.y+20),personaje.transform.position.z-2), personaje.transform.rotation);
					Instantiate(caja,  new Vector3(personaje.transform.position.x+2,(personaje.transform.position.y+20),personaje.transform.position.z-2), personaje.transform.rotation);
					Instantiate(caja,  new Vector3(personaje.transform.position.x-2,(personaje.transform.position.y+20),personaje.transform.position.z-2), personaje.transform.rotation); 	
					// Pauses the loop until reanudar clears the flag 5 seconds later.
					detenido = true;
					StartCoroutine(reanudar());
					
				}
				else {estado=0; enabled = false;}
			}
		}    
		else if(estado==3) {
			// Moving straight to 4 makes the death animation and the player lock run only once.
			kabuki.animation.Play("muerteKabuki");
			estado=4;
			personaje= GameObject.FindWithTag("Player");
			PlayerScript playerScript2 = (PlayerScript) personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();    
			if (audio.isPlaying) audio.Stop();
		}
		
		else if(estado==5) {
			// Resetting to 0 first keeps dialogo2 from starting again on the next frame.
			estado=0;
			StartCoroutine(dialogo2());
		}
	}
	
	public IEnumerator reanudar()
	{
		
		yield return new WaitForSeconds(5);
		detenido=false;
	}
	
	public IEnumerator dialogo()
	{
		PersonajeA1L9.usarPoderes = false;
		PersonajeA1L9.bloquearPause = false;
		botonDialogo=true;
		var controlador = GetComponent("PersonajeA1L9") as PersonajeA1L9;
		PersonajeA1L9.desactivarPergamino();
		dialogoBatalla= false;
		PersonajeA1L9.controlDialogo= false;
		
		var cod2 = GetComponent("objetoPausaA1L9") as objetoPausaA1L9;
		objetoPausaA1L9.mostrar= false;
		
		var ocultarTiempo = GetComponent("PersonajeA1l9") as PersonajeA1L9;
		PersonajeA1L9.mostrarTiempo= false;
		
		Arriba.animation.Stop();
		cambiarCamara("galrero");
		
		yield return new WaitForSeconds(3);
		
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack","delay" ,0f, "speed", 1500));  
		iTween.MoveTo(referenciaSkip, iTween.Hash("y", entrarFondo+tamFondoy*1.1f, "easeType", "easeOutBack","delay" ,0f, "speed", 1500));   
		yield return new WaitForSeconds(1);
		info="Sensei...";     
		
		
		
	}
	
	
	
	/// <summary>
	/// Opens the closing dialogue in the same way, but starts on the "bad" camera and leaves the
	/// Skip button hidden. Resetting espero lets esperarDialogo run again when this dialogue ends.
	/// </summary>
	public IEnumerator dialogo2()
	{
		
		PersonajeA1L9.usarPoderes = false;
		PersonajeA1L9.bloquearPause = false;
		botonDialogo=true;
		info = null;
		var controlador2 = GetComponent("PersonajeA1L9") as PersonajeA1L9;
		PersonajeA1L9.desactivarPergamino();
		dialogoBatalla= false;
		PersonajeA1L9.controlDialogo= false;
		
		
		var ocultarTiempo = GetComponent("PersonajeA1l9") as PersonajeA1L9;
		PersonajeA1L9.mostrarTiempo= false;
		
		var cod3 = GetComponent("objetoPausaA1L9") as objetoPausaA1L9;
		objetoPausaA1L9.mostrar= false;
		
		
		Arriba.animation.Stop();
		
		yield return new WaitForSeconds(3);
		cambiarCamara("bad");
		
		
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack","delay" ,0f, "speed", 1500));  
		
		yield return new WaitForSeconds(1);
		info="Todavía te queda mucho, mi Uchi-Deshi...";  
		espero=true;
		
	}
	
	
	public void  OnGUI ()
	{
		
		
		
		
		
		
		// The font size chosen in Start is applied to aspecto2 each frame before the dialogue GUI
		// is drawn, and aspecto is restored at the end.
		aspecto2.label.fontSize= tamFontInfo;
		GUI.skin = aspecto2;
		// The "Label" style draws the Skip texture as a button with no frame. A click, or "Start"
		// while the opening dialogue is open, skips straight to the fight and sets estado to 2.
		if(GUI.Button(new Rect(referenciaSkip.transform.position.x,referenciaSkip.transform.position.y,Skip.width*tamSkip,Skip.height*tamSkip),Skip,"Label")||(Input.GetButtonDown("Start")&&botonDialogo&&estado==1)) {
			
			// Skipping stops the intro coroutine so that it cannot slide the box back in or set a
			// line after the skip.
			StopCoroutine("dialogo");
			StartCoroutine(esperarDialogo());
			PersonajeA1L9.activarPergamino();
			botonDialogo = false;
			PersonajeA1L9.usarPoderes = true;
			audio.PlayOneShot(sonidoFinal);
			
			cambiarCamara("juego");
			
			personaje = GameObject.FindWithTag("Player");
			PlayerScript playerScript = (PlayerScript) personaje.GetComponent("PlayerScript");
			PlayerScript.activar();
			
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack","delay" ,.09f, "speed", 1500));  
			iTween.MoveTo(referenciaSkip, iTween.Hash("y", salirFondo-tamFondoy, "easeType", "easeInBack","delay" ,.09f, "speed", 1500));   
			
			var controlador = GetComponent("Personaje") as Personaje;
			dialogoBatalla= false;
			Personaje.controlDialogo= true;
			
			
			var cod2 = GetComponent("objetoPausaA1L9") as objetoPausaA1L9;
			objetoPausaA1L9.mostrar= true;
			
			var ocultarTiempo = GetComponent("PersonajeA1L9") as PersonajeA1L9;
			PersonajeA1L9.mostrarTiempo= true;
			
			info = null;
			estado= 2;
			
			
			
		}
		
		
		
		
		// The dialogue box is also an unframed button, so a click on it advances the same line
		// chain as Fire2 in Update.
		if(GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo,"Label")) {
			if(info=="Sensei...") {
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("bad");
				info= "¡Kiag ha ha ha!";
			}
			
			else if(info=="¡Kiag ha ha ha!") {
				audio.PlayOneShot(sonidoAvanzar);  
				cambiarCamara("galrero");
				info="Karate Galrero: ...";
			}
			
			else if(info=="Karate Galrero: ...") {
				audio.PlayOneShot(sonidoAvanzar); 
				cambiarCamara("bad");
				info="Siempre irás por detrás, Galrero.";
			}
			
			else if(info=="Siempre irás por detrás, Galrero.") {
				audio.PlayOneShot(sonidoAvanzar); 
				cambiarCamara("galrero");
				info="Te odio...";
			}
			
			else if(info=="Te odio...") {
				audio.PlayOneShot(sonidoAvanzar); 
				cambiarCamara("boss");
				info="Todo tuyo, Kabuki. ¡Kiag ha ha!";
			}
			
			
			else if(info=="Todo tuyo, Kabuki. ¡Kiag ha ha!") {
				botonDialogo= false;
				PersonajeA1L9.usarPoderes = true;
				audio.PlayOneShot(sonidoFinal);
				cambiarCamara("juego");
				personaje = GameObject.FindWithTag("Player");
				PlayerScript playerScript = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				
				var controlador = GetComponent("PersonajeA1L9") as PersonajeA1L9;
				PersonajeA1L9.activarPergamino();
				dialogoBatalla= false;
				PersonajeA1L9.controlDialogo= true;
				
				
				var cod2 = GetComponent("objetoPausaA1L9") as objetoPausaA1L9;
				objetoPausaA1L9.mostrar= true;
				
				var ocultarTiempo = GetComponent("PersonajeA1L9") as PersonajeA1L9;
				PersonajeA1L9.mostrarTiempo= true;
				
				info = null;
				estado= 2;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack","delay" ,.09f, "speed", 1500));  
				iTween.MoveTo(referenciaSkip, iTween.Hash("y", salirFondo-tamFondoy, "easeType", "easeInBack","delay" ,.09f, "speed", 1500));   
				StartCoroutine(esperarDialogo());
			}
			
			
			else if(info=="Todavía te queda mucho, mi Uchi-Deshi...") {
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("juego");
				info="No huyas Sensei. ¡¡SENSEIII!!";
			}
			
			else if(info=="No huyas Sensei. ¡¡SENSEIII!!") {
				PersonajeA1L9.usarPoderes = true;
				botonDialogo= false;
				audio.PlayOneShot(sonidoFinal);
				personaje= GameObject.FindWithTag("Player");
				PlayerScript playerScript = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				
				var controlador = GetComponent("PersonajeA1L9") as PersonajeA1L9;
				PersonajeA1L9.activarPergamino();
				dialogoBatalla= false;
				PersonajeA1L9.controlDialogo= true;
				
				var cod2 = GetComponent("objetoPausaA1L9") as objetoPausaA1L9;
				objetoPausaA1L9.mostrar= true;
				
				var ocultarTiempo = GetComponent("PersonajeA1L9") as PersonajeA1L9;
				PersonajeA1L9.mostrarTiempo= true;  
				
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack","delay" ,.09f, "speed", 1500));  
				StartCoroutine(esperarDialogo());
				StartCoroutine(esperarTiempo());
				if(PlayerPrefs.GetInt("secuencia")<11) PlayerPrefs.SetInt("secuencia", 11);
				audio.PlayOneShot(victoria);
				Instantiate(salida,personaje.transform.position, personaje.transform.rotation);
				
			}
			
		}  
		
		
		// Both are drawn at the tweened position every frame. While hidden, the box sits just
		// above the screen.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy),info);
		
		
		GUI.skin = aspecto;
		
	}
	
	/// <summary>
	/// After 4 seconds it sets bloquearPause. The espero flag drops any extra call until dialogo2
	/// resets it.
	/// </summary>
	public System.Collections.IEnumerator  esperarDialogo (){
		if(espero) {
			espero = false;
			yield return new WaitForSeconds(4);   
			PersonajeA1L9.bloquearPause = true;
		}
		
	}
	
	/// <summary>
	/// espero2 is never reset in this class, so habilitarBotonFire1 is set at most once, 4 seconds
	/// after the closing dialogue ends.
	/// </summary>
	public System.Collections.IEnumerator  esperarTiempo (){
		if(espero2) {
			espero2 = false;
			yield return new WaitForSeconds(4);
			PersonajeA1L9.habilitarBotonFire1=true;
		}
		
		
	}
	
	/// <summary>
	/// Activates exactly one of the four cameras. A name that does not match any of them leaves all
	/// cameras as they are.
	/// </summary>
	public void  cambiarCamara ( string  camara  )
	{
		if(camara=="juego") {
			camaraJuego.active= true;
			camaraBad.active = false;
			camaraBoss.active= false;
			camaraGalrero.active= false;
		}
		else if(camara=="bad") {
			camaraJuego.active= false;
			camaraBad.active = true;
			camaraBoss.active= false;
			camaraGalrero.active= false;
		}
		
		else if(camara=="galrero") {
			camaraJuego.active= false;
			camaraBad.active = false;
			camaraBoss.active= false;
			camaraGalrero.active= true;
		}
		
		else if(camara=="boss") {
			camaraJuego.active= false;
			camaraBad.active = false;
			camaraBoss.active= true;
			camaraGalrero.active= false;
		}
	}
}
