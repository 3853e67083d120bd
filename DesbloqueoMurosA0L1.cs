/*
 * Unlocks the area-0 level-1 wall with a two-page tutorial dialog drawn by OnGUI. Awake and Start
 * size the panel and font from the screen and park both panel anchors above the top edge. When
 * comenzarDestruir is set, Update calls destruyoMuro each frame, which on level 1 starts
 * secuencia3 until "secuencia" reaches 3; secuencia3 calls PlayerScript.desactivar and slides the
 * panels into view. Fire2 or the on-screen next button then steps j from 0 to 1, and the second
 * press slides the panels away, calls PlayerScript.activar, starts romper and saves "secuencia" as
 * 3. Levels 2 and 3 break or remove the wall much as DesbloqueoMurosA0 does.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class  DesbloqueoMurosA0L1  : MonoBehaviour
{
	private bool comenzarTutorial;
	private GameObject rectangulo;
	private float escala;
	private float salirFondo;
	private float salirRetry;
	private float salirHome;
	private float tamFondoy;
	private float tamRetryY;
	private float tamHomey;
	private GameObject referencia;
	public Texture texturaMuerte;
	public GUISkin aspecto;
	public GUISkin aspecto2;
	private float prop;
	private float ancho;
	private float alto;
	private float tamEmergenteX;
	private float tamEmergenteY;
	private System.Object finalEmergente;
	private Rect rectFailed;
	private Rect rectRetry;
	private Rect rectMainMenu;
	private float tamx;
	private float tamy;
	private float anchoMuerte;
	private float altoMuerte;
	public GameObject referenciaMuerte;
	public GameObject referenciaMensajeEmergente;
	public GameObject cam_inicio2;
	public GameObject camaraPlayer;
	private float finalRefMuerte;
	private float finalRefMainMenu;
	private float finalRefRetry;
	/// <summary>
	/// Dialog pages indexed by j, so at least two entries are needed; Awake copies the first two
	/// from textosIngles when the language isn't Spanish.
	/// </summary>
	public string[] textos;
	public string[] textosIngles;
	public Texture texturaSiguiente;
	private float tamSiguiente;
	private int j;
	private int tamFontInfo;
	private Porcentaje ocultarPor;
	private GameObject personaje;
	public int nivel;
	public GameObject muro;
	public GameObject estrella;
	public GameObject cherry;
	public GameObject cuboTender;
	public GameObject triggerTender;
	public AudioClip escombros;
	public GameObject refMuro;
	public Transform fragmentoMuro;
	public GameObject camaraJuego;
	public GameObject camaraMuro;
	public GameObject camMuros;
	public string nivelMuro ="bloqA0L2";
	public string muroBloque = "Ma0l1";
	private GameObject pj ;
	private PlayerScript bloquear;
	private int estrellasRequeridas;
	private bool primeraVez = true;
	private bool LerpIda = false;
	private bool LerpVuelta = false;
	private float toIn;
	private bool sonar = true;
	/// <summary>
	/// Static flag that, with iniciarSecuencia, gates secuencia3; it is cleared there so the dialog
	/// opens at most once.
	/// </summary>
	public static bool mostrarSecuencia = false;
	private bool iniciarSecuencia = true;
	private Transform[]arrayMuritos = new Transform [200];
	private Vector3 endPoint;
	private Vector3 startPoint;
	
	public float duracionIda = 1f;
	public float duracionVuelta = 1f;
	public int tiempoIda = (int) 1f;
	public int tiempoVuelta = (int) 3f;
	private bool destruye = true;
	private float startTime;
	public static bool comenzarDestruir = false;
	public AudioClip sonidoAvanzar;
	public AudioClip sonidoFinal;
	public GameObject triggerVideo;
	/// <summary>
	/// Set by secuencia3 so Fire2 presses advance the dialog; cleared when the dialog closes.
	/// </summary>
	private bool botonDialogo;
	
		
		//Awake
public virtual void Awake (){
	ancho = Screen.width;
	alto = Screen.height;
	// The pop-up anchor goes to one sixteenth of the width in x and -height in y, above the
	// visible GUI area, and finalEmergente holds the height/16 it later slides down to.
	float numeroAux = ancho / 16;
	Vector3 buttonPos1 = referenciaMensajeEmergente.transform.position;
	buttonPos1.x = numeroAux;
	referenciaMensajeEmergente.transform.position=buttonPos1;
	float tamAuxY = -alto;
	Vector3 buttonPos2 = referenciaMensajeEmergente.transform.position;
	buttonPos2.y = tamAuxY;
	referenciaMensajeEmergente.transform.position=buttonPos2;
	finalEmergente= alto/16;
	tamEmergenteX=ancho*14/16;
	tamEmergenteY=alto*14/16;
	salirFondo = -tamFondoy;
	rectangulo = new GameObject();
	int tamAux = 9;
	Vector3 buttonPos4 = rectangulo.transform.position;
	buttonPos4.y = tamAux;
	rectangulo.transform.position=buttonPos4;
	escala = .5f;
	tamEmergenteX=ancho*14/16;
	tamEmergenteY=alto*14/16;
	tamx=ancho*14/16;
	tamy=alto*14/16;
	anchoMuerte = texturaMuerte.width;
	altoMuerte = texturaMuerte.height;
	tamSiguiente = texturaSiguiente.width;
	// Three height bands: below 584 px prop is 0.4 and the next button 0.75 times its texture
	// width, above 800 px 1 and 1.5 times, otherwise 0.8 and unscaled; e.g. 600 px gives 0.8 and
	// the plain width.
	prop=.8f;
	if(alto<584){
		prop=.4f;
	}
	if(alto>800){
		prop = 1;
	}
	if(alto<584){
		tamSiguiente = texturaSiguiente.width*.75f;
	}
	if(alto>800){
		tamSiguiente = texturaSiguiente.width*1.5f;
	}
	
	if(ManagerIdioma.idioma!="Spanish") {
		textos[0]=textosIngles[0];
		textos[1]=textosIngles[1];
	}
}
		//Fin Awake
//start
public virtual void Start(){
	pj = GameObject.FindWithTag("Player");
	bloquear = (PlayerScript) pj.GetComponent("PlayerScript");
	startTime = Time.time;
	ocultarPor=(Porcentaje)GetComponent("Porcentaje");
	personaje=GameObject.FindWithTag("Player");
	// Width bands for the dialog font: 42 under 900 px, 80 over 1500 px, 64 otherwise, with 960
	// and 1024 also forced to 42.
	tamFontInfo=64;
	if(ancho<900){
		tamFontInfo = 42;
	}
	if(ancho>1500){
		tamFontInfo = 80;
	}
	if(ancho==960||ancho ==1024){
			tamFontInfo=42;
	}
	tamFondoy = texturaMuerte.height*2;
	salirFondo =-tamFondoy;
	salirRetry = -tamRetryY;
	salirHome = -tamHomey;
	// The death panel anchor starts at x = width/16 and y = -height, off the top, and
	// finalRefMuerte = height/16 is where secuencia3 moves it.
	float tamAuxX1 = (ancho/16);
	Vector3 buttonPos1 = referenciaMuerte.transform.position;
	buttonPos1.x = tamAuxX1;
	referenciaMuerte.transform.position=buttonPos1;
	float tamAuxY1 = -(alto*16)/16;
	Vector3 buttonPos2 = referenciaMuerte.transform.position;
	buttonPos2.y=tamAuxY1;
	referenciaMuerte.transform.position=buttonPos2;
	finalRefMuerte= (alto)/16;
	rectFailed = new Rect(ancho*14/16,alto/16,tamx,tamy);
	Debug.Log("prop = " + prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu);
}
//fin start
public virtual void Update (){
	// Fire2 only acts while botonDialogo is set: the first press moves to page 1 with the advance
	// sound, the next closes the dialog.
	if(Input.GetButtonDown("Fire2")&& botonDialogo){
		if(j<1){
			audio.PlayOneShot(sonidoAvanzar);
			j++;
		}else{
			botonDialogo= false;
			audio.PlayOneShot(sonidoFinal);	
			Debug.Log("j " + j);
			// The closed page's text is blanked, both panels slide back to -height, and
			// "secuencia" saved as 3 stops destruyoMuro from starting secuencia3 again.
			textos[j]=string.Empty;
			Porcentaje.mostrarPor = true;
			PlayerScript.activar();
			iTween.MoveTo(referenciaMuerte,iTween.Hash("y",-alto,"easeType","easeInBack","delay",.09f,"speed",2000));
			iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",-alto, "delay",.1f,"speed",3000));
			StartCoroutine(this.romper());
			PlayerPrefs.SetInt("secuencia",3);
		}
	}
	if(comenzarDestruir){	
		Debug.Log("ENTRAMOS EN COMENZAR DESTRUIR");	
		// Runs every frame while comenzarDestruir is set; the saved keys and the primeraVez and
		// iniciarSecuencia flags keep the one-time steps from repeating.
		destruyoMuro();
		if(LerpIda)
			camMuros.gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, Mathf.SmoothStep(0, 1, (Time.time - startTime) / duracionIda));
		
		if(LerpVuelta) {
			camMuros.gameObject.transform.position = Vector3.Lerp(endPoint, startPoint, Mathf.SmoothStep(0, 1, (Time.time - toIn) / duracionVuelta));
			if( ((Time.time - toIn)/duracionVuelta) >= 1){
				camMuros.transform.parent = pj.transform;
				camMuros.active = false;
				camaraJuego.active =true;
				StartCoroutine(destruirMuro());
			}
		}	
	}	
}

public virtual IEnumerator destruirMuro ()
{
	if(PlayerPrefs.GetInt(nivelMuro)==1 ){
		
		destruye =false;
		
		yield return new WaitForSeconds(2);
		
		Object.Destroy(muro);
		
	}
}



/// <summary>
/// Per-frame level dispatch: level 1 can open the tutorial, levels 2 and 3 break the wall once
/// their completion key is 1, and any level whose nivelMuro key is 1 loses muro at once while
/// destruye holds.
/// </summary>
public virtual void destruyoMuro ()
{
	int estrellasMino = 0;
	
	
	if(PlayerPrefs.GetInt("triggerTender")==1 )
		Destroy(triggerTender);
	
	if(nivel ==1){
		Debug.Log("a0l1 = " + PlayerPrefs.GetInt("a0l1"));
		if(PlayerPrefs.GetInt("a0l1")==1 && PlayerPrefs.GetInt("secuencia")<3){
			
			
			StartCoroutine(secuencia3());
			
		}
		if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
			Object.Destroy(this.muro);
		}
	}
		
	if(nivel ==2){
		if(PlayerPrefs.GetInt("a0l2")==1 ){
			
			
			StartCoroutine(this.romper());
			
		}
		if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
			this.triggerVideo.active =true;
			Object.Destroy(this.muro);
		}
	}
		
	// Level 3 also removes the cherry and enables the tender cube, showing its trigger only while
	// "triggerTender" is 0.
	if(nivel ==3){
		if(PlayerPrefs.GetInt("a0s1")==1 ){
			StartCoroutine(this.romper());
		}
		if(PlayerPrefs.GetInt(nivelMuro)==1 && destruye){
			Object.Destroy(this.muro);
			Object.Destroy(this.cherry);
			cuboTender.SetActive(true);
			if(PlayerPrefs.GetInt("triggerTender") == 0)
				triggerTender.SetActive(true);
		}
	}
}

public virtual IEnumerator secuencia3 ()
{
	// Both flags are cleared at once, so later calls from destruyoMuro find the guard false and
	// end immediately.
	if(mostrarSecuencia && iniciarSecuencia){
		
		botonDialogo = true;	
		mostrarSecuencia=false;
		iniciarSecuencia =false;
		Debug.Log("MOSTRAR SECUENCIA");
		PlayerScript.desactivar();
		Debug.Log("j " + j);
		Porcentaje.mostrarPor = false;
		// The panels wait 3.5 s before sliding to finalRefMuerte and finalEmergente;
		// PlayerScript.desactivar has already been called when that wait starts.
		yield return new WaitForSeconds(3.5f);
		iTween.MoveTo(referenciaMuerte,iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay",.03f,"speed",2000));
		iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",finalEmergente, "delay",.1f,"speed",3000));
				
	}
}

public virtual IEnumerator romper ()
{
	// primeraVez keeps the per-frame restarts from breaking the wall again.
	if(!primeraVez) yield break;
	primeraVez = false;
	Transform objetoPiedra;
	Vector3 objetoPos;
	alphaMurito alphaMu;
	for(int i = 0; i<arrayMuritos.Length; ++i){
			// Fragments get a random x within half a tile of refMuro and a y of i tiles above it,
			// so the 200 pieces form a column.
			objetoPiedra = (Transform) Instantiate(fragmentoMuro,new Vector3( Random.Range( refMuro.transform.position.x-TamTuiles.tamTuil3/2, refMuro.transform.position.x+TamTuiles.tamTuil3/2 ),
								 refMuro.transform.position.y, refMuro.transform.position.z-TamTuiles.tamTuil3/8), Quaternion.identity) ;
								arrayMuritos[i]=objetoPiedra;
								objetoPos = objetoPiedra.transform.position;
								objetoPos.y =refMuro.transform.position.y + (i) * TamTuiles.tamTuil3; 
								objetoPiedra.transform.position = objetoPos;
								objetoPiedra.transform.parent = refMuro.transform;
								alphaMu  =(alphaMurito) objetoPiedra.GetComponent("alphaMurito");
								alphaMu.concierto=true;
								
		}
	for(int i = 0; i <arrayMuritos.Length; ++i){
		// A 0.002 s wait resumes no earlier than the next frame, so the clips start about one per
		// frame.
		AudioSource.PlayClipAtPoint(escombros,new Vector3(14,2,0));
		
	 yield return new WaitForSeconds(0.002f);
	}
	
}
public virtual void OnGUI (){
	Debug.Log("j " + j);
	// The info skin and font are set for the dialog, and aspecto with centred labels is restored
	// at the end for any GUI code that runs later.
	aspecto2.label.fontSize=tamFontInfo;
	GUI.skin = aspecto2;
	GUI.skin.label.alignment = TextAnchor.UpperLeft;
	GUI.DrawTexture(new  Rect (referenciaMuerte.transform.position.x,referenciaMuerte.transform.position.y,tamx,tamy),texturaMuerte,ScaleMode.ScaleAndCrop);
	// The text is drawn ancho/4 + ancho/32 right of the panel: on a 1280 px screen that is 320 +
	// 40 = 360 px.
	GUI.Label(new Rect(referenciaMuerte.transform.position.x+ancho/4+ancho/32,referenciaMuerte.transform.position.y,tamx,tamy),textos[j]);
	// The next button sits 14/16 across and 12/16 down the pop-up size from its anchor and uses
	// the label style, so only its texture shows. Clicking it follows the Fire2 path in Update,
	// but plays the advance sound at a fixed point.
	if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x +tamEmergenteX*14/16,referenciaMensajeEmergente.transform.position.y + tamEmergenteY*12/16,tamSiguiente,tamSiguiente),texturaSiguiente,"label")){
		Debug.Log("j " + j);
		if(j<1){
			AudioSource.PlayClipAtPoint(sonidoAvanzar,new Vector3(4,16,0),1f);
			j++;
		}else{
			botonDialogo= false;
			audio.PlayOneShot(sonidoFinal);	
			Debug.Log("j " + j);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			textos[j]=string.Empty;
			Porcentaje.mostrarPor = true;
			PlayerScript.activar();
			iTween.MoveTo(referenciaMuerte,iTween.Hash("y",-alto,"easeType","easeInBack","delay",.09f,"speed",2000));
			iTween.MoveTo(referenciaMensajeEmergente,iTween.Hash("y",-alto, "delay",.1f,"speed",3000));
			StartCoroutine(this.romper());
			PlayerPrefs.SetInt("secuencia",3);
		}
	}
	GUI.skin= aspecto;
	GUI.skin.label.alignment = TextAnchor.MiddleCenter;
}

public virtual void cambiarCamara (string camara)
{
	switch (camara){
		case "juego":
			camaraJuego.active = true;
			camaraMuro.active = false;
			break;
		case "muro": 
			camaraJuego.active = false;
			camaraMuro.active = true;
			break;			
	}
}
}
