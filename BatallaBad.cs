/*
 * Runs a boss encounter as a state machine kept in the static estado. In state 0 it waits for the
 * player to enter the trigger, 1 plays a timed camera tour and an intro dialogue, 2 is the fight,
 * and 5 follows the boss's last lines. Other scripts move it to 3, 4 and 6 to reset, open the
 * boss's lines or open the closing lines. Update polls estado and the hit flags shared through
 * VidaBadGuy, PersonajeBad and objetoPausaA3L6 statics, starting one coroutine per phase. Dialogue
 * is a chain of exact string matches on info, advanced by Fire2 in Update or by a click on the box
 * in OnGUI, so both copies must stay in step. When the PlayerPrefs key UsoResucitar reads 1, Awake
 * and Start skip the intro and resume the fight with the saved boss life.
 */
using UnityEngine;
using System.Collections;

//************ Nueva Batalla (Cuando se terminó el juego) *********

[System.Serializable]
public class BatallaBad : MonoBehaviour {
	
	public Camera cam1;
	public Camera cam2;
	public Camera cam3;
	public Camera camaraJuego; //NO SE PARA QUE LO USO!
	public Camera camGeneral;
	public Camera camGeneralFinal;
	public Camera camaraGalrero;
	public Camera camaraGalreroFinal;
	public Camera camMuerteBad;
	public Camera camaraBatalla;
	/// <summary>
	/// Phase shared with other scripts: 0 wait for trigger, 1 intro, 2 fight, 3 reset back to 0, 4
	/// boss lines, 5 after the boss lines, 6 closing lines.
	/// </summary>
	public static  int estado;
	/// <summary>
	/// Its transform position is read as the dialogue box's GUI x and y, not as a world position,
	/// so iTween can slide the box.
	/// </summary>
	public GameObject referenciaFondo; //Objeto de Referencia ¿paginas en el cd?
	public GUISkin aspecto; //Estilo de GUI ¿Paginas en el cd?
	public Texture texturaFondo; //Aspecto del dialogo
	public GameObject cajas;
	string info; //Dialogo
	float aleatorio;
	private GameObject personaje;
	public Rigidbody salida;
	public Rigidbody ballesta;
	public Rigidbody fireball;
	/// <summary>
	/// True for 5 seconds after boxes drop; while set, Update rolls no attacks.
	/// </summary>
	bool detenido;
	public GameObject teletransporte;
	public GameObject enemigo;
	public Texture galreroTriste;
	public Texture galreroCerrado;
	public Texture badDestrozado;
	public Texture badRisa;
	public GameObject luzGalrero;
	public GameObject bad;
	public GameObject contenedorBad;
	/// <summary>
	/// Set by restaurar 2 seconds after a hit; Update starts aparecer while it is true, and
	/// aparecer clears it at once.
	/// </summary>
	bool desaparezco = false;
	public GameObject Arriba;
	public AudioClip victoria;
	public AudioClip sonido_ballesta;
	public GameObject triggerbad;
	public AudioClip dolor;
	public AudioClip musicaBoss;
	public AudioClip dragon;
	private float ancho;
	private float alto;
	private float tamFondox; //Variable con el tamaño en x de la caja de referencia
	private float tamFondoy; //Variable con el tamaño en y de la caja de referencia
	private int tamFontInfo;
	/// <summary>
	/// Target y values for the box: entrarFondo shows it near the top, and salirFondo equals
	/// -tamFondoy, so the box sits fully above the screen.
	/// </summary>
	private float entrarFondo;
	private float salirFondo;
	public GUISkin aspecto2;
	bool inicio = true;
	bool inicio3 = true;
	bool inicio2 = true;
	bool cambioCamBatalla = true;
	/// <summary>
	/// Stays true while the intro may run; the skip button, QuitarSkip and the resumed path in
	/// Awake clear it.
	/// </summary>
	bool quitar = true;
	public Texture Skip;//Imagen de boton para quitar la secuencia de la batalla
	private float tamSkip;
	/// <summary>
	/// Empty GameObject made in Start whose position holds the skip button's GUI coordinates.
	/// </summary>
	private GameObject referenciaSkip;
	public static bool dialogoBatalla = true;
	private GameObject ballestaBad;
	public AudioClip teleportador;
	/// <summary>
	/// Lets Fire2 advance the dialogue; each dialogue coroutine sets it and each final line clears
	/// it.
	/// </summary>
	bool botonDialogo = true;
	bool espero2 = true;
	public AudioClip sonidoAvanzar;
	public AudioClip sonidoFinal;
	public GameObject musica;
	bool espero = true;
	
