/*
 * Runs a three-line dialogue when the player enters this trigger while the saved "secuencia" value
 * equals secuenciaACargar. OnTriggerEnter switches to the camMuros camera, moves it toward peana
 * and freezes the player. After 3.5 seconds it tweens two GUI anchor objects down from above the
 * screen, and OnGUI draws the panel, text and next button at those anchors every frame. Fire2 in
 * Update or the GUI button advances i, and after the third line the anchors tween out, the camera
 * lerps back, control returns and secuenciaAGuardar is saved. Awake and Start must run first,
 * because they park the anchors and size everything from the screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DeathDialogController : MonoBehaviour
{
	bool comenzarTutorial;
	GameObject rectangulo;
	
	float escala;
	
	GameObject referencia;
	
	public Texture texturaMuerte;
	public GUISkin aspecto;
	
	float prop;
	float ancho, alto;
	float tamEmergenteX;
	float tamEmergenteY;
	float finalEmergente;
	
	float finalRefMuerte;
	float finalRefMainMenu;
	float finalRefRetry;
	
	public GameObject referenciaMuerte;
	public GameObject referenciaMensajeEmergente; //Referencia del GameObject auxiliar al que le asigno las posiciones
	
	Rect rectFailed;
	Rect rectRetry;
	Rect rectMainMenu;
	
	float tamx;
	float tamy;
	
	float anchoMuerte;
	float altoMuerte;
	
	float salirFondo;
	float salirRetry;
	float salirHome;
	
	float tamFondoy;
	float tamRetryY;
	float tamHomey;
	
	public string[] textos;
	public string[] textosIngles;
	public Texture texturaSiguiente;
	float tamSiguiente;
	/// <summary>
	/// Index of the line shown from textos; it runs from 0 to 2, so textos needs at least three
	/// entries.
	/// </summary>
	int i;
	
	private int tamFontInfo;
	Porcentaje ocultarPor;
	
	GameObject personaje;
	bool LerpIda;
	bool LerpVuelta;
	Vector3 endPoint;
	private Vector3 startPoint;
	public float duracionIda = 1.0f;
	public float duracionVuelta = 1.0f;
	public int tiempoIda = 1;
	public int tiempoVuelta = 3;
	private float startTime;
	private float toIn;
	private Vector3 posCam;
	
	public GameObject camaraJuego;
	public GameObject camMuros;
	
	public int secuenciaACargar;
	public int secuenciaAGuardar;
	public GameObject peana;
	public AudioClip sonidoAvanzar;
	public AudioClip sonidoFinal;
	bool botonDialogo;
	
	public GUISkin aspecto2;
			
	void Awake()
	{
		
		ancho = Screen.width;
		alto = Screen.height;
		
		// The anchor transforms are read as GUI pixel coordinates, not world positions; y = -alto
		// parks this one a full screen height above the top edge until it is tweened in.
		Vector3 tmpPosEmergente = referenciaMensajeEmergente.transform.position;
		tmpPosEmergente.x = (ancho/16);
		referenciaMensajeEmergente.transform.position = tmpPosEmergente;
		
		tmpPosEmergente.y = (-alto);
		referenciaMensajeEmergente.transform.position = tmpPosEmergente;
		
		// Resting y after the tween in, 45 on a 720-pixel-high screen.
		finalEmergente = ((float)alto/16);
		
		tamEmergenteX = ((float)ancho*14/16);

		tamEmergenteY = ((float)alto*14/16);

		salirFondo = -tamFondoy;
		rectangulo = new GameObject();
		int inicio = 9;
		
		Vector3 TmpPosRectangulo = rectangulo.transform.position;
		TmpPosRectangulo.y = inicio;
		rectangulo.transform.position = TmpPosRectangulo;
		
		escala = 0.5f;
		
		tamEmergenteX = ((float)ancho*14/16);
		tamEmergenteY = ((float)alto*14/16);
		
		tamx = ((float)ancho*14/16);
		tamy = ((float)alto*14/16);
		
		anchoMuerte = texturaMuerte.width;
		altoMuerte = texturaMuerte.height;

		tamSiguiente = texturaSiguiente.width;
		
		prop = 0.8f;	
		if(alto < 584)
			prop = 0.4f;
		if(alto > 800)
			prop = 1;
		
		// The next-button size follows screen height: a 64-pixel-wide texture gives 48 below 584
		// pixels, 96 above 800, and stays 64 in between.
		if(alto < 584)
			tamSiguiente = (float)texturaSiguiente.width*0.75f;
		if(alto > 800)
			tamSiguiente = (float)texturaSiguiente.width*1.5f;
		
		// Only the first three entries are replaced, so textosIngles must hold at least three
		// lines whenever the language is not Spanish.
		if(ManagerIdioma.idioma != "Spanish")
		{
			textos[0] = textosIngles[0];
			textos[1] = textosIngles[1];
			textos[2] = textosIngles[2];
		}
	}
	
	
	void Start()
	{	
		ocultarPor = (Porcentaje) GetComponent("Porcentaje");
		
		personaje = GameObject.FindWithTag("Player");
		
		// Font size by width; the 960 and 1024 check runs last, so those widths get 42 even though
		// they fall between the other thresholds.
		tamFontInfo = 64;
		if(ancho < 900)
			tamFontInfo = 42;
		if(ancho > 1500)
			tamFontInfo = 80;
		if(ancho == 960 || ancho == 1024)
			tamFontInfo = 42;
		
		// Exit target for the panel is twice the texture height above the screen, e.g. -256 for a
		// 128-pixel-high texture.
		tamFondoy = texturaMuerte.height*2;
		salirFondo = -tamFondoy;
		salirRetry = -tamRetryY;
		salirHome = -tamHomey;
		
		Vector3 posicionMuerte = referenciaMuerte.transform.position;
		posicionMuerte.x = (ancho/16);
		referenciaMuerte.transform.position = posicionMuerte;
		
		// Parks the panel anchor one screen height above the top edge; OnTriggerEnter later tweens
		// it to finalRefMuerte.
		posicionMuerte.y = (-alto*16/16);
		referenciaMuerte.transform.position = posicionMuerte;
		
		finalRefMuerte = ((float)alto/16);
		
		
		rectFailed = new Rect((((float)ancho*14/16)), ((float)alto/16), 
								tamx, tamy);
				
		Debug.Log("prop = "+prop+" rectMuerte = "+rectFailed+" - rectRetry = "+rectRetry+" - rectMainMenu = "+rectMainMenu);
	}
	
	void Update()
	{
		// Fire2 only acts once OnTriggerEnter has set botonDialogo; the same advance-or-finish
		// logic is repeated for the on-screen button in OnGUI, so both copies must change
		// together.
		if(Input.GetButtonDown("Fire2") && botonDialogo)
		{
			if(i < 2)
			{
      			audio.PlayOneShot(sonidoAvanzar);
				i++;
			}
			else
			{
				// botonDialogo is cleared first so further presses are ignored; i stays at 2 and
				// that line is blanked, so OnGUI draws an empty label while the panels slide out.
				botonDialogo = false;
				audio.PlayOneShot(sonidoFinal);
				textos[i] = string.Empty;
				
				Porcentaje.mostrarPor = true;
				
			   	iTween.MoveTo(referenciaMuerte, iTween.Hash("y" , salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed", 2000)); 
			   	iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", -alto, "delay", 0.1f,"speed", 3000));
			   	
				// Stopping the outward lerp and stamping toIn hands the camera over to the return
				// lerp below.
				LerpIda = false;
				toIn = Time.time; //start the timer
				LerpVuelta = true;
				
				// This changes the value OnTriggerEnter compares, so entering again only replays
				// the dialogue if secuenciaAGuardar equals secuenciaACargar.
				PlayerPrefs.SetInt("secuencia", secuenciaAGuardar);
			}
		} 
		
		if(LerpIda)
			camMuros.gameObject.transform.position = Vector3.Lerp (startPoint, endPoint, Mathf.SmoothStep (0, 1, (Time.time - startTime) / duracionIda));
		
		if(LerpVuelta)
		{
			//start the lerp
			camMuros.gameObject.transform.position = Vector3.Lerp (endPoint,startPoint, Mathf.SmoothStep (0, 1, (Time.time - toIn) / duracionVuelta));
		
			// When the return fraction reaches 1 the camera is reattached to the player, the game
			// camera takes over and the player is unfrozen.
			if(((Time.time - toIn)/duracionVuelta) >= 1)
			{
				camMuros.transform.parent = personaje.transform;
				camMuros.active = false;
				camaraJuego.active = true;
				
				PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.activar();
				LerpVuelta = false;
			}
		}
	}
	
	/// <summary>
	/// Unity runs this as a coroutine, so the wait below delays only the panel tweens; the camera
	/// switch, player freeze and botonDialogo happen at once, so input already advances lines
	/// during the wait.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.tag == "Player")
		{
			if(PlayerPrefs.GetInt("secuencia") == secuenciaACargar)
			{
				botonDialogo = true;
				GameObject.Find("Arriba").animation.Stop();
		
				camaraJuego.active = false;	
				camMuros.active = true;
				camMuros.transform.parent = null;
				
				posCam = camMuros.transform.position;
				
				startPoint = camMuros.transform.position;	
				// Target is two units above and two units back along z from the peana: a peana at
				// (4, 0, 10) gives (4, 2, 8).
				endPoint = new Vector3((peana.transform.position.x), peana.transform.position.y+2, peana.transform.position.z-2);
			
				startTime = Time.time;
				LerpIda = true;
	
				PlayerScript mover = (PlayerScript) personaje.GetComponent("PlayerScript");
				PlayerScript.desactivar();
				
				Porcentaje.mostrarPor = false;
				
				yield return new WaitForSeconds(3.5f);
				
			   	iTween.MoveTo(referenciaMuerte, iTween.Hash("y" , finalRefMuerte, "easeType", "easeOutBack", "delay", 0.03f,"speed", 2000)); 
			   	iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", finalEmergente, "delay", 0.1f,"speed", 3000));
			}
		}
	}//END OnTriggerEnter(Collider hit)
	
	void OnGUI()
	{	
		aspecto2.label.fontSize = tamFontInfo;	
		GUI.skin = aspecto2;
		
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		
		// Size stays tamx by tamy; only the position follows the tweened anchor.
		GUI.DrawTexture(new Rect(referenciaMuerte.transform.position.x, referenciaMuerte.transform.position.y, 
					tamx, tamy), texturaMuerte, ScaleMode.ScaleToFit);
		
		// Text starts ancho/4 + ancho/32 right of the anchor, 360 pixels on a 1280-wide screen.
		GUI.Label(new Rect(referenciaMuerte.transform.position.x+ancho/4+ancho/32, referenciaMuerte.transform.position.y, 
					tamx, tamy), textos[i]);
		
		// Placed relative to the second anchor: at 1280 by 720, with the anchor resting at (80,
		// 45), the button sits at (1060, 517.5). The "label" style shows just the texture.
		if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x + (tamEmergenteX*14/16), referenciaMensajeEmergente.transform.position.y + (tamEmergenteY*12/16), 
							tamSiguiente, tamSiguiente), texturaSiguiente, "label"))
		{
			if(i < 2)
			{
      			audio.PlayOneShot(sonidoAvanzar);
				i++;
			}
			else
			{
				botonDialogo = false;
				audio.PlayOneShot(sonidoFinal);
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				textos[i] = string.Empty;
				
				Porcentaje.mostrarPor = true;
				
			   	iTween.MoveTo(referenciaMuerte, iTween.Hash("y" , salirFondo, "easeType", "easeInBack", "delay", 0.09f,"speed", 2000)); 
			   	iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y", -alto, "delay", 0.1f,"speed", 3000));
			   	
				LerpIda = false;
				toIn = Time.time; //start the timer
				LerpVuelta = true;
				
				PlayerPrefs.SetInt("secuencia", secuenciaAGuardar);
			}
		}
		
		// Restores aspecto after drawing with aspecto2.
		GUI.skin = aspecto;
		
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
	}//FIN ONGUI()
}
