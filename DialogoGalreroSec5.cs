/*
 * Shows a single line of inner dialogue as soon as the object starts, prompting the player to go
 * see Cherry Girl. Start lays out the text box as DialogoCherry does and starts dialogo, which
 * freezes the player and slides the box in. Fire2 in Update or a click on the box in OnGUI closes
 * the line. Closing restores the player, the pause object and the timer, stores secuencia 6 and
 * deactivates this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DialogoGalreroSec5 : MonoBehaviour {

	public GameObject referenciaFondo;
	public GUISkin aspecto;
	
	public Texture texturaFondo;

	GameObject personaje;
	
	string info;
	
	private bool comienzo;
	
	private Porcentaje ocultarPor;
	
	private Texture texturaOld; 
	
// ================================================== //
	
	float ancho; 
	float alto; 
	float tamFondox;
	float tamFondoy; 
	
	int tamFontInfo;
	
	float entrarFondo; 
	float salirFondo; 
	
// ================================================== //

	private ManagerSonidoA0 managerSonido;
	
	public GUISkin aspecto2;
	public AudioClip sonidoAvanzar;
	
	/// <summary>
	/// Set true in Start and cleared on close; only Update checks it, while the OnGUI click relies
	/// on the info check alone.
	/// </summary>
	bool botonDialogo;
	

	public void  Start (){
		ocultarPor = (Porcentaje) GetComponent("Porcentaje");
		// Hides the percentage display from the first frame, before the line appears.
		Porcentaje.mostrarPor = false;
		
		managerSonido = (ManagerSonidoA0)GetComponent("ManagerSonidoA0");

		personaje = GameObject.FindWithTag("Player");


		ancho = Screen.width; 
		alto = Screen.height;
		

		tamFondox = (ancho * 10)/16;
		tamFondoy = (alto * 3) / 16; 

		float x = ((ancho/4)) - (ancho/8);
		
		Vector3 position = referenciaFondo.transform.position;
		
		position.x = x;
		referenciaFondo.transform.position = position;

		// Starts further off screen than salirFondo, at -(2*tamFondoy + 50); at 720 high that is
		// -320, while the exit target is -135.
		float y = -(tamFondoy*2 + 50);
		position = referenciaFondo.transform.position;
		
		position.y = y;
		referenciaFondo.transform.position = position;
		

		entrarFondo = alto/16;
		salirFondo = -(tamFondoy);

		// Font 42, 32 below 900 px and 62 above 1500 px; unlike DialogoCherry, widths of 960 and
		// 1024 only shift x and keep this size.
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
			float x1 = ((ancho/4)) - (ancho/8) - (ancho/64);

			Vector3 position1 = referenciaFondo.transform.position;
			
			position1.x = x1;
			referenciaFondo.transform.position = position1;
		}
		
		// The dialogue begins right away, without waiting for a trigger.
		botonDialogo = true;
		StartCoroutine(dialogo());

	}
	
	public void  Update (){

		if (Input.GetButtonDown ("Fire2")){
			if (botonDialogo)
			{
				// Matches the line in either language; the English literal must stay identical to
				// the one set in dialogo.
				if (info == "Será mejor que vaya a ver a Cherry Girl..." || info == "I better go see Cheery Girl...")
				{
				botonDialogo = false; 
				ManagerSonidoA0.reproducir2();
				personaje = GameObject.FindWithTag("Player");
				PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript"); // obtenenos el componente "PlayerScript"
					PlayerScript.activar();
					
				Personaje controlador = (Personaje) GetComponent ("Personaje"); 
				Personaje.controlDialogo = true;

				objetoPausaA1L9 muestra = (objetoPausaA1L9) GetComponent ("objetoPausaA1L9");
				objetoPausaA1L9.mostrar = true; 
				
				PersonajeA1L9 muestraTiempo = (PersonajeA1L9)GetComponent("PersonajeA1L9");
				PersonajeA1L9.mostrarTiempo = true;
					

				info = null;
				
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo , "easeType", "easeInBack", "delay" , .09f, "speed",1500));
					
				// Stores secuencia 6, then deactivates this object, which also stops its Update
				// and OnGUI.
				PlayerPrefs.SetInt ("secuencia", 6);
				gameObject.active = false;
				}
			}
		}
		
	}
	
	public  IEnumerator dialogo (){
		
		personaje = GameObject.FindWithTag("Player");
		PlayerScript mover2 = (PlayerScript) personaje.GetComponent("PlayerScript"); 
		PlayerScript.desactivar();
		
		// The box slides from its start y to alto/16; one second later the line appears, chosen by
		// ManagerIdioma.idioma with English for anything but "Spanish".
		iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo , "easeType", "easeOutBack", "delay" , 0, "speed",1500)); 
		
		yield return new WaitForSeconds (1);
		
		if(ManagerIdioma.idioma != "Spanish")
			info = "I better go see Cheery Girl...";
		else
			info = "Será mejor que vaya a ver a Cherry Girl...";

	}
	
	public void  OnGUI (){
		
		aspecto2.label.fontSize = tamFontInfo;

		GUI.skin = aspecto2;

		// A transparent button in the "Label" style over the box, so a click closes the line like
		// Fire2.
		if (GUI.Button (new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo, "Label"))
		{
			if (info == "Será mejor que vaya a ver a Cherry Girl..." || info == "I better go see Cheery Girl...")
			{
			botonDialogo = false;
			ManagerSonidoA0.reproducir2();
			personaje = GameObject.FindWithTag("Player");
			PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript"); // obtenenos el componente "PlayerScript"
				PlayerScript.activar();
				
			Personaje controlador = (Personaje) GetComponent ("Personaje"); 
			Personaje.controlDialogo = true;

					objetoPausaA1L9 muestra = (objetoPausaA1L9) GetComponent ("objetoPausaA1L9");
					objetoPausaA1L9.mostrar = true; 
				
				PersonajeA1L9 muestraTiempo = (PersonajeA1L9)GetComponent("PersonajeA1L9");
				PersonajeA1L9.mostrarTiempo = true;


				info = null;
				
				iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo , "easeType", "easeInBack", "delay" , .09f, "speed",1500));
				
				PlayerPrefs.SetInt ("secuencia", 6);
				gameObject.active = false;
			}
		}
		
		GUI.DrawTexture (new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);

		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy),info);
		

		// Restores the default skin after drawing with aspecto2.
		GUI.skin = aspecto;
		
		
		
	}
	
}