	/// <summary>
	/// When UsoResucitar reads 1 it puts the scene straight into the fight: player control and boss
	/// music on, HUD flags shown, estado 2 and the battle camera. A missing key also reads as 1.
	/// Awake runs before Start, and Start writes the key to 0 only after both reads, so both take
	/// the resumed path together.
	/// </summary>
	public virtual void Awake(){
		if(PlayerPrefs.GetInt("UsoResucitar",1)==1){
			enabled = true;
			Debug.Log("ENTRA EN RESUCITAR");
			quitar = false;
			personaje = GameObject.FindWithTag ("Player");
			// Stops whatever the player's AudioSource is playing before its clip is swapped to
			// musicaBoss below.
			personaje.GetComponent(typeof(AudioSource)).audio.Stop();
			musica.active = true;
			PersonajeBad.activarPergamino();
			PlayerScript moverPlayer = (PlayerScript) personaje.GetComponent("PlayerScript");
			PlayerScript.activar(); //puedo moverme
			personaje.GetComponent(typeof(AudioSource)).audio.clip = musicaBoss;
			personaje.GetComponent(typeof(AudioSource)).audio.Play();
			PersonajeBad noDialogo = (PersonajeBad) this.GetComponent("PersonajeBad");
			dialogoBatalla = false;
			PersonajeBad.controlDialogo = true;
			objetoPausaA3L6 Pausar = (objetoPausaA3L6)GetComponent("objetoPausaA3L6");
			objetoPausaA3L6.mostrar = true; //muestro dialogo
			VidaBadGuy vidaBad = (VidaBadGuy) GetComponent("VidaBadGuy");
			VidaBadGuy.mostrar = true;
			PersonajeBad mostrarTiempo = (PersonajeBad) this.GetComponent("PersonajeBad");
			PersonajeBad.mostrarTiempo = true;
			// A null info empties the label and makes every dialogue case in Update and OnGUI
			// miss.
			info = null;
			estado=2;
			luzGalrero.SetActive(false);
			cambiarCamara("batalla");
			triggerbad.SetActive(true);
			Debug.Log("estado awake "+estado);
		}
	}
	
	
	 /// <summary>
	 /// Lays out the box and skip button from the screen size, then takes the resumed or the normal
	 /// path. GUI y grows downward, so a negative y parks an element above the top edge. Example at
	 /// 1280x720: tamFondox 800, tamFondoy 135, box x 160 and y -135, entrarFondo 45, salirFondo
	 /// -135, skip x about 4.98.
	 /// </summary>
	 public virtual void  Start (){ 
		ancho = Screen.width;
		alto = Screen.height;
		referenciaSkip = new GameObject();
		VidaBadGuy vidaBad;
		objetoPausaA3L6 mostrarTiempo;
		PersonajeBad mostrar;
		Vector3 posSkip = referenciaSkip.transform.position;
		posSkip.x = (ancho/72) - (ancho/100);
		// Starts the skip button one image height plus ancho/256 above the top edge, out of view.
		posSkip.y = -Skip.height - (ancho/256);
		referenciaSkip.transform.position = posSkip;
		tamFondox = (ancho*10)/16; //Calculo del tamaño de la caja de referencia en x
		tamFondoy = (alto*3)/16; //Calculo del tamaño de la caja de referencia en y
		Vector3 posFondo = referenciaFondo.transform.position;
		posFondo.x = (ancho/4) - (ancho/8); 
		posFondo.y = -tamFondoy; 
		referenciaFondo.transform.position = posFondo;
		entrarFondo = alto/16;
		salirFondo = -tamFondoy;
		tamFontInfo = 42;
		tamSkip=1;

		// Widths under 900 shrink the text to 32 and the skip image to half size; widths over 1500
		// enlarge both.
		if (ancho < 900) { 
			tamFontInfo = 32; //Caja de 900x301
			tamSkip=.5f;
		}
		if (ancho > 1500) {
			tamFontInfo = 62; //Caja de 1500x501
			tamSkip=1.25f;
		}
		// Exact widths 960 and 1024 are not under 900, so the font stays 42. They also nudge the
		// box left by ancho/64 and put the skip button at ancho/128. At 960 that gives box x 105
		// and skip x 7.5.
		if (ancho == 960 || ancho == 1024) { //Caja de 960x320
			tamSkip=.6f;
			posFondo = referenciaFondo.transform.position;
			posFondo.x = (ancho/4) - (ancho/8) - (ancho/64);
			referenciaFondo.transform.position = posFondo;
			posSkip = referenciaSkip.transform.position;
			posSkip.x=(ancho/128);
			referenciaSkip.transform.position = posSkip;
		}
		// Resumed path: the key is written back to 0 so the next load starts normally, and the
		// boss life comes from the vidaBad key.
		if(PlayerPrefs.GetInt("UsoResucitar",1)==1){ //Code danger
			PlayerPrefs.SetInt("UsoResucitar",0);
			estado=2;
			enabled = true;
			// The box and the skip button leave as after the intro, once their layout is known.
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed",1500));
			iTween.MoveTo(referenciaSkip, iTween.Hash("y", salirFondo-tamFondoy, "easeType", "easeInBack", "delay", .09f, "speed",1500));
			VidaBadGuy.vida = PlayerPrefs.GetInt("vidaBad");
			Debug.Log("Vida Bad Guy "+VidaBadGuy.vida);
		}
		else{ //normal
			// Normal path: waits in estado 0 with boss life 5 and the boss HUD and timer hidden.
			estado = 0;
			PersonajeBad.desactivarPergamino();
			vidaBad = (VidaBadGuy) GetComponent("VidaBadGuy");
			VidaBadGuy.vida = 5;
			VidaBadGuy.mostrar = false;
			mostrarTiempo = (objetoPausaA3L6) GetComponent("objetoPausaA3L6");
			objetoPausaA3L6.mostrar = false;
			mostrar = (PersonajeBad) this.GetComponent("PersonajeBad");
			PersonajeBad.mostrarTiempo = false;
			// Slides the skip button in a tenth of the box height below entrarFondo; at 720 high
			// that is y 58.5.
			iTween.MoveTo(referenciaSkip, iTween.Hash("y", entrarFondo+tamFondoy*.1f, "easeType", "easeOutBack", "delay", 0f, "speed",1500));
		}
	} 
	
