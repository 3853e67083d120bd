/*
 * Drives a scripted boss encounter in Unity: a trigger starts an intro dialogue, a summoning
 * sequence spawns two bosses, and later phases run a middle dialogue, a second boss appearance,
 * and a closing dialogue with explosions and a win teleport. The public static estado is the phase
 * number that Update polls each frame; trigger callbacks, dialogue branches and coroutines advance
 * it, and other scripts can write it too. Dialogue is a state machine keyed on the exact text in
 * info, and Fire2 in Update and a click on the panel in OnGUI run the same transitions. The panel
 * and skip image are placed by the transforms of referenciaFondo and referenciaSkip, which iTween
 * slides while OnGUI reads them as screen coordinates. Player control, the pause menu, the timer
 * and the scroll HUD are toggled through static members of PlayerScriptA3L4, PersonajeA3L4 and
 * objetoPausaA3L4.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BatallaBossA4 : MonoBehaviour {

	// Camaras disponibles
	public Camera camaraJuego, camaraBad, camaraBad2, camaraDioses,camaraGalrero, camaraGeneral, camaraOmega;

	public GameObject referenciaFondo;//Referencia que posiciona el Label en la pantalla
	public GUISkin aspecto;// Aspecto del GUI (Debe de transparentarse el fondo del Label)
	public Texture texturaFondo;
	public GameObject alpha;// Guardamos los objetos para invocarlos y controlar bosses
	public GameObject omega;
	/// <summary>
	/// Prefabs below are only used as Instantiate sources for effects placed by explotar, invocar,
	/// desaparecerBad and aparecerOmega.
	/// </summary>
	public Rigidbody Explosion;
	public Rigidbody resplandor;
	public Rigidbody explosionHielo;
	public Rigidbody teletransporte;

	// Posiciones lobos y finales
	public GameObject refBad;
	/// <summary>
	/// Re-fetched by the Player tag in most methods before use; Start fills it once.
	/// </summary>
	private GameObject personaje;
	/// <summary>
	/// Spawned at the player's position when the closing dialogue ends.
	/// </summary>
	public Rigidbody salida;
	/// <summary>
	/// Moved to a fixed far point by invocar and destroyed by desaparecerBad, so nothing may use it
	/// after the closing dialogue's second line.
	/// </summary>
	public GameObject badguy;
	/// <summary>
	/// Played on this object's AudioSource when the closing dialogue ends.
	/// </summary>
	public AudioClip victoria;

	//Omega y Alpha solo aparecen al entrar en los respectivos triggers
	public GameObject triggerAlpha;
	/// <summary>
	/// Activated by aparecerOmega 0.5 s after Alpha is placed.
	/// </summary>
	public GameObject triggerOmega;

	// Bocas de los bosses
	public GameObject bocaMordida, bocaOmega;

	// Estado de la batalla
	public static int estado = 0;
	/// <summary>
	/// Besides being the shown text, info is the key of the dialogue state machine: each branch in
	/// Update and OnGUI compares it to an exact line, so a change to a line's wording must be made
	/// everywhere it is compared and assigned. Null or the starting empty string matches no branch
	/// and shows no text.
	/// </summary>
	private string info = "";// Dice que texto va a aparecer en el foncho negro
	private float aleatorio;
	/// <summary>
	/// While true, the estado 2, 4 and 5 branches of Update are held off; reanudar clears it after
	/// 5 s.
	/// </summary>
	private bool detenido =false;//Si detenido es verdadero paramos el juego de los bosses
	private bool inicio = true, inicio2 = true; // Controla los ataques de los bosses a traves de su animacion
	/// <summary>
	/// Lets Update start dialogoIntermedio only once while estado stays 5.
	/// </summary>
	private bool dialogoInt = true;
	/// <summary>
	/// Set while Omega's pain animation plays so Update does not restart Atacando over it;
	/// restaurar clears it after 0.7 s.
	/// </summary>
	private bool controlAnimacion = false;
	/// <summary>
	/// Same role for Alpha, cleared by restaurarAlpha.
	/// </summary>
	private bool controlAnimacion2 = false;
	private GameObject head, headAlpha;
	private bool controlTrigger = true; // Evita que volvamos a activar el primer trigger
	/// <summary>
	/// Consumed by aparecerOmega, which clears it on the first frame it sees it set during estado
	/// 4.
	/// </summary>
	public static bool aparecerAlpha = false;
	private bool playMusica = true; // Controla nuestra música
	public AudioClip musicaBoss;
	public AudioClip dolor;
	public AudioClip sonidoExplosion;
	public AudioClip sonido_resplandor;
	/// <summary>
	/// Screen and panel sizes in pixels, read once in Start, so a later resolution change is not
	/// followed.
	/// </summary>
	private float ancho, alto, tamFondox, tamFondoy;
	/// <summary>
	/// Label font size: 42 by default, 32 below 900 px wide, 62 above 1500 px.
	/// </summary>
	private int tamFontInfo;
	private float entrarFondo, salirFondo;//Parametros para el movimiento del GUI
	public GUISkin aspecto2;// permite el texto mas grande
	/// <summary>
	/// Makes explotar run its sequence once.
	/// </summary>
	private bool explota = true;
	public AudioClip explosionMultiple;
	public AudioClip mordida;
	public AudioClip cancionBoss;
	public Rigidbody explosionGrande;
	public Rigidbody explosionGigante;
	/// <summary>
	/// Activated by explotar.
	/// </summary>
	public GameObject humo;
	/// <summary>
	/// Its animation is stopped whenever a dialogue opens.
	/// </summary>
	public GameObject Arriba;
	public Texture Skip;
	/// <summary>
	/// Scale factor for the skip image's drawn size, chosen by screen width in Start.
	/// </summary>
	private float tamSkip;
	/// <summary>
	/// Empty object created in Start whose transform only serves as the skip image's animated
	/// screen position.
	/// </summary>
	private GameObject referenciaSkip;
	/// <summary>
	/// Makes esperarTiempo act once.
	/// </summary>
	private bool espero2 = true;
	/// <summary>
	/// True while a dialogue is open; gates Fire2 in Update and the Start button in OnGUI.
	/// </summary>
	private bool botonDialogo = false;
	/// <summary>
	/// Makes dialogo2 act once although Update starts it every frame in estado 8.
	/// </summary>
	private bool dialogoFinal = true;
	public AudioClip sonidoAvanzar;
	public AudioClip sonidoFinal;
	/// <summary>
	/// Makes esperarDialogo act once.
	/// </summary>
	private bool espero = true;
	public AudioClip teletransportador;
	/// <summary>
	/// Applied by explotar to the object named Arriba, which it looks up by name.
	/// </summary>
	public Texture destrozado;

	/// <summary>
	/// Lays out the GUI from the screen size: the panel and skip image start above the top edge
	/// (negative y in GUI space) and slide in later. Example at 1280x720: x = 1280/4 - 1280/8 =
	/// 160, panel 800x135, hidden at y = -135, slides in to y = 720/16 = 45.
	/// </summary>
	void Start () {
		//Tamaño del GUI
		ancho = Screen.width;
		alto = Screen.height;
			referenciaSkip = new GameObject();
			Vector3 posicion = referenciaSkip.transform.position;
			posicion.x = (ancho/4)-(ancho/8);
			referenciaSkip.transform.position = posicion;
			posicion = referenciaSkip.transform.position;
			// Puts the skip image its own height plus 20 px above the screen.
			posicion.y = -Skip.height-20;
			referenciaSkip.transform.position = posicion;
		// Tamaño del interfaz
		tamFondox = ancho*10/16;
		tamFondoy = alto*3/16;
		posicion = referenciaFondo.transform.position;
		posicion.x = (ancho/4)-(ancho/8);
		referenciaFondo.transform.position = posicion;
		posicion = referenciaFondo.transform.position;
		posicion.y = -tamFondoy;
		referenciaFondo.transform.position = posicion;
		entrarFondo = alto/16;
		salirFondo = - tamFondoy;
		tamFontInfo = 42;
		tamSkip=1f;
		// Width bands pick the font and skip scale; a width of exactly 960 or 1024 falls in none
		// of them, so the font stays 42.
		if(ancho<900){
			tamFontInfo = 32;
			tamSkip = 0.5f;
		}
		if(ancho>1500 ){
			tamFontInfo = 62;
			tamSkip=1.25f;
		}
		
		// At 960 and 1024 the skip scale is 0.8 and the panel shifts left by a 64th of the width,
		// e.g. at 1024: 128 - 16 = 112.
		if(ancho==960 || ancho==1024) {
			tamSkip=0.8f;
			posicion = referenciaFondo.transform.position;
			posicion.x = (ancho/4)-(ancho/8) -(ancho/64);
			referenciaFondo.transform.position = posicion;
		}
		// estado is static and keeps its value across scene loads, so it is reset here for each
		// visit to start at phase 0.
		estado = 0;
		// Get the player
		personaje = GameObject.FindWithTag("Player");
	}

	/// <summary>
	/// Starts the encounter only on the first Player entry while estado is 0: locks the player,
	/// moves to phase 1 and starts the intro. dialogo is started by name so the skip handler in
	/// OnGUI can stop it with StopCoroutine("dialogo"), which only stops coroutines started that
	/// way.
	/// </summary>
	public void OnTriggerEnter(Collider hit) {
		if (hit.gameObject.tag == "Player" && estado == 0 && controlTrigger == true) {
			controlTrigger = false;
			personaje = GameObject.FindWithTag("Player");
			PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
			PlayerScriptA3L4.desactivar ();
			PlayerScriptA3L4.noautomatico ();
			estado = 1;
			StartCoroutine ("dialogo");
		}
	}
	/// <summary>
	/// Any Player exit, in any phase, puts the player back into automatic mode.
	/// </summary>
	public void OnTriggerExit(Collider hit) {
		if (hit.gameObject.tag == "Player") {
			personaje = GameObject.FindWithTag("Player");
			PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
			PlayerScriptA3L4.automatico ();
		}
	}
	
	/// <summary>
	/// Each frame: advances dialogue on Fire2, reacts to the boss hit flags, then runs the branch
	/// for the current estado.
	/// </summary>
	public void Update () {
		// The whole if/else chain below is the body of this if, so it is checked only on a Fire2
		// press while a dialogue is open; it must stay in step with the identical chain in OnGUI.
		if(Input.GetButtonDown("Fire2") && botonDialogo)
			if(info=="El poder es mío... invocar a los Dioses"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info = "¿El poder? ¿Dónde está Cherry Girl? ¡¡Que le has hecho!!" ;
			}
			else if(info=="¿El poder? ¿Dónde está Cherry Girl? ¡¡Que le has hecho!!"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("bad");
				info = "Yo os invoco, principio y final de todo. Comedores de mundos...";
			}else if(info=="Yo os invoco, principio y final de todo. Comedores de mundos..."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("boss");
				info = "¡¡Apareced Alpha y Omega!!";
				// This intro line starts the boss music and the summoning; invocar moves estado to
				// 2 about 4.5 s later.
				StartCoroutine(reproducirMusica());
				StartCoroutine(invocar());
			}else if(info=="¡¡Apareced Alpha y Omega!!"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("juego");
				info="¡...!";
			}else if(info=="¡...!"){
				audio.PlayOneShot(sonidoAvanzar);
				info="Destruidlo";
			}else if(info=="Destruidlo"){
				// Closing the intro: hands control back, shows the pause menu, timer and scroll,
				// arms triggerAlpha, and slides the panel and skip image off-screen.
				StartCoroutine(esperarDialogo());
				botonDialogo = false;
				personaje = GameObject.FindWithTag("Player");
				PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
				PlayerScriptA3L4.automatico ();
				triggerAlpha.SetActive(true);
				PersonajeA3L4.activarPergamino();
				audio.PlayOneShot(sonidoFinal);
				personaje = GameObject.FindWithTag("Player");
				PlayerScriptA3L4 mover2 = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
				PlayerScriptA3L4.activar();
				PersonajeA3L4 controlador = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.controlDialogo = true;
				info = null;
				objetoPausaA3L4 cod= (objetoPausaA3L4)this.GetComponent("objetoPausaA3L4");
				objetoPausaA3L4.mostrar = true;//Activamos el menu de pausa
				PersonajeA3L4 mostrarTiempo = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.mostrarTiempo = true;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
				iTween.MoveTo(referenciaSkip,iTween.Hash("y",salirFondo-tamFondoy,"easeType","easeInBack","delay",.09f,"speed",1500));
			}else if(info=="Esto no se ha acabado Galrero"){
				audio.PlayOneShot(sonidoAvanzar);
				info="Tras el, Omega";
			}else if(info=="Tras el, Omega"){
				// Closing the middle dialogue: restarts the boss music without the bite sound and
				// moves to estado 4, where Update waits for aparecerAlpha.
				botonDialogo = false;
				reproducirMusica2();
				PlayerScriptA3L4.activar();
				PersonajeA3L4.activarPergamino();
				audio.PlayOneShot(sonidoFinal);
				cambiarCamara("juego");
				personaje = GameObject.FindWithTag("Player");
				PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
				PlayerScriptA3L4.automatico ();
				PersonajeA3L4 controlador = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.controlDialogo = true;
				objetoPausaA3L4 cod= (objetoPausaA3L4)this.GetComponent("objetoPausaA3L4");
				objetoPausaA3L4.mostrar = true;//Activamos el menu de pausa
				PersonajeA3L4 mostrarTiempo = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.mostrarTiempo = true;
				info= null;
				estado = 4;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
			}else if(info=="¿Dónde está Cherry Girl? ¡Responde!"){
				// First step of the closing dialogue: re-enables the player, starts the explosion
				// sequence and moves to estado 6.
				audio.PlayOneShot(sonidoAvanzar);
				personaje = GameObject.FindWithTag("Player");
				PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
				PlayerScriptA3L4.activar ();
				info = "¡Kiah ha ha!";
				StartCoroutine(explotar());
				estado=6;
			}else if(info=="¡Kiah ha ha!"){
				audio.PlayOneShot(sonidoAvanzar);
				// desaparecerBad destroys badguy 0.5 s later.
				StartCoroutine(desaparecerBad());
				info="¡Aghh! Arf... Arf... Arf...";
			}else if(info=="¡Aghh! Arf... Arf... Arf..."){
				audio.PlayOneShot(sonidoAvanzar);
				info = "¿Dónde te has metido?.. ¡¡¡SENSEIII!!!";
			}else if(info=="¿Dónde te has metido?.. ¡¡¡SENSEIII!!!"){
				// Last line: restores the HUD and pause menu, starts the 6 s wait that enables
				// Fire1, plays the victory sound and spawns salida at the player.
				botonDialogo = false;
				PersonajeA3L4.activarPergamino();
				audio.PlayOneShot(sonidoFinal);
				PersonajeA3L4 controlador = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.controlDialogo = true;
				objetoPausaA3L4 cod= (objetoPausaA3L4)this.GetComponent("objetoPausaA3L4");
				objetoPausaA3L4.mostrar = true;//Activamos el menu de pausa
				PersonajeA3L4 mostrarTiempo = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.mostrarTiempo = true;
				info= null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
				StartCoroutine(esperarTiempo());
				audio.PlayOneShot(victoria);
				Instantiate(salida, personaje.transform.position, personaje.transform.rotation);
			}
		
		
		// Update del script de Omega Bossa4
		bossa4 controlBoss = (bossa4)this.GetComponent("bossa4");// Update del script de Alfa bossAlpha

		// Omega hit reaction. bossa4.golpeado is a static flag raised elsewhere; clearing it here
		// makes one hit play one pain animation, and restaurar re-arms hit detection 0.7 s later.
		// Unity's overloaded == makes the null check also skip a destroyed omega.
		if (bossa4.golpeado && inicio && omega !=null) {
			controlAnimacion=true;
			omega.animation.Stop ();
			Debug.Log ("Recibo Daño");
			inicio = false;
			audio.PlayOneShot(dolor);
			omega.animation.PlayQueued ("Danio", QueueMode.PlayNow); // animación 7 Recibe un golpe
			inicio = true;
			bossa4.golpeado = false;
			StartCoroutine(restaurar());
		
		}
		// Same hit reaction for Alpha, re-armed by restaurarAlpha.
		if (bossAlpha.golpeado && inicio2) {
			controlAnimacion2=true;
			alpha.animation.Stop ();
			Debug.Log ("Recibo Daño");
			inicio2 = false;
			audio.PlayOneShot(dolor);
			alpha.animation.PlayQueued ("Danio", QueueMode.PlayNow); // animación 7 Recibe un golpe
			inicio2 = true;
			bossAlpha.golpeado = false;
			StartCoroutine(restaurarAlpha());
		
		}
		// Phase 2: keeps Omega in its attack animation except while a hit is being shown.
		if (estado == 2 && !detenido && !bossa4.golpeado && !controlAnimacion) {
			omega.animation.Play ("Atacando");
		}
		
		// Phase 5 opens the middle dialogue once.
		if (estado == 5 && !detenido && dialogoInt) {
			dialogoInt = false;
			StartCoroutine (dialogoIntermedio ());
			
		}
		
		// Phase 4: aparecerOmega is started every frame but does work only on a frame where
		// aparecerAlpha is set; Alpha attacks unless a hit is being shown.
		if (estado == 4 && !detenido) {
			StartCoroutine(aparecerOmega());
			if (!bossAlpha.golpeado && !controlAnimacion2) {
				alpha.animation.Play ("Atacando");
			}
		}
		
		// Phase 3 is the win: hasGanado is started on each frame until one run finishes and sets
		// estado to 10, about 1.5 s later.
		if (estado == 3) { // hemos eliminado Omega, eliminamos Alpha
			Debug.Log ("ENTRAMOS A ESTADO 3 "+estado);
			StartCoroutine(hasGanado());
		}
		// Phase 8 starts the closing dialogue; dialogoFinal makes only the first start act.
		if (estado == 8) {
			StartCoroutine(dialogo2());
		}
		
	}

	/// <summary>
	/// Waits 6 s after the closing dialogue, then lets PersonajeA3L4 accept Fire1 again; espero2
	/// makes later calls do nothing.
	/// </summary>
	public IEnumerator esperarTiempo() {
		if (espero2) {
			espero2 = false;
			yield return new WaitForSeconds(6);
			PersonajeA3L4.habilitarBotonFire1 = true;
		}
	}

	/// <summary>
	/// Ends the fight: stops the player's bounce, waits 1 s, teleports the player to a fixed point
	/// with manual control, then after 0.5 s returns to the game camera, stops this object's
	/// AudioSource and sets estado to 10.
	/// </summary>
	public IEnumerator hasGanado() {
		Debug.Log ("HEMOS GANADO");
		PlayerScriptA3L4.botarAutomatico = false;
		PlayerScriptA3L4.botar = true;
		yield return new WaitForSeconds(1);
		personaje = GameObject.FindWithTag ("Player");
		PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent ("PlayerScriptA3L4");
		personaje.transform.position = new Vector3(659.9689f, -962.481f, -9432.928f);
		PlayerScriptA3L4.noautomatico();
		PlayerScriptA3L4.activar ();
		yield return new WaitForSeconds(0.5f);
		cambiarCamara("juego");
		if (audio.isPlaying) {
			audio.Stop();
		}
		estado = 10;
	}
	
	// Reanuda el juego con normalidad
	public IEnumerator reanudar(){
		// Clearing detenido re-enables Update's phase branches.
		yield return new WaitForSeconds (5);
		detenido = false;//En este caso, dejamos al personaje que siga moviendose
	}
	
	//Primer dialogo antes del enfrentamiento con Alpha
	public IEnumerator dialogo(){
		// Mostramos la info del introduccion
		PersonajeA3L4.bloquearPause = false;
		// Order matters: botonDialogo is set before info holds a line, so Fire2 presses during the
		// 4 s lead-in match no branch, and the first line appears only after the panel has slid
		// in.
		botonDialogo = true;
		PersonajeA3L4.desactivarPergamino();
		PersonajeA3L4 controlador = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
		PersonajeA3L4.controlDialogo = false;
		objetoPausaA3L4 cod= (objetoPausaA3L4)this.GetComponent("objetoPausaA3L4");
		objetoPausaA3L4.mostrar = false;
		PersonajeA3L4 ocultarTiempo = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
		PersonajeA3L4.mostrarTiempo = false;
		Arriba.animation.Stop ();
		cambiarCamara("General");
		yield return new WaitForSeconds(3);
		iTween.MoveTo(referenciaFondo,iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0f,"speed",1500));
		iTween.MoveTo(referenciaSkip,iTween.Hash("y",entrarFondo+tamFondoy*1.1f,"easeType","easeOutBack","delay",0f,"speed",1500));
		yield return new WaitForSeconds(1);
		info = "El poder es mío... invocar a los Dioses";
	}
	/// <summary>
	/// Middle dialogue, started once from phase 5: locks the player, hides the HUD and pause menu,
	/// then after 2 s slides only the panel in (the skip image stays off-screen) and after 1 more
	/// second sets the first line.
	/// </summary>
	public IEnumerator dialogoIntermedio(){
		botonDialogo = true;
		PersonajeA3L4.desactivarPergamino();
		personaje = GameObject.FindWithTag("Player");
		PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
		PlayerScriptA3L4.desactivar();
		PlayerScriptA3L4.noautomatico ();
		PersonajeA3L4 controlador = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
		PersonajeA3L4.controlDialogo = false;
		objetoPausaA3L4 cod= (objetoPausaA3L4)this.GetComponent("objetoPausaA3L4");
		objetoPausaA3L4.mostrar = false;
		PersonajeA3L4 ocultarTiempo = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
		PersonajeA3L4.mostrarTiempo = false;
		Arriba.animation.Stop ();
		yield return new WaitForSeconds(2);
		iTween.MoveTo(referenciaFondo,iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0f,"speed",1500));
		yield return new WaitForSeconds(1);
		info = "Esto no se ha acabado Galrero";
	}
	
	// segundo dialogo despues de derrotar al jefe
	public IEnumerator dialogo2(){
		// Closing dialogue: same hiding steps with the bad2 camera, 3 s before the panel slides in
		// and 1 s more before the first line. info is cleared first so the previous text is not
		// shown during the wait.
		if (dialogoFinal) {
			botonDialogo=true;
			dialogoFinal = false;
			info = null;
			cambiarCamara ("bad2");
			PersonajeA3L4 ocultarTiempo = (PersonajeA3L4)this.GetComponent ("PersonajeA3L4");
			PersonajeA3L4.mostrarTiempo = false;
			personaje = GameObject.FindWithTag ("Player");
			PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent ("PlayerScriptA3L4");
			PlayerScriptA3L4.noautomatico ();
			PlayerScriptA3L4.desactivar ();
			PersonajeA3L4 controlador = (PersonajeA3L4)this.GetComponent ("PersonajeA3L4");
			PersonajeA3L4.controlDialogo = false;
			objetoPausaA3L4 cod = (objetoPausaA3L4)this.GetComponent ("objetoPausaA3L4");
			objetoPausaA3L4.mostrar = false;
			Arriba.animation.Stop ();
			yield return new WaitForSeconds (3);
			iTween.MoveTo (referenciaFondo, iTween.Hash ("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
			yield return new WaitForSeconds (1);
			info = "¿Dónde está Cherry Girl? ¡Responde!";
		}
	}

	//Controlamos el dibujado de todo lo referente al GUI
	public void OnGUI(){
		// fontSize is written into the aspecto2 skin asset on each GUI pass, so the size chosen in
		// Start applies wherever that skin is used.
		aspecto2.label.fontSize = tamFontInfo;
		// Aspecto del foco
		GUI.skin= aspecto2;
		
		// && binds tighter than ||, so a click on the skip image runs this branch regardless of
		// botonDialogo. Only the Start button is gated by it, and by the intro's phases (1, or 2
		// once invocar has run), so the middle and closing dialogues are not skipped.
		if (GUI.Button(new Rect (referenciaSkip.transform.position.x, referenciaSkip.transform.position.y, Skip.width*tamSkip, Skip.height*tamSkip), Skip, "Label")|| Input.GetButtonDown("Start") && botonDialogo && estado < 3 ){
			// Skip: does what the last intro line does, plus starting the music and the summoning
			// and switching to the game camera, so the fight begins as if the intro had been read
			// through.
			StopCoroutine("dialogo");
			StartCoroutine(esperarDialogo());
			botonDialogo = false;
			PersonajeA3L4.activarPergamino();
			audio.PlayOneShot(sonidoFinal);
			cambiarCamara("juego");
			iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
			iTween.MoveTo(referenciaSkip,iTween.Hash("y",salirFondo-tamFondoy,"easeType","easeInBack","delay",.09f,"speed",1500));
			StartCoroutine(reproducirMusica());
			StartCoroutine(invocar());
			info = null;
			personaje = GameObject.FindWithTag("Player");
			PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
			PlayerScriptA3L4.activar();
			PlayerScriptA3L4.automatico();
			objetoPausaA3L4 cod= (objetoPausaA3L4)this.GetComponent("objetoPausaA3L4");
			objetoPausaA3L4.mostrar = true;//Activamos el menu de pausa
			PersonajeA3L4 mostrarTiempo = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
			PersonajeA3L4.mostrarTiempo = true;
			PersonajeA3L4 controlador = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
			PersonajeA3L4.controlDialogo = true;
			triggerAlpha.SetActive(true);
		}
			
		//Generamos el fondonegro del texto superior
		if (GUI.Button (new Rect (referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy),texturaFondo,"Label")){
			if(info=="El poder es mío... invocar a los Dioses"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("galrero");
				info = "¿El poder? ¿Dónde está Cherry Girl? ¡¡Que le has hecho!!" ;
			}
			else if(info=="¿El poder? ¿Dónde está Cherry Girl? ¡¡Que le has hecho!!"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("bad");
				info = "Yo os invoco, principio y final de todo. Comedores de mundos...";
			}else if(info=="Yo os invoco, principio y final de todo. Comedores de mundos..."){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("boss");
				info = "¡¡Apareced Alpha y Omega!!";
				StartCoroutine(reproducirMusica());
				StartCoroutine(invocar());
			}else if(info=="¡¡Apareced Alpha y Omega!!"){
				audio.PlayOneShot(sonidoAvanzar);
				cambiarCamara("juego");
				info="¡...!";
			}else if(info=="¡...!"){
				audio.PlayOneShot(sonidoAvanzar);
				info="Destruidlo";
			}else if(info=="Destruidlo"){
				StartCoroutine(esperarDialogo());
				botonDialogo = false;
				personaje = GameObject.FindWithTag("Player");
				PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
				PlayerScriptA3L4.automatico ();
				triggerAlpha.SetActive(true);
				PersonajeA3L4.activarPergamino();
				audio.PlayOneShot(sonidoFinal);
				personaje = GameObject.FindWithTag("Player");
				PlayerScriptA3L4 mover2 = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
				PlayerScriptA3L4.activar();
				PersonajeA3L4 controlador = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.controlDialogo = true;
				info = null;
				objetoPausaA3L4 cod= (objetoPausaA3L4)this.GetComponent("objetoPausaA3L4");
				objetoPausaA3L4.mostrar = true;//Activamos el menu de pausa
				PersonajeA3L4 mostrarTiempo = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.mostrarTiempo = true;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
			iTween.MoveTo(referenciaSkip,iTween.Hash("y",salirFondo-tamFondoy,"easeType","easeInBack","delay",.09f,"speed",1500));
			}else if(info=="Esto no se ha acabado Galrero"){
				audio.PlayOneShot(sonidoAvanzar);
				info="Tras el, Omega";
			}else if(info=="Tras el, Omega"){
				botonDialogo = false;
				reproducirMusica2();
				PlayerScriptA3L4.activar();
				PersonajeA3L4.activarPergamino();
				audio.PlayOneShot(sonidoFinal);
				cambiarCamara("juego");
				personaje = GameObject.FindWithTag("Player");
				PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
				PlayerScriptA3L4.automatico ();
				PersonajeA3L4 controlador = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.controlDialogo = true;
				objetoPausaA3L4 cod= (objetoPausaA3L4)this.GetComponent("objetoPausaA3L4");
				objetoPausaA3L4.mostrar = true;//Activamos el menu de pausa
				PersonajeA3L4 mostrarTiempo = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.mostrarTiempo = true;
				info= null;
				estado = 4;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
			}else if(info=="¿Dónde está Cherry Girl? ¡Responde!"){
				audio.PlayOneShot(sonidoAvanzar);
				personaje = GameObject.FindWithTag("Player");
				PlayerScriptA3L4 mover = (PlayerScriptA3L4)personaje.GetComponent("PlayerScriptA3L4");
				PlayerScriptA3L4.activar ();
				info = "¡Kiah ha ha!";
				StartCoroutine(explotar());
				estado=6;
			}else if(info=="¡Kiah ha ha!"){
				audio.PlayOneShot(sonidoAvanzar);
				StartCoroutine(desaparecerBad());
				info="¡Aghh! Arf... Arf... Arf...";
			}else if(info=="¡Aghh! Arf... Arf... Arf..."){
				audio.PlayOneShot(sonidoAvanzar);
				info = "¿Dónde te has metido?.. ¡¡¡SENSEIII!!!";
			}else if(info=="¿Dónde te has metido?.. ¡¡¡SENSEIII!!!"){
				botonDialogo = false;
				PersonajeA3L4.activarPergamino();
				audio.PlayOneShot(sonidoFinal);
				PersonajeA3L4 controlador = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.controlDialogo = true;
				objetoPausaA3L4 cod= (objetoPausaA3L4)this.GetComponent("objetoPausaA3L4");
				objetoPausaA3L4.mostrar = true;//Activamos el menu de pausa
				PersonajeA3L4 mostrarTiempo = (PersonajeA3L4)this.GetComponent("PersonajeA3L4");
				PersonajeA3L4.mostrarTiempo = true;
				info= null;
				iTween.MoveTo(referenciaFondo,iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",.09f,"speed",1500));
				StartCoroutine(esperarTiempo());
				audio.PlayOneShot(victoria);
				Instantiate(salida, personaje.transform.position, personaje.transform.rotation);
			}
			}
		// Generamos la textura de fondo del texto superior 
		GUI.DrawTexture(
			new Rect (referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), // Area
			texturaFondo); // Textura

		// Imprimimos el texto
		GUI.Label(
			new Rect (referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy),
			info);

		// Aspecto del GUI
		GUI.skin = aspecto;
	}
	

	/// <summary>
	/// Turns pause blocking back on 4 s after the intro closes; espero makes only the first call
	/// act, so the skip and the last intro line cannot both arm it.
	/// </summary>
	public IEnumerator esperarDialogo(){
		if (espero) {
			espero=false;
			yield return new WaitForSeconds(4);
			PersonajeA3L4.bloquearPause = true;
		}
	}
	/// <summary>
	/// Plays the boss music on the game camera's AudioSource, then 4.7 s later the bite sound from
	/// bocaMordida.
	/// </summary>
	public IEnumerator reproducirMusica(){
		((AudioSource)camaraJuego.GetComponent(typeof(AudioSource))).audio.clip = musicaBoss;
		((AudioSource)camaraJuego.GetComponent(typeof(AudioSource))).audio.Play();
		yield return new WaitForSeconds (4.7f);
		((AudioSource)bocaMordida.GetComponent (typeof(AudioSource))).audio.clip = mordida;
		((AudioSource)bocaMordida.GetComponent (typeof(AudioSource))).audio.Play ();
	}
	/// <summary>
	/// Music only, called directly rather than as a coroutine at the end of the middle dialogue.
	/// </summary>
	public void reproducirMusica2(){
		((AudioSource)camaraJuego.GetComponent(typeof(AudioSource))).audio.clip = musicaBoss;
		((AudioSource)camaraJuego.GetComponent(typeof(AudioSource))).audio.Play();
	}

	/// <summary>
	/// Lowers this object's volume to 0.7, which also affects later PlayOneShot calls on it, plays
	/// the teleport sound and effect at badguy, then destroys badguy after 0.5 s.
	/// </summary>
	public IEnumerator desaparecerBad(){
		audio.volume = 0.7f;
		audio.PlayOneShot (teletransportador);
		Instantiate(teletransporte, badguy.transform.position, Quaternion.Euler(new Vector3(0,0,0)));
		yield return new WaitForSeconds (0.5f);
		Destroy (badguy);
	}

	/// <summary>
	/// Timed explosion burst around the player, run once through explota. Offsets from the player:
	/// at t=0 three blasts at (-2, +1, +3); at t=1 a giant one on the player; at t=1.5 two at (-1,
	/// +2, +4), with smoke on and Arriba's texture swapped; at t=2.5 a giant one on the player and
	/// one whose z follows alpha; at t=3 one more. Sounds use camaraBad2's AudioSource, the camera
	/// dialogo2 made active.
	/// </summary>
	public IEnumerator explotar(){
		if (explota) {
			// All three components are assigned before first use, which satisfies C# definite
			// assignment for the struct.
			Vector3 vectorP;
			explota = false;
			personaje = GameObject.FindWithTag ("Player");
			vectorP.x = personaje.transform.position.x-2;
			vectorP.z = personaje.transform.position.z+3;
			vectorP.y = personaje.transform.position.y+1;
			camaraBad2.audio.PlayOneShot (explosionMultiple);
			Instantiate (explosionGigante, vectorP, Quaternion.Euler (0, 0, 0));
			Instantiate (explosionGrande, vectorP, Quaternion.Euler (0, 0, 0));
			Instantiate (explosionGigante, vectorP, Quaternion.Euler (0, 0, 0));
			yield return new WaitForSeconds (1);
			camaraBad2.audio.PlayOneShot (sonidoExplosion);
			Instantiate (explosionGigante, personaje.transform.position, Quaternion.Euler (0, 0, 0));
			vectorP.x = personaje.transform.position.x-1;
			vectorP.z = personaje.transform.position.z+4;
			vectorP.y = personaje.transform.position.y+2;
			yield return new WaitForSeconds (0.5f);
			humo.SetActive (true);
			GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex",destrozado);
			Instantiate (explosionGrande, vectorP, Quaternion.Euler (0, 0, 0));
			Instantiate (explosionGrande, vectorP, Quaternion.Euler (0, 0, 0));
			yield return new WaitForSeconds (1);
			Instantiate (explosionGigante, personaje.transform.position, Quaternion.Euler (0, 0, 0));
			// y is not reassigned, so it keeps the +2 offset from the previous step.
			vectorP.x = personaje.transform.position.x-2;
			vectorP.z = alpha.transform.position.z+3;
			Instantiate (explosionGrande, vectorP, Quaternion.Euler (0, 0, 0));
			yield return new WaitForSeconds (0.5f);
			Instantiate (explosionGrande, vectorP, Quaternion.Euler (0, 0, 0));
			yield return new WaitForSeconds(2);
						}
	}

	// Este es el común a todos los Bosses
	public IEnumerator invocar(){
		// Summoning timeline: glows at two fixed points at t=1 s, ice blasts 3 units higher plus a
		// teleport between them at 2 s, bosses shown at 2.5 s, and estado 2 at 4.5 s, which starts
		// Omega's attack loop in Update.
		yield return new WaitForSeconds (1);
		audio.PlayOneShot(sonido_resplandor);
		Instantiate (resplandor, new Vector3(620.6119f, 129.5640f, 626.0173f), Quaternion.Euler (new Vector3 (0, 0, 0)));
		Instantiate (resplandor, new Vector3(641.1883f, 129.5640f,  626.0173f), Quaternion.Euler (new Vector3 (0, 0, 0)));
		yield return new WaitForSeconds (1);
		Instantiate (explosionHielo, new Vector3(620.6119f, 132.5640f, 626.0173f), Quaternion.Euler (new Vector3 (0, 0, 0)));
		Instantiate (explosionHielo, new Vector3(641.1883f, 132.5640f,  626.0173f), Quaternion.Euler (new Vector3 (0, 0, 0)));
		Instantiate (teletransporte, new Vector3(630.7414f, 126.7701f, 630.2234f), Quaternion.Euler (new Vector3 (0, 0, 0)));
		yield return new WaitForSeconds (0.5f);
		// cambio la posición del malo y hago visibles a omega y alpha
		badguy.transform.position = new Vector3(674.8083f, -975.038f, -9515.411f);
		badguy.transform.rotation = Quaternion.Euler(new Vector3(-90, 180, 0));
		omega.SetActive (true);
		alpha.SetActive (true);
		omega.animation.Play ("reposo2");
		alpha.animation.Play ("reposo2");
		yield return new WaitForSeconds (2);
		// cambio de camara
		PlayerScriptA3L4.cambiarOrientacion = true;
		estado = 2;
		
	}
	/// <summary>
	/// 0.7 s after an Omega hit, lets its attack animation resume and sets MatarBoss4.primer again
	/// if an object tagged boss exists.
	/// </summary>
	public IEnumerator restaurar(){
		yield return new WaitForSeconds (0.7f);
		controlAnimacion = false;
		head = GameObject.FindWithTag ("boss");
		if (head!=null) {
			MatarBoss4 controlGolpe = (MatarBoss4)head.GetComponent ("MatarBoss4");
			MatarBoss4.primer = true;
		}
		
	}
	/// <summary>
	/// Alpha's counterpart of restaurar: after 0.7 s frees the attack animation and sets
	/// MatarBoss4alpha.primerOmega if an object tagged boss exists.
	/// </summary>
	public IEnumerator restaurarAlpha(){
		yield return new WaitForSeconds (0.7f);
		controlAnimacion2 = false;
		headAlpha = GameObject.FindWithTag ("boss");
		if (headAlpha!=null) {
			MatarBoss4alpha controlGolpe2 = (MatarBoss4alpha)headAlpha.GetComponent ("MatarBoss4alpha");
			MatarBoss4alpha.primerOmega = true;
			Debug.Log ("RESTAURAMOS VARIABLE PARA QUE PODAMOS SEGUIR GOLPEANDO "+MatarBoss4alpha.primerOmega);
		}
		
	}
	/// <summary>
	/// Runs only while aparecerAlpha is set, and clears it at once, so the every-frame start
	/// from Update spawns once.
	/// </summary>
	public IEnumerator aparecerOmega(){
		// Alpha is placed 15 units ahead of the player on z, and the ice blast is offset from that
		// point by (-0.3881, -1.436, -3.9827).
		Vector3 aux;
		if (aparecerAlpha) {
			aparecerAlpha=false;
			audio.PlayOneShot(sonido_resplandor);
			((AudioSource)bocaOmega.GetComponent (typeof(AudioSource))).audio.clip = mordida;
			((AudioSource)bocaOmega.GetComponent (typeof(AudioSource))).audio.Play ();
			personaje = GameObject.FindWithTag("Player");
			aux = personaje.transform.position;
			aux.z= personaje.transform.position.z+15;
			alpha.transform.position = aux;
			aux.x = aux.x-0.3881f;
			aux.y = aux.y-1.436f;
			aux.z = aux.z-3.9827f;
			Instantiate(explosionHielo, aux, Quaternion.Euler(new Vector3(0,0,0)));
			yield return new WaitForSeconds(0.5f);
			alpha.SetActive(true);
			triggerOmega.SetActive(true);
		}
	}
	
	/// <summary>
	/// Activates exactly one of the seven cameras and deactivates the rest. Names are
	/// case-sensitive ("General" is capitalised, "boss" selects camaraDioses), and an unknown name
	/// changes nothing.
	/// </summary>
	public void cambiarCamara(string camara){
		switch (camara) {
		case "juego":
			camaraJuego.active = true;
			camaraBad.active = false;
			camaraDioses.active = false;
			camaraGalrero.active = false;
			camaraGeneral.active = false;
			camaraOmega.active = false;
			camaraBad2.active = false;
			break;
		case "bad":
			camaraJuego.active = false;
			camaraBad.active = true;
			camaraDioses.active = false;
			camaraGalrero.active = false;
			camaraGeneral.active = false;
			camaraOmega.active = false;
			camaraBad2.active = false;
			break;
		case "galrero":
			camaraJuego.active = false;
			camaraBad.active = false;
			camaraDioses.active = false;
			camaraGalrero.active = true;
			camaraGeneral.active = false;
			camaraOmega.active = false;
			camaraBad2.active = false;
			break;
		case "boss":
			camaraJuego.active = false;
			camaraBad.active = false;
			camaraDioses.active = true;
			camaraGalrero.active = false;
			camaraGeneral.active = false;
			camaraOmega.active = false;
			camaraBad2.active = false;
			break;
		case "General":
			camaraJuego.active = false;
			camaraBad.active = false;
			camaraDioses.active = false;
			camaraGalrero.active = false;
			camaraGeneral.active = true;
			camaraOmega.active = false;
			camaraBad2.active = false;
			break;
		case "omega":
			camaraJuego.active = false;
			camaraBad.active = false;
			camaraDioses.active = false;
			camaraGalrero.active = false;
			camaraGeneral.active = false;
			camaraOmega.active = true;
			camaraBad2.active = false;
			break;
		case "bad2":
			camaraJuego.active = false;
			camaraBad.active = false;
			camaraDioses.active = false;
			camaraGalrero.active = false;
			camaraGeneral.active = false;
			camaraOmega.active = false;
			camaraBad2.active = true;
			break;
		}
	}
}
