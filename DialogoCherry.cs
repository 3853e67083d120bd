/*
 * Runs a one-time cutscene and dialogue with Cherry and Galrero when the player enters this
 * trigger while the saved "secuencia" is 3, and sets it to 4 at the end. OnTriggerEnter freezes
 * the player and flies camaraAnimada toward Cherry through the LerpIda flag that Update reads.
 * After timed waits it starts dialogo, which slides the text box in and sets the first line. The
 * text in info is also the dialogue state: Fire2 in Update or a click on the box in OnGUI compares
 * it with known lines and picks the next step, so both handlers must stay in step. The box
 * position lives in referenciaFondo's transform, which iTween moves and OnGUI reads as screen
 * coordinates.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DialogoCherry : MonoBehaviour {

	public GUISkin aspecto;
	
	public Texture texturaFondo;
	public GameObject referenciaFondo;

	public AudioClip sonido_exclamacion;
	/// <summary>
	/// Cleared on the first qualifying trigger entry so the cutscene cannot start again when the
	/// player walks back in.
	/// </summary>
	bool entrado = true;

	/// <summary>
	/// Both the text drawn in the box and the dialogue state; branches compare it with exact
	/// literal strings, so a reworded line must change everywhere it is compared. Null or empty
	/// shows an empty label and matches no branch.
	/// </summary>
	string info;

	GameObject personaje;
	
	/// <summary>
	/// Galrero's ("Arriba") texture saved before the switch to the happy face; it is put back when
	/// the dialogue ends.
	/// </summary>
	private Texture texturaOld; 
	
	/// <summary>
	/// Guards exclamacionCherry so its sequence runs once even if it is started again.
	/// </summary>
	bool exclamacion = true;
	
	public GameObject referenciaTeViArriba;
	public GameObject referenciaTeViAbajo;
	public Texture texturaTeVi;

	public Texture contento;
	public Texture cherryContenta;
	
	/// <summary>
	/// The "dama" texture saved before cherryContenta is shown; it is restored on the final line.
	/// </summary>
	private Texture cherryOld; 
	
	// ================================================== //
	
	float ancho; 
	float alto; 
	/// <summary>
	/// Box size in pixels, 10/16 of the screen width by 3/16 of its height; e.g. 1280x720 gives an
	/// 800x135 box.
	/// </summary>
	float tamFondox;
	float tamFondoy; 
	
	int tamFontInfo;

	
	/// <summary>
	/// Target y values for the box tween: alto/16 brings it on screen (45 px at 720 high), and
	/// -tamFondoy parks it just above the top edge (-135).
	/// </summary>
	float entrarFondo; 
	float salirFondo; 
	
	public GUISkin aspecto2;
	
	// ================================================== //
	
	
	public GameObject cherryOriginal;
	public GameObject cherry;
	
	public GameObject personajeFalso;

	public Camera camaraJuego;
	public Camera camaraCherry;
	public Camera camaraGalrero;
	public Camera camaraGalreroCerca;
	public Camera camaraAnimada;

	public GameObject Arriba;
	
	public GameObject objetoAnimado;

	/// <summary>
	/// Ends and start time of the camera fly-in toward Cherry, set in OnTriggerEnter and read each
	/// frame by Update while LerpIda is true.
	/// </summary>
	Vector3 endPoint;
	Vector3 startPoint;
	float startTime;
	public float duracionIda = 1.0f;
	public float duracionVuelta = 1.0f;
	bool LerpIda = false;
	bool LerpVuelta = false;
	float toIn;
	
	private Porcentaje ocultarPor;
	private ManagerSonidoA0 managerSonido;
	public AudioClip sonidoAvanzar;
	
	/// <summary>
	/// Allows the dialogue to advance; true from trigger entry until the final line closes it.
	/// </summary>
	bool botonDialogo;
	
	
	/// <summary>
	/// Caches the player and sizes the box from the current screen; none of these values are
	/// recomputed if the resolution changes later.
	/// </summary>
	public void  Start (){
		personaje = GameObject.FindWithTag("Player");
		ocultarPor = (Porcentaje) GetComponent("Porcentaje");
		managerSonido = (ManagerSonidoA0)GetComponent("ManagerSonidoA0");

		ancho = Screen.width; 
		alto = Screen.height;
		
		tamFondox = (ancho * 10)/16;
		tamFondoy = (alto * 3) / 16; 
		
		// ancho/4 - ancho/8 equals ancho/8, so at 1280 wide the box starts at x 160 and ends at
		// 960.
		float x = ((ancho/4)) - (ancho/8);
		
		Vector3 position = referenciaFondo.transform.position;
		
		position.x = x;
		referenciaFondo.transform.position = position;
		
		// Starts the box just above the screen in GUI space, where y grows downward, so it stays
		// hidden until dialogo tweens it in.
		float y = -tamFondoy;
		position = referenciaFondo.transform.position;
		
		position.y = y;
		referenciaFondo.transform.position = position;
		
		entrarFondo = alto/16;
		salirFondo = -(tamFondoy);
		
		// Font size by width: 42 by default, 32 below 900 px, 62 above 1500 px; the 960 and 1024
		// case below overrides this.
		tamFontInfo = 42;
		if (ancho < 900)
		{
			tamFontInfo = 32;
		}
		if (ancho > 1500)
		{
			tamFontInfo = 62;
			
		}
		
		if ( ancho == 960 || ancho == 1024)
		{
			// At exactly 960 or 1024 wide the box shifts left by ancho/64 and uses font 36, e.g.
			// 1024 gives x = 128 - 16 = 112.
			float x1 = ((ancho/4)) - (ancho/8) - (ancho/64);
			
			Vector3 position1 = referenciaFondo.transform.position;
			
			position1.x = x1;
			referenciaFondo.transform.position = position1;
			
			tamFontInfo = 36;
		}
		
		
	}
	
	/// <summary>
	/// Advances the dialogue on Fire2 and drives the camera fly-in; the branch bodies match the
	/// click handling in OnGUI.
	/// </summary>
	public void  Update (){
			
			if (Input.GetButtonDown ("Fire2")){
			if (botonDialogo)
			{
				// First line: hides Galrero, shows personajeFalso, hides the box and hands off to
				// exclamacionCherry, which later starts dialogo2 for the next line.
				if (info == "¡Cherry!" )
				{
					GameObject.Find("Arriba").active = false;
					personajeFalso.active = true; 
					
					// Clearing info stops a second press from rerunning this branch while the
					// coroutine plays.
					info = null;
					
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo , "easeType", "easeInBack", "delay" , .09f, "speed",1500));
					
					cambiarCamara("cherry");
					
					StartCoroutine(exclamacionCherry());
					
				}
				else if (info == "Buenos días Galrero, mucho ánimo con el entrenamiento. ¡Dale duro!" || info == "Good morning Galrero, good luck with your training! Go for it!")
				{
					// Greeting line: shows Galrero's animated object on its camera and replaces
					// the text with the farewell in the same language.
					personajeFalso.active = false;
					objetoAnimado.active = true;
					
					cambiarCamara("galrero");
					
					// The AudioSource sits on the Galrero camera, so the clip plays as that view
					// opens.
					camaraGalrero.gameObject.GetComponent("AudioSource").audio.Play();
					
					if (ManagerIdioma.idioma != "Spanish")
						info = "Have a good day."; 
					else 
						info = "Que tengas un buen día."; 
					
				}
				else if(info == "Que tengas un buen día." || info == "Have a good day.")
				 
				{	
					
					// Final line: undoes each change made for the scene (textures, swapped Cherry
					// objects, Arriba's rotation, frozen player, hidden HUD), returns to the game
					// camera and stores secuencia 4, so the trigger's check for 3 no longer
					// passes.
					botonDialogo = false;
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaOld);
					cherryOriginal.active = true;
					cherry.active = false;
					
					
					GameObject.Find("dama").renderer.material.SetTexture("_MainTex", cherryOld);
					
					personaje = GameObject.FindWithTag("Player");
					PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript"); // obtenenos el componente "PlayerScript"
					PlayerScript.activar();
					
					PersonajeA3 controlador = (PersonajeA3) GetComponent ("PersonajeA3"); 
					PersonajeA3.controlDialogo = true;
					
					objetoPausaA3 muestra = (objetoPausaA3) GetComponent ("objetoPausaA3");
					objetoPausaA3.mostrar = true; 
					
					Porcentaje.mostrarPor = true;
										
					info = null;
					
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo , "easeType", "easeInBack", "delay" , .09f, "speed",1500));
					
					Arriba.transform.rotation = Quaternion.Euler(0,0,0);
					
					cambiarCamara("juego");
					
					ManagerSonidoA0.reproducir();
					
					PlayerPrefs.SetInt ("secuencia", 4);
					
				}
				else if (info == "Todavía te queda mucho, mi Uchi-Deshi...")
				{
					info = "No huyas Sensei. ¡¡SENSEIII!!";
					
				}
				else if (info == "No huyas Sensei. ¡¡SENSEIII!!")
				{
					personaje = GameObject.FindWithTag("Player");
					PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript"); // obtenenos el componente "PlayerScript"
					PlayerScript.activar();
					
					info = null;
					
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo , "easeType", "easeInBack", "delay" , .09f, "speed",1500));
					
				}
				
			}
		}

		
		if (LerpIda)
		{
			// SmoothStep clamps the progress to 0..1 and eases it, so the camera slows at both
			// ends and holds at endPoint after duracionIda; with 1 s, 0.25 s elapsed gives 0.15625
			// of the way.
			camaraAnimada.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
				
		}
		
		if (LerpVuelta)
		{
			camaraAnimada.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
		
			if ((Time.time - toIn) / duracionVuelta >= 1)
			{
				camaraAnimada.transform.parent = personaje.transform;
			}
		}
	}
		
	/// <summary>
	/// Unity runs this returned IEnumerator as a coroutine, so the waits below pause only this
	/// sequence, not the frame.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider hit){
		
		if (hit.gameObject.tag == "Player" && PlayerPrefs.GetInt ("secuencia") == 3 && entrado == true)
		{
			botonDialogo = true;
			 
			cambiarCamara("juego2");
			objetoAnimado.animation.Stop();
			PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript");
			PlayerScript.desactivar();
			
			// Detached so the world-space lerp in Update is not shifted by its former parent;
			// exclamacionCherry later reattaches it to the player.
			camaraAnimada.transform.parent = null;
			
			startPoint = camaraAnimada.transform.position;
			// The target sits 3 units above Cherry and 5 units toward -z from her.
			endPoint = new Vector3(cherry.transform.position.x, cherry.transform.position.y + 3, cherry.transform.position.z - 5);
			
			startTime = Time.time;
			
			LerpIda= true;
			
			objetoPausaA3 muestra = (objetoPausaA3) GetComponent ("objetoPausaA3");
			objetoPausaA3.mostrar = false; 
				
			PersonajeA3 ocultarTiempo = (PersonajeA3)GetComponent("PersonajeA3");
			PersonajeA3.mostrarTiempo = false;
			
				entrado = false;
				Arriba.transform.rotation = Quaternion.Euler(1.132607f, 20.46218f, 0.4225774f);
			
			// Fixed waits set the pacing: 5 s of camera move, 2 s on Galrero, then 2 s of animation
			// before the dialogue.
			yield return new WaitForSeconds (5.0f);
			
				cambiarCamara("galrero");
			
			yield return new WaitForSeconds (2.0f);
			
				// Saves Galrero's texture before the swap so the last dialogue line can restore
				// it.
				texturaOld = GameObject.Find("Arriba").renderer.material.GetTexture("_MainTex"); 
				
				GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", contento);
				
				GameObject.Find("Arriba").animation.Play("GalreroArriba");
				
			yield return new WaitForSeconds (2.0f);
			
				GameObject.Find("Arriba").animation.Stop();

				// Swaps the static Cherry for the animated one that exclamacionCherry plays clips
				// on; the final line swaps them back.
				cherryOriginal.active = false;
				cherry.active = true;
				
				StartCoroutine(dialogo());
			
		}
	}
	
	/// <summary>
	/// Any exit by the player restores the pause object and timer and hides the box, whether or not
	/// the dialogue was finished.
	/// </summary>
	public void  OnTriggerExit ( Collider hit){
		
		if (hit.gameObject.tag == "Player"){
			
			objetoPausaA3 muestra = (objetoPausaA3) GetComponent ("objetoPausaA3");
			objetoPausaA3.mostrar = true; 
				
			PersonajeA3 ocultarTiempo = (PersonajeA3)GetComponent("PersonajeA3");
			PersonajeA3.mostrarTiempo = true;

			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo , "easeType", "easeInBack", "delay" , .09f, "speed",1500));
			info = "";
		}	
	}
	
	/// <summary>
	/// Blocks PersonajeA3's dialogue control, hides the percentage display, slides the box in, and
	/// sets the first line after one second.
	/// </summary>
	public IEnumerator dialogo (){
		
		PersonajeA3 controlador = (PersonajeA3) GetComponent ("PersonajeA3"); 
		PersonajeA3.controlDialogo = false;
		
		Porcentaje.mostrarPor = false;
		
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo , "easeType", "easeOutBack", "delay" , 0, "speed",1500)); 
			
			
		yield return new WaitForSeconds (1);
			
		info = "¡Cherry!";
			
		
	}
	/// <summary>
	/// Started by exclamacionCherry after its animations; it waits, slides the box back in, and a
	/// second later sets the greeting chosen by ManagerIdioma.idioma, with English for any value
	/// other than "Spanish".
	/// </summary>
	public IEnumerator dialogo2 (){
		
		Personaje.controlDialogo = false;
		
		yield return new WaitForSeconds (1);
		
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo , "easeType", "easeOutBack", "delay" , 0, "speed",1500));
		yield return new WaitForSeconds (1);

		if(ManagerIdioma.idioma != "Spanish")
			info = "Good morning Galrero, good luck with your training! Go for it!"; 
		else
			info = "Buenos días Galrero, mucho ánimo con el entrenamiento. ¡Dale duro!";
	}
	/// <summary>
	/// Puts the fly-in camera back where it started and reparents it to the player, then plays the
	/// surprise in timed steps: sound and texturaTeVi on both markers, Cherry's turn, hiding the
	/// markers, her jump with the happy texture, and finally dialogo2.
	/// </summary>
	public IEnumerator exclamacionCherry(){
			if (exclamacion == true)
			{
				exclamacion = false;
				LerpIda = false;
				
				camaraAnimada.transform.position = startPoint;
				
				camaraAnimada.transform.parent = personaje.transform;
				
				yield return new WaitForSeconds (1.5f);
				
				audio.PlayOneShot(sonido_exclamacion);
				
				referenciaTeViArriba.renderer.material.SetTexture("_MainTex", texturaTeVi); 
				referenciaTeViAbajo.renderer.material.SetTexture("_MainTex", texturaTeVi); 
				
				
				yield return new WaitForSeconds (1.0f);
				
				cherry.animation.Play("cherryVuelta");
				
				referenciaTeViArriba.active = false;
				referenciaTeViAbajo.active = false;
				
				yield return new WaitForSeconds (1f);
				
				cherry.animation.Play("cherrySaltos");
				
				// Saved before the replacement so the final dialogue line can restore it.
				cherryOld =	GameObject.Find("dama").renderer.material.GetTexture("_MainTex"); 
				
				GameObject.Find("dama").renderer.material.SetTexture("_MainTex", cherryContenta);
				
				yield return new WaitForSeconds (2f);
				
				cherry.animation.Stop();
				
				StartCoroutine (dialogo2());
				
				
			}
	}
	
	/// <summary>
	/// Draws the box on every GUI pass at referenciaFondo's position, so the iTween moves show on
	/// screen directly.
	/// </summary>
	public void OnGUI (){
		
		
		// The font size is written into the shared skin asset each pass; GUI.skin is set back to
		// aspecto at the end so GUI drawn afterwards uses the default skin.
		aspecto2.label.fontSize = tamFontInfo;

		GUI.skin = aspecto2;
		
		// An invisible button in the "Label" style covers the box so a click acts like Fire2; its
		// branches copy those in Update.
		if (GUI.Button (new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
		{
			
			if (botonDialogo)
			{
				if (info == "¡Cherry!" )
				{	
				GameObject.Find("Arriba").active = false;
				personajeFalso.active = true; 
					
				info = null;
				
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo , "easeType", "easeInBack", "delay" , .09f, "speed",1500));
				
				cambiarCamara("cherry");
				
				StartCoroutine(exclamacionCherry());
				
				}
				else if (info == "Buenos días Galrero, mucho ánimo con el entrenamiento. ¡Dale duro!" || info == "Good morning Galrero, good luck with your training! Go for it!")
				{
					personajeFalso.active = false;
					objetoAnimado.active = true;
					
					cambiarCamara("galrero");
					
					camaraGalrero.gameObject.GetComponent("AudioSource").audio.Play();
					
					if (ManagerIdioma.idioma != "Spanish")
						info = "Have a good day."; 
					else 
						info = "Que tengas un buen día."; 
				}
				else if(info == "Que tengas un buen día." || info == "Have a good day.")
				{	
					botonDialogo = false;
					
					GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaOld);
					cherryOriginal.active = true;
					cherry.active = false;
					
					GameObject.Find("dama").renderer.material.SetTexture("_MainTex", cherryOld);
					
					personaje = GameObject.FindWithTag("Player");
					PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript"); // obtenenos el componente "PlayerScript"
					PlayerScript.activar();
					
					PersonajeA3 controlador = (PersonajeA3) GetComponent ("PersonajeA3"); 
					PersonajeA3.controlDialogo = true;
					
					objetoPausaA3 muestra = (objetoPausaA3) GetComponent ("objetoPausaA3");
					objetoPausaA3.mostrar = true; 

					Porcentaje.mostrarPor = true;					
					
					info = null;
					
					iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo , "easeType", "easeInBack", "delay" , .09f, "speed",1500));
					
					Arriba.transform.rotation = Quaternion.Euler(0,0,0);
					
					cambiarCamara("juego");
					
					ManagerSonidoA0.reproducir();
					
					PlayerPrefs.SetInt ("secuencia", 4);
				}
				else if (info == "Todavía te queda mucho, mi Uchi-Deshi...")
				{
					info = "No huyas Sensei. ¡¡SENSEIII!!";
					
				}
				else if (info == "No huyas Sensei. ¡¡SENSEIII!!")
				{
				personaje = GameObject.FindWithTag("Player");
				PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript"); // obtenenos el componente "PlayerScript"
					PlayerScript.activar();
					
				info = null;

				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo , "easeType", "easeInBack", "delay" , .09f, "speed",1500));
					
				}
			}
			
		}
		
		// Texture and text are drawn over the same rectangle as the button.
		GUI.DrawTexture (new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy),info);
		
		GUI.skin = aspecto;
		
		
		
	}
	
	
	/// <summary>
	/// Enables exactly one of the five cameras for a known key ("juego", "cherry", "galrero",
	/// "galreroCerca", or "juego2" for camaraAnimada) and disables the rest; an unknown key changes
	/// nothing.
	/// </summary>
	public void cambiarCamara(string camara)
    {
        switch(camara)
        {
            case "juego":
                camaraJuego.active = true;
                camaraCherry.active = false;
                camaraGalrero.active = false;
                camaraAnimada.active = false;
                camaraGalreroCerca.active = false;
                break;
            case "cherry":
                camaraJuego.active = false;
                camaraCherry.active = true;
                camaraGalrero.active = false;
                camaraAnimada.active = false;
                camaraGalreroCerca.active = false;
                break;
            case "galrero":
                camaraJuego.active = false;
                camaraCherry.active = false;
                camaraGalrero.active = true;
                camaraGalreroCerca.active = false;
                camaraAnimada.active = false;
                break;
            case "galreroCerca":
                camaraJuego.active = false;
                camaraCherry.active = false;
                camaraGalrero.active = false;
                camaraGalreroCerca.active = true;
                camaraAnimada.active = false;
                break;
            case "juego2":
                camaraAnimada.active = true;
                camaraCherry.active = false;
                camaraGalrero.active = false;
                camaraJuego.active = false;
                camaraGalreroCerca.active = false;
                break;
        }
    }
		
}