	/// <summary>
	/// The player's entry starts the intro only in estado 0. Moving to 1 at once keeps later
	/// entries from starting a second secuencia.
	/// </summary>
	public virtual void  OnTriggerEnter ( Collider hit  ){ 
		if (hit.gameObject.tag == "Player" && estado==0 ){ //si el player toca el triger y el estado es 0
			personaje = GameObject.FindWithTag ("Player");
			PlayerScript moverPlayer = (PlayerScript) personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();	 //no puede moverse
			estado = 1;
			StartCoroutine(secuencia());
		} 
	} 

	/// <summary>
	/// Reaction to a hit on the boss. golpeado is cleared first so Update does not start this again
	/// next frame. The boss and its trigger are hidden, and 2 seconds later desaparezco tells
	/// Update to start aparecer.
	/// </summary>
	public virtual IEnumerator  restaurar (){ 
		VidaBadGuy vidaBad = (VidaBadGuy) GetComponent("VidaBadGuy");
		inicio=false;
		VidaBadGuy.golpeado = false; //le doy valor falso al golpe
		audio.PlayOneShot(dolor);
		inicio=true;
		CuchilloBad.primer = true;
		triggerbad.SetActive(false);
		contenedorBad.SetActive(false);
		yield return new WaitForSeconds (2);
		desaparezco = true;
	} 
	
	/// <summary>
	/// Clears desaparezco first so Update, which checks it every frame, starts this only once.
	/// Random.Range with int arguments excludes the maximum, so x is a whole number 81 to 104 and z
	/// 295 to 328, at a fixed height. The teleport effect shows for 4 seconds; the trigger and the
	/// enemy return after the first 2.
	/// </summary>
	public virtual IEnumerator  aparecer (){ 
		VidaBadGuy vidaBad = (VidaBadGuy) GetComponent("VidaBadGuy");
		desaparezco = false;
		float auxX = 0;
		float auxZ = 0;
		auxX = Random.Range (81, 105);
		auxZ = Random.Range (295, 329);
		Vector3 posBad = contenedorBad.transform.position;
		posBad.x = auxX;
		posBad.z = auxZ;
		posBad.y = -2.711472f;
		contenedorBad.transform.position = posBad;
		audio.PlayOneShot(teleportador);
		contenedorBad.SetActive(true);
		teletransporte.SetActive(true);
		enemigo.SetActive(false);
		yield return new WaitForSeconds (2);
		triggerbad.SetActive(true);
		enemigo.SetActive(true);
		yield return new WaitForSeconds (2);
		teletransporte.SetActive(false);
	} 


	/// <summary>
	/// Each frame it advances dialogue on Fire2, starts the phase coroutines, handles hits and
	/// reappearance, and in estado 2 rolls a boss attack.
	/// </summary>
	public virtual void  Update (){ 
		bool cnv = true;
		//******ATENCIÓN: PARTE NUEVA*****
		if (Input.GetButtonDown("Fire2")  && botonDialogo){
			if( info == "Ushi deshi..."){
				audio.PlayOneShot(sonidoAvanzar);
				info = "Te mataré Sensei, lo juro";
			}else if(info == "Te mataré Sensei, lo juro"){
				audio.PlayOneShot(sonidoAvanzar);
				info = "... Que sólo quede uno, pues.";				
			}else if(info == "... Que sólo quede uno, pues."){
				audio.PlayOneShot(sonidoAvanzar);
				info = "¡¡¡VAMOS!!!";				
			}else if(info == "¡¡¡VAMOS!!!"){
				StartCoroutine(esperarDialogo());
				botonDialogo = false;
				personaje.GetComponent(typeof(AudioSource)).audio.Stop();
				musica.active = true;
				audio.PlayOneShot(sonidoFinal);
				PersonajeBad.activarPergamino();
				personaje = GameObject.FindWithTag ("Player");
				PlayerScript moverPlayer = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar(); //puedo moverme
				personaje.GetComponent(typeof(AudioSource)).audio.clip = musicaBoss;
				personaje.GetComponent(typeof(AudioSource)).audio.Play();
				PersonajeBad noDialogo = (PersonajeBad) this.GetComponent("PersonajeBad");
				dialogoBatalla = false;
				PersonajeBad.controlDialogo = true;
				objetoPausaA3L6 Pausar = (objetoPausaA3L6)GetComponent("objetoPausaA3L6");
				objetoPausaA3L6.mostrar = true; //muestro dialogo
				VidaBadGuy vidaBad = (VidaBadGuy) GetComponent("VidaBadGuy");
				VidaBadGuy.mostrar = true;
				PersonajeBad mostrarTiempo = (PersonajeBad) this.GetComponent("PersonajeBad");
				PersonajeBad.mostrarTiempo = true;
				info = null;
				estado=2;
				luzGalrero.SetActive(false);
				cambiarCamara("batalla");
				triggerbad.SetActive(true);
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed",1500));
				iTween.MoveTo(referenciaSkip, iTween.Hash("y", salirFondo-tamFondoy, "easeType", "easeInBack", "delay", .09f, "speed",1500));
			}else if(info == "Argg... argg... argg"){
				audio.PlayOneShot(sonidoAvanzar);
				enemigo.renderer.material.SetTexture("_MainTex", badRisa);
				info = "Kiag ha ha";
			}else if(info == "Kiag ha ha"){
				audio.PlayOneShot(sonidoAvanzar);
				info = "No importa que acabes conmigo, ella nunca volverá";
			}else if(info == "No importa que acabes conmigo, ella nunca volverá"){
				audio.PlayOneShot(sonidoAvanzar);
				enemigo.renderer.material.SetTexture("_MainTex", badDestrozado);
				info = "Argg.... argg.... argg....";
			}else if(info == "Argg.... argg.... argg...."){
				botonDialogo = false;
				audio.PlayOneShot(sonidoFinal);
				PersonajeBad noDialogo = (PersonajeBad) this.GetComponent("PersonajeBad");
				dialogoBatalla = false;
				PersonajeBad.controlDialogo = true;
				objetoPausaA3L6 Pausar = (objetoPausaA3L6)GetComponent("objetoPausaA3L6");
				objetoPausaA3L6.mostrar = true; //muestro dialogo
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed",1500));
				cambiarCamara("muertebad");
				estado = 5;
			}else if(info == "Se acabó"){
				audio.PlayOneShot(sonidoAvanzar);
				Arriba.renderer.material.SetTexture("_MainTex", galreroCerrado);
				info = "...";
			}else if(info == "..."){
				audio.PlayOneShot(sonidoAvanzar);
				Arriba.renderer.material.SetTexture("_MainTex", galreroTriste);
				info = "Cherry...";
			}else if(info == "Cherry..."){
				botonDialogo = false;
				audio.PlayOneShot(sonidoFinal);
				PersonajeBad.activarPergamino();
				personaje = GameObject.FindWithTag ("Player");
				PlayerScript moverPlayer = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar(); //puedo moverme
				PersonajeBad noDialogo = (PersonajeBad) this.GetComponent("PersonajeBad");
				dialogoBatalla = false;
				PersonajeBad.controlDialogo = true;
				objetoPausaA3L6 Pausar = (objetoPausaA3L6)GetComponent("objetoPausaA3L6");
				objetoPausaA3L6.mostrar = true; //muestro dialogo
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed",1500));
				Instantiate(salida, personaje.transform.position, personaje.transform.rotation);
				StartCoroutine(esperarTiempo());
				if(PlayerPrefs.GetInt("secuencia")<=28)
					PlayerPrefs.SetInt("secuencia",29);
				luzGalrero.SetActive(false);
			}
		}
		Debug.Log("Vida Bad Guy "+VidaBadGuy.vida);
		enabled = true;
		Debug.Log("script "+enabled);
		//**********
		ballestaBad = GameObject.FindWithTag ("missile");
				
		// inicio3 and inicio2 are cleared as their coroutine starts, so each dialogue starts once
		// even if estado stays at 6 or 4 for many frames.
		if(estado==6 && inicio3){
			inicio3=false;
			StartCoroutine(dialogoFinal());
		}
		if(estado==4 && inicio2){
			inicio2=false;
			StartCoroutine(dialogo2());
		}
		if (desaparezco){
			StartCoroutine(aparecer());
		}
		// The boss vanishes on each hit reported by VidaBadGuy except the one flagged ultimoToque.
		if(VidaBadGuy.golpeado && inicio && !VidaBadGuy.ultimoToque){ //Si el guy del caballo golpeo al jugador y no es el ultimo toque
			//y el boss no está desaparecido
			StartCoroutine(restaurar());
		}
		// The roll runs every frame while the boss is shown and no box pause is on. cnv is true,
		// so the activeSelf tests require the trigger and the container to be active.
		if (estado == 2 && !detenido && !desaparezco && triggerbad.activeSelf == cnv && contenedorBad.activeSelf == cnv && !VidaBadGuy.ultimoToque) { //si el estado es 2 aleatorio los golpes
			dialogoBatalla = true;
			// Random.value*100 lies in 0 to 100. Under 20 and 40 to 60 fire the crossbow (40 in
			// 100), 20 to 40 a fireball (20), 60 to 65 only logs (5), and the remaining 35 drop
			// boxes. For example 47.3 fails the first two tests and takes the third, a crossbow
			// shot.
			aleatorio = Random.value*100;
			if( aleatorio<20 && !desaparezco && !VidaBadGuy.ultimoToque){ //A longitud de la ballesta
				// When muertebad.muerto is set this branch only logs, while the other branches
				// reset estado to 0.
				if(!muertebad.muerto && GameObject.FindWithTag ("Player") != null){	
					personaje = GameObject.FindWithTag ("Player");
					if(triggerbad.activeSelf == cnv && contenedorBad.activeSelf == cnv && ballestaBad == null){ //Si el boss esta activo
						Debug.Log("ATAQUE BALLESTA");
						audio.PlayOneShot(sonido_ballesta);
						Instantiate(ballesta, new Vector3(bad.transform.position.x,bad.transform.position.y,bad.transform.position.z), Quaternion.Euler(new Vector3(0,(0),(0)))); 
					}
				}
				else{
					Debug.Log("ESTADO="+estado);
				}
			} else if (aleatorio < 40 && !desaparezco && !VidaBadGuy.ultimoToque){ //Ataque fuego
				if(!muertebad.muerto){
					Debug.Log("ATAQUE BOLAS DE FUEGO");
					// The fireball spawns at the object tagged bad, found again here; the crossbow
					// branches use the bad field as it stands.
					bad = GameObject.FindWithTag ("bad");
					if(triggerbad.activeSelf == cnv && contenedorBad.activeSelf == cnv && ballestaBad == null){
						audio.PlayOneShot(dragon);
						Instantiate(fireball, new Vector3(bad.transform.position.x,bad.transform.position.y,bad.transform.position.z) , Quaternion.Euler(new Vector3(0,(0),(0)))); 
					}
				}
				else{
					estado = 0;
					Debug.Log("ESTADO="+estado);
				}
			} else if (aleatorio < 60 && !desaparezco && !VidaBadGuy.ultimoToque){
				if(!muertebad.muerto){
					personaje = GameObject.FindWithTag ("Player");
					if(triggerbad.activeSelf == cnv && contenedorBad.activeSelf == cnv && ballestaBad == null){
						Debug.Log("ATAQUE BALLESTA");
						audio.PlayOneShot(sonido_ballesta);
						Instantiate(ballesta, new Vector3(bad.transform.position.x,bad.transform.position.y,bad.transform.position.z), Quaternion.Euler(new Vector3(0,(0),(0)))); 
					}
				}
				else{
					estado = 0;
					Debug.Log("ESTADO="+estado);
				}
			} else if (aleatorio < 65 && !desaparezco && !VidaBadGuy.ultimoToque){
				//Ataque en el aire (PINCHO)
				if(!muertebad.muerto){
					Debug.Log("ME PERSIGUES");
				}
				else{
					estado = 0;
					Debug.Log("ESTADO="+estado);
				}
			} else {
				//Albondigas
				if(!muertebad.muerto && estado != 0 && GameObject.FindWithTag ("Player") != null){
					personaje = GameObject.FindWithTag ("Player");
					Debug.Log("APARECEN CAJAS");
					// Boxes fall at x, a whole number 107 to 132 from the int Range, and z, any
					// float from 260 to 284.3795. detenido then stops all attack rolls until
					// reanudar clears it 5 seconds later.
					Instantiate(cajas, new Vector3(Random.Range(107,133),36.50173f, Random.Range(260,284.3795f)), Quaternion.Euler(270,0,0));
					detenido = true;
					StartCoroutine(reanudar());																			
				}
				else{
					estado = 0;
					Debug.Log("ESTADO="+estado);
				}
			}
		}else if (estado == 3){ //el estado es tres y el player toco al demon
			personaje= GameObject.FindWithTag ("Player");
			PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();//no se mueve
			if(audio.isPlaying) //parar sonido
				audio.Stop();
			if(personaje != null)			
				estado=0;
			
		}
	}
	/// <summary>
	/// espero2 lets only the first call wait; later calls end at once. After 6 seconds it sets
	/// PersonajeBad.habilitarBotonFire1.
	/// </summary>
	public virtual IEnumerator esperarTiempo (){
		if(espero2){
			espero2=false;
			yield return new WaitForSeconds (6);
			PersonajeBad.habilitarBotonFire1=true;
		}
	}	
	public virtual IEnumerator reanudar (){ 
		yield return new WaitForSeconds (5);
		detenido = false;
	}

	/// <summary>
	/// Started by name from secuencia, which is what lets OnGUI stop it with StopCoroutine by name.
	/// Clears PersonajeBad.bloquearPause and hides the pause display. After 3 seconds it slides the
	/// box in, then a second later sets the first intro line, which arms the Fire2 and click chain.
	/// </summary>
	public virtual IEnumerator  dialogo (){ //Esta corutina saca el dialogo(OBJETO-BALLON) ydetiene al player
		PersonajeBad.bloquearPause=false;
		botonDialogo = true;
		dialogoBatalla = false;
		PersonajeBad.controlDialogo = false; //Tengo que evitar el dialogo , NO ENTIENDO EL SCRIPT DE DIALOGO :($
		objetoPausaA3L6 Pausar = (objetoPausaA3L6)GetComponent("objetoPausaA3L6");
		objetoPausaA3L6.mostrar = false;
		Arriba.animation.Stop();
		yield return new WaitForSeconds (3);
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed",1500));
		yield return new WaitForSeconds (1);
		info = "Ushi deshi...";
	}
	
	
	/// <summary>
	/// Same shape as dialogo for the boss lines, but it also freezes the player and clears info
	/// before the wait.
	/// </summary>
	public virtual IEnumerator  dialogo2 (){ //Esta corutina saca el dialogo(OBJETO-BALLON) ydetiene al player
		botonDialogo = true;
		objetoPausaA3L6.mostrar = false;
		info = null;
		PersonajeBad controlador2 = (PersonajeBad)this.GetComponent("PersonajeBad");
		personaje = GameObject.FindWithTag ("Player");
		PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
		PlayerScript.desactivar();	
		dialogoBatalla = false;
		PersonajeBad.controlDialogo = false; //Tengo que evitar el dialogo , NO ENTIENDO EL SCRIPT DE DIALOGO :($
		objetoPausaA3L6.mostrar = false;
		Arriba.animation.Stop();
		yield return new WaitForSeconds (3);
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed",1500));
		yield return new WaitForSeconds (1);
		info = "Argg... argg... argg";
		
	}
	
	/// <summary>
	/// Closing scene: calls desactivarPergamino, sets Arriba to a fixed rotation and freezes the
	/// player. After 3 seconds it turns luzGalrero on and switches to camaraGalreroFinal before the
	/// box slides in.
	/// </summary>
	public virtual IEnumerator  dialogoFinal (){ //Esta corutina saca el dialogo(OBJETO-BALLON) ydetiene al player
		botonDialogo = true;
		PersonajeBad.desactivarPergamino();
		objetoPausaA3L6.mostrar = false;
		Arriba.transform.rotation = Quaternion.Euler(270,0,0);
		PersonajeBad controlador2 = (PersonajeBad)this.GetComponent("PersonajeBad");
		personaje = GameObject.FindWithTag ("Player");
		PlayerScript mover = (PlayerScript)personaje.GetComponent("PlayerScript");
		PlayerScript.desactivar();	
		dialogoBatalla = false;
		PersonajeBad.controlDialogo = false; //Tengo que evitar el dialogo , NO ENTIENDO EL SCRIPT DE DIALOGO :($
		Arriba.animation.Stop();
		yield return new WaitForSeconds (3);
		luzGalrero.SetActive(true);
		cambiarCamara("galreroFinal");
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed",1500));
		yield return new WaitForSeconds (1);
		info = "Se acabó";		
	} 
	
		
	/// <summary>
	/// Draws the skip button, the clickable dialogue box and its text on every GUI event. The font
	/// size is written into aspecto2 before that skin is set.
	/// </summary>
	public virtual void  OnGUI (){ 
		aspecto2.label.fontSize = tamFontInfo; //Cargo el tamaño de la fuente
		GUI.skin = aspecto2; 
		//Todos estos if es parte de la parte nueva
		if (GUI.Button(new Rect(referenciaSkip.transform.position.x,referenciaSkip.transform.position.y,Skip.width*tamSkip,Skip.height*tamSkip), Skip, "Label") || Input.GetButtonDown("Start") && botonDialogo && estado < 2) {
			StopCoroutine("dialogo");
			StartCoroutine(esperarDialogo());
			botonDialogo = false;
			personaje = GameObject.FindWithTag ("Player");
			personaje.GetComponent(typeof(AudioSource)).audio.Stop();
			musica.active = true;
			audio.PlayOneShot(sonidoFinal);
			quitar = false;
			PersonajeBad.activarPergamino();
			PlayerScript moverPlayer = (PlayerScript) personaje.GetComponent("PlayerScript");
			PlayerScript.activar(); //puedo moverme
			personaje.GetComponent(typeof(AudioSource)).audio.clip = musicaBoss;
			personaje.GetComponent(typeof(AudioSource)).audio.Play();
			PersonajeBad noDialogo = (PersonajeBad) this.GetComponent("PersonajeBad");
			dialogoBatalla = false;
			PersonajeBad.controlDialogo = true;
			objetoPausaA3L6 Pausar = (objetoPausaA3L6)GetComponent("objetoPausaA3L6");
			objetoPausaA3L6.mostrar = true; //muestro dialogo
			VidaBadGuy vidaBad = (VidaBadGuy) GetComponent("VidaBadGuy");
			VidaBadGuy.mostrar = true;
			PersonajeBad mostrarTiempo = (PersonajeBad) this.GetComponent("PersonajeBad");
			PersonajeBad.mostrarTiempo = true;
			info = null;
			estado=2;
			luzGalrero.SetActive(false);
			cambiarCamara("batalla");
			triggerbad.SetActive(true);
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed",1500));
			iTween.MoveTo(referenciaSkip, iTween.Hash("y", salirFondo-tamFondoy, "easeType", "easeInBack", "delay", .09f, "speed",1500));
		}
		//******ATENCIÓN: PARTE NUEVA*****
		if (GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo, "Label")) {
			if( info == "Ushi deshi..."){
				audio.PlayOneShot(sonidoAvanzar);
				info = "Te mataré Sensei, lo juro";
			}else if(info == "Te mataré Sensei, lo juro"){
				audio.PlayOneShot(sonidoAvanzar);
				info = "... Que sólo quede uno, pues.";				
			}else if(info == "... Que sólo quede uno, pues."){
				audio.PlayOneShot(sonidoAvanzar);
				info = "¡¡¡VAMOS!!!";				
			}else if(info == "¡¡¡VAMOS!!!"){
				StartCoroutine(esperarDialogo());
				botonDialogo = false;
				personaje.GetComponent(typeof(AudioSource)).audio.Stop();
				musica.active = true;
				audio.PlayOneShot(sonidoFinal);
				PersonajeBad.activarPergamino();
				personaje = GameObject.FindWithTag ("Player");
				PlayerScript moverPlayer = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar(); //puedo moverme
				personaje.GetComponent(typeof(AudioSource)).audio.clip = musicaBoss;
				personaje.GetComponent(typeof(AudioSource)).audio.Play();
				PersonajeBad noDialogo = (PersonajeBad) this.GetComponent("PersonajeBad");
				dialogoBatalla = false;
				PersonajeBad.controlDialogo = true;
				objetoPausaA3L6 Pausar = (objetoPausaA3L6)GetComponent("objetoPausaA3L6");
				objetoPausaA3L6.mostrar = true; //muestro dialogo
				VidaBadGuy vidaBad = (VidaBadGuy) GetComponent("VidaBadGuy");
				VidaBadGuy.mostrar = true;
				PersonajeBad mostrarTiempo = (PersonajeBad) this.GetComponent("PersonajeBad");
				PersonajeBad.mostrarTiempo = true;
				info = null;
				estado=2;
				luzGalrero.SetActive(false);
				cambiarCamara("batalla");
				triggerbad.SetActive(true);
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed",1500));
				iTween.MoveTo(referenciaSkip, iTween.Hash("y", salirFondo-tamFondoy, "easeType", "easeInBack", "delay", .09f, "speed",1500));
			}else if(info == "Argg... argg... argg"){
				audio.PlayOneShot(sonidoAvanzar);
				enemigo.renderer.material.SetTexture("_MainTex", badRisa);
				info = "Kiag ha ha";
			}else if(info == "Kiag ha ha"){
				audio.PlayOneShot(sonidoAvanzar);
				info = "No importa que acabes conmigo, ella nunca volverá";
			}else if(info == "No importa que acabes conmigo, ella nunca volverá"){
				audio.PlayOneShot(sonidoAvanzar);
				enemigo.renderer.material.SetTexture("_MainTex", badDestrozado);
				info = "Argg.... argg.... argg....";
			}else if(info == "Argg.... argg.... argg...."){
				botonDialogo = false;
				audio.PlayOneShot(sonidoFinal);
				PersonajeBad noDialogo = (PersonajeBad) this.GetComponent("PersonajeBad");
				dialogoBatalla = false;
				PersonajeBad.controlDialogo = true;
				objetoPausaA3L6 Pausar = (objetoPausaA3L6)GetComponent("objetoPausaA3L6");
				objetoPausaA3L6.mostrar = true; //muestro dialogo
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed",1500));
				cambiarCamara("muertebad");
				estado = 5;
			}else if(info == "Se acabó"){
				audio.PlayOneShot(sonidoAvanzar);
				Arriba.renderer.material.SetTexture("_MainTex", galreroCerrado);
				info = "...";
			}else if(info == "..."){
				audio.PlayOneShot(sonidoAvanzar);
				Arriba.renderer.material.SetTexture("_MainTex", galreroTriste);
				info = "Cherry...";
			}else if(info == "Cherry..."){
				botonDialogo = false;
				audio.PlayOneShot(sonidoFinal);
				PersonajeBad.activarPergamino();
				personaje = GameObject.FindWithTag ("Player");
				PlayerScript moverPlayer = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar(); //puedo moverme
				PersonajeBad noDialogo = (PersonajeBad) this.GetComponent("PersonajeBad");
				dialogoBatalla = false;
				PersonajeBad.controlDialogo = true;
				objetoPausaA3L6 Pausar = (objetoPausaA3L6)GetComponent("objetoPausaA3L6");
				objetoPausaA3L6.mostrar = true; //muestro dialogo
				info = null;
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed",1500));
				Instantiate(salida, personaje.transform.position, personaje.transform.rotation);
				StartCoroutine(esperarTiempo());
				if(PlayerPrefs.GetInt("secuencia")<=28)
					PlayerPrefs.SetInt("secuencia",29);
				luzGalrero.SetActive(false);
			}
		}
		//******ATENCIÓN: PARTE NUEVA*****
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo); //Caja de dialogo
		//**************************************
		GUI.Label( new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), info); //Dialogo que correspondera a cada pregunta 
		//Cargo el estilo del los datos		
		GUI.skin=aspecto; 
	} 
	/// <summary>
	/// Only the first call waits; after 4 seconds it sets PersonajeBad.bloquearPause, which dialogo
	/// cleared.
	/// </summary>
	public virtual IEnumerator esperarDialogo(){
		if(espero){
			espero=false;
			yield return new WaitForSeconds (4);
			PersonajeBad.bloquearPause=true;
		}
	}	 

	/// <summary>
	/// Camera tour of 6, 6, 5, 7, 8 and 5 seconds, 37 in all, before dialogo starts. quitar is read
	/// before each step, so after a skip the tour stops at the next check instead of switching
	/// cameras back over the fight.
	/// </summary>
	public virtual IEnumerator  secuencia (){ //Esta corutina saca el dialogo(OBJETO-BALLON) ydetiene al player
		if (quitar) {
			cambiarCamara("cam1");
			yield return new WaitForSeconds (6);
		}else yield break;
		if (quitar) {
			cambiarCamara("cam2");		
			yield return new WaitForSeconds (6);
		}else yield break;
		if (quitar){
			cambiarCamara("cam3");	
			yield return new WaitForSeconds (5);
		}else yield break;
		if (quitar){
			// luzGalrero is on only during this shot and is switched off before the next one.
			cambiarCamara("galrero");
			luzGalrero.SetActive(true);	
			yield return new WaitForSeconds (7);
		}else yield break;
		if (quitar){
			luzGalrero.SetActive(false);
			cambiarCamara("General");	
			yield return new WaitForSeconds (8);
		}else yield break;
		if (quitar){	
			cambiarCamara("Generalfinal");	
			yield return new WaitForSeconds (5);
		}else yield break;
		if (quitar){	
			personaje = GameObject.FindWithTag ("Player");
			StartCoroutine("dialogo");	
		}else yield break;
	} 
	
	/// <summary>
	/// Each case writes all nine camera fields and turns at most one of them on; a name with no
	/// case changes nothing. Names are case-sensitive, as with General and Generalfinal.
	/// </summary>
	public virtual void  cambiarCamara ( string camara  ){
		switch(camara){
			case "cam1":
				cam1.active = true;
				cam2.active = false;
				cam3.active = false;
				camGeneral.active = false;
				camGeneralFinal.active = false;
				camaraGalrero.active = false;
				camaraGalreroFinal.active = false;
				camMuerteBad.active = false;
				camaraBatalla.active = false;
				break;
			case "cam2":
				cam2.active = true;
				cam1.active = false;
				cam3.active = false;
				camGeneral.active = false;
				camGeneralFinal.active = false;
				camaraGalrero.active = false;
				camaraGalreroFinal.active = false;
				camMuerteBad.active = false;
				camaraBatalla.active = false;
				break;
			case "cam3":
				cam3.active = true;
				cam1.active = false;
				cam2.active = false;
				camGeneral.active = false;
				camGeneralFinal.active = false;
				camaraGalrero.active = false;
				camaraGalreroFinal.active = false;
				camMuerteBad.active = false;
				camaraBatalla.active = false;
				break;
			case "galrero":
				cam3.active = false;
				cam1.active = false;
				cam2.active = false;
				camGeneral.active = false;
				camGeneralFinal.active = false;
				camaraGalrero.active = true;
				camaraGalreroFinal.active = false;
				camMuerteBad.active = false;
				camaraBatalla.active = false;
				break;
			case "galreroFinal":
				cam3.active = false;
				cam1.active = false;
				cam2.active = false;
				camGeneral.active = false;
				camGeneralFinal.active = false;
				camaraGalrero.active = false;
				camaraGalreroFinal.active = true;
				camMuerteBad.active = false;
				camaraBatalla.active = false;
				break;
			case "General":
				cam3.active = false;
				cam1.active = false;
				cam2.active = false;
				camGeneral.active = true;
				camGeneralFinal.active = false;
				camaraGalrero.active = false;
				camaraGalreroFinal.active = false;
				camMuerteBad.active = false;
				camaraBatalla.active = false;
				break;
			case "Generalfinal":							
				cam3.active = false;
				cam1.active = false;
				cam2.active = false;
				camGeneral.active = false;
				camGeneralFinal.active = true;
				camaraGalrero.active = false;
				camaraGalreroFinal.active = false;
				camMuerteBad.active = false;
				camaraBatalla.active = false;
				break;
			case "muertebad":							
				cam3.active = false;
				cam1.active = false;
				cam2.active = false;
				camGeneral.active = false;
				camGeneralFinal.active = false;
				camaraGalrero.active = false;
				camaraGalreroFinal.active = false;
				camMuerteBad.active = false;
				camaraBatalla.active = false;
				break;
			case "batalla":							
				cam3.active = false;
				cam1.active = false;
				cam2.active = false;
				camGeneral.active = false;
				camGeneralFinal.active = false;
				camaraGalrero.active = false;
				camaraGalreroFinal.active = false;
				camMuerteBad.active = false;
				camaraBatalla.active = true;
				break;
		}
	} //Función de cambiar de camara
	
	/// <summary>
	/// Turns the component back on; Update runs only while it is enabled.
	/// </summary>
	public virtual void  activarScript (){ 
		enabled = true; //Modificar estado por valor determinado o animacion
		Debug.Log("activando con animacion");
	} 
	//*************Nueva función 
	public virtual void  QuitarSkip (){
        // Ends the intro much like the OnGUI skip block, but it does not stop dialogo, start
        // esperarDialogo, turn musica on or move the dialogue box.
        quitar = false; //La secuencia no se cumplirá
		personaje = GameObject.FindWithTag ("Player");
		PersonajeBad.activarPergamino();
		PlayerScript moverPlayer = (PlayerScript) personaje.GetComponent("PlayerScript");
		PlayerScript.activar(); //puedo moverme
		personaje.GetComponent(typeof(AudioSource)).audio.clip = musicaBoss;
		personaje.GetComponent(typeof(AudioSource)).audio.Play();
		PersonajeBad noDialogo = (PersonajeBad) this.GetComponent("PersonajeBad");
		dialogoBatalla = false;
		PersonajeBad.controlDialogo = true;
		objetoPausaA3L6 Pausar = (objetoPausaA3L6)GetComponent("objetoPausaA3L6");
		objetoPausaA3L6.mostrar = true; //muestro dialogo
		VidaBadGuy vidaBad = (VidaBadGuy) GetComponent("VidaBadGuy");
		VidaBadGuy.mostrar = true;
		PersonajeBad mostrarTiempo = (PersonajeBad) this.GetComponent("PersonajeBad");
		PersonajeBad.mostrarTiempo = true;
		info = null;
		estado=2;
		luzGalrero.SetActive(false);
		cambiarCamara("batalla");
		triggerbad.SetActive(true);
		iTween.MoveTo(referenciaSkip, iTween.Hash("y", salirFondo-tamFondoy, "easeType", "easeInBack", "delay", .09f, "speed",1500));
	} 
	//*************
}
