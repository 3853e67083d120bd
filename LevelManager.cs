/*
 * Runs a level from the object whose trigger contacts it handles: it collects keys, fans and
 * boxes, fills three ability slots, times the run and shows the end-of-level result. Awake sizes
 * the HUD to the screen (a scroll panel with three slot rectangles, a timer and collectible icons)
 * and counts the tagged collectibles, so it must run before Start and OnGUI use those values. Each
 * slot is a string plus texture pair, where the string "null" marks it empty; box pickups put an
 * ability into the first free slot, and clicking or tapping a slot fires that ability through
 * UsarSkill and then empties it with BorrarSkill. Touching the "Salida" object once no "Llave"
 * object remains calls fEmergente("fin"), which slides in a result panel and stars. That panel's
 * button saves the earned stars to PlayerPrefs and loads the area scene.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent(typeof(AudioSource))] //Para que al asignar este script, se agregue el componente
public class LevelManager : MonoBehaviour {

/// <summary>
/// Picks the scene that the result button loads: 1, 2 and 3 load "A1", "A2" and "A3", and any other
/// value loads nothing.
/// </summary>
public int area=1;
/// <summary>
/// PlayerPrefs keys that are set to 1 when the time, fan and box stars are earned, in that order.
/// </summary>
public string areaT="a1l1t";
public string areaA="a1l1a";
public string areaC="a1l1c";

public Rigidbody CajaRota;

public GUISkin aspectoGUI;
public Texture textPergamino;
public Texture textBallesta;
public Texture textCuchillo;
public Texture textInvisible;
public Texture textBomba;
public Texture textEscudo;
public Rigidbody ballesta;
public Rigidbody cuchillo;
public Rigidbody pergamino;
public Rigidbody escudo;
public Rigidbody invisible;
/// <summary>
/// Slot contents use the string "null" rather than a C# null for empty, and UsarSkill matches no
/// case for it. Each slot texture is null exactly when its slot is empty. The casts that fill these
/// textures require the assigned ability textures to be Texture2D assets.
/// </summary>
private string skill = string.Empty;
private string slot1Cont = "null";
private Texture2D slot1Text;
private string slot2Cont = "null";
private Texture2D slot2Text;
private string slot3Cont = "null";
private Texture2D slot3Text;
/// <summary>
/// Slot rectangles are shared by the OnGUI drawing and buttons and by the touch hit tests in
/// Update.
/// </summary>
private Rect r1;
private Rect r2;
private Rect r3;
private GameObject llave;

public GameObject referenciaTransicion;
public Texture  texturaTransicion;
public GameObject referenciaEstrellaAbanico;
public GameObject referenciaEstrellaTiempo;
public GameObject referenciaEstrellaCajas;
public Texture texturaEstrella;
public GameObject referenciaMensajeEmergente;
private Texture texturaMensajeEmergente;
public Texture GUIbien;
public Texture GUIfracaso;
public Texture texturaSiguiente;

/// <summary>
/// Measured in whole minutes: the run is on time while elapsed minutes are below this value. With
/// 3, 2:59 is on time and 3:00 is not.
/// </summary>
public int tiempoObjetivo = 3;
public GUISkin aspecto;
int tiempo;
int tiempoSeg;
int tiempoMin;
string informacion;
bool enTiempo = true;
bool conseguidoTiempo=false;
bool conseguidoAbanico=false;
bool conseguidoCajas=false;
private bool fin = false;
/// <summary>
/// Static, so every instance shares it. It is false while the object is inside a "dialogo" trigger
/// or has touched "Salida", and then the collectible icons are not drawn.
/// </summary>
[System.NonSerialized]
public static bool controlDialogo;

public AudioClip cajas;
public AudioClip llaves;
public AudioClip abanico;
public AudioClip sonido_ballesta;
public AudioClip espada;
public AudioClip sonido_escudo;
public AudioClip bomba;
public AudioClip victoria;
public AudioClip gatito;


public Camera camara;
public GameObject Player;

private Rect posPergamino;

public Texture textRojo;

private float ancho;
private float alto;

private float tamEmergenteX;
private float tamEmergenteY;
private float finalEmergente;
private float tamSiguiente;
private float tamestrella;
private float finalEstrellas;

private Rect rectCrono;
private int fontSizeCrono;
private GUISkin aspectoGUIPrivado;

/// <summary>
/// These start as tag counts in BuscarElementos and drop by one on each pickup. While a count is
/// above zero, its icon is drawn faded.
/// </summary>
private int llavesNivel;
private int cajasNivel;
private int abanicosNivel;

private GameObject [] todasLasLlaves;
private GameObject [] todasLasAbanicos;
private GameObject [] todasLasCajas;

private GameObject refIconoLlave;
private float tamIcono;
private Rect rectIconoLlave;
private Rect rectIconoAbanico;
private Rect rectIconoCaja;

public Texture texturaIconoLlave;
public Texture texturaIconoAbanico;
public Texture texturaIconoCaja;

/// <summary>
/// The scroll texture's size fixes the HUD width, and the slot size is 0.8 of the crossbow texture.
/// For example, on a 1024 wide screen with a 200 wide scroll and a 100 wide crossbow texture,
/// anchoLlave is 80 and r1.x is 1024-(200-80*7/12), about 870.7.
/// </summary>
public virtual void Awake() {
	controlDialogo=true;
	aspectoGUIPrivado = aspectoGUI;
	ancho = Screen.width;
	alto = Screen.height;

	float anchoP;
	float altoP;
	float propx;
	float propy;
	float altoLlave;
	float anchoLlave;

	altoP= textPergamino.height;
	anchoP= textPergamino.width;

	propx = ancho/anchoP;
	propy = alto/altoP;
	anchoLlave = textBallesta.width*0.8f;
	altoLlave = textBallesta.height*0.8f;

	float x;
	x=(7.0f/12.0f);

	r1 = new Rect(ancho-(anchoP-anchoLlave*x),0+altoLlave*67/120,anchoLlave,altoLlave);
	r2 = new Rect(ancho-(anchoP-anchoLlave*x),alto/3+altoLlave*27/120,anchoLlave,altoLlave);
	r3 = new Rect(ancho-(anchoP-anchoLlave*x),alto*2/3-altoLlave*13/120,anchoLlave,altoLlave);

	float m2=0.5f;
	float n2=1.25f;
	float t = ancho - (m2 * anchoP);
	float s = ancho - anchoP;
	float r= ancho - (n2*anchoP);
	posPergamino = new Rect(s, 0, anchoP, alto);

	float x2;
	tamestrella=texturaEstrella.width;
	tamSiguiente=texturaSiguiente.width;

	// The timer box and font are picked by screen width: below 900 small, above 1500 large,
	// otherwise the default.
	rectCrono = new Rect(5,5,150,85);
	fontSizeCrono=60;
	if (ancho < 900)
	{
	rectCrono = new Rect(5,5,95,55);
	fontSizeCrono=40;
	}
	if (ancho > 1500)
	{
	rectCrono = new Rect(5,5,200,105);
	fontSizeCrono=80;
	}

	// Short screens use a half-width scroll and scaled-down slots and stars. A screen taller than
	// 800 instead uses a 1.25-width scroll with 1.5-times stars, and the two height ranges never
	// overlap.
	if(alto < 584){
	tamestrella=texturaEstrella.width*0.75f;
	tamSiguiente=texturaSiguiente.width*0.75f;

	x2=1.16f;
	x=(6.0f/12.0f);

	posPergamino = new Rect(t, 0, m2*anchoP, alto);
	r1 = new Rect(ancho-(anchoP-anchoLlave*x)*m2,0+altoLlave*45/120,x2*m2*anchoLlave,x2*m2*altoLlave);
	r2 = new Rect(ancho-(anchoP-anchoLlave*x)*m2,alto/3+altoLlave*22.5f/120,x2*m2*anchoLlave,x2*m2*altoLlave);
	r3 = new Rect(ancho-(anchoP-anchoLlave*x)*m2,alto*2/3-altoLlave*0/120,x2*m2*anchoLlave,x2*m2*altoLlave);
	Debug.Log("-- < 584 ---- alto="+alto+" altoPoder= "+altoLlave+"------"+x);
	}

	if(alto > 800)
	{
	tamestrella=texturaEstrella.width*1.5f;
	tamSiguiente=texturaSiguiente.width*1.5f;

	x2=(1);
	posPergamino = new Rect(r, 0, n2*anchoP, alto);
	r1 = new Rect(ancho-(anchoP-(n2-1)*anchoLlave),0+altoLlave*90/120,x2*n2*anchoLlave,x2*n2*altoLlave);
	r2 = new Rect(ancho-(anchoP-(n2-1)*anchoLlave),alto/3+altoLlave*40/120,x2*n2*anchoLlave,x2*n2*altoLlave);
	r3 = new Rect(ancho-(anchoP-(n2-1)*anchoLlave),alto*2/3-altoLlave*10/120,x2*n2*anchoLlave,x2*n2*altoLlave);
	Debug.Log("-- > 800 ---- alto="+alto+" altoPoder= "+altoLlave+"------"+x);
	}
Debug.Log("ancho "+ancho+ " alto "+alto+" anchoP "+anchoP+" altoP "+altoP+" propx "+propx+" propy "+propy +"  --> posPergamino = "+posPergamino);
Debug.Log("r1 "+r1+"\nr2 "+r2+"\nr3 "+r3);
BuscarElementos();
}
/// <summary>
/// An empty GameObject only stores the icon anchor position. The icon size is ancho/16, so on
/// 1024x768 it is 64, the anchor is shifted to (160, 24) and the three icons sit 64 apart. The
/// counts come from tags at the moment this runs.
/// </summary>
public virtual void BuscarElementos(){
refIconoLlave = new GameObject();
tamIcono=ancho/16;
Vector3 posIcono = refIconoLlave.transform.position;
posIcono.x=(ancho/8);
posIcono.y=(alto/64);
refIconoLlave.transform.position = posIcono;
// Only at heights of exactly 768 or 640 is the anchor moved right by ancho/32 and down to alto/32.
if(alto==768 || alto==640){
posIcono.x=((ancho/8)+(ancho/32));
posIcono.y=(alto/32);
refIconoLlave.transform.position = posIcono;
}
rectIconoLlave=new Rect(refIconoLlave.transform.position.x,refIconoLlave.transform.position.y,tamIcono,tamIcono);
rectIconoAbanico=new Rect((refIconoLlave.transform.position.x+tamIcono),refIconoLlave.transform.position.y,tamIcono,tamIcono);
rectIconoCaja=new Rect((refIconoLlave.transform.position.x+(2*tamIcono)),refIconoLlave.transform.position.y,tamIcono,tamIcono);
llavesNivel = 0;
abanicosNivel = 0;
cajasNivel = 0;
todasLasLlaves = GameObject.FindGameObjectsWithTag("Llave");
todasLasAbanicos = GameObject.FindGameObjectsWithTag("Abanico");
todasLasCajas = GameObject.FindGameObjectsWithTag("Caja");
llavesNivel = todasLasLlaves.Length;
Debug.Log("Numero de llaves= "+llavesNivel);
abanicosNivel = todasLasAbanicos.Length;
cajasNivel = todasLasCajas.Length;
Debug.Log("Hay "+llavesNivel+" Llaves en este nivel");

}
/// <summary>
/// Places the animated HUD pieces offscreen before iTween moves them. OnGUI draws each piece at its
/// reference object's current position.
/// </summary>
public virtual void Start() {
	//Parte Transicion
	float t =  -ancho/2;
	// The transition texture is drawn full-screen starting at -ancho/2 and slides right until its
	// x equals the texture's width.
	Vector3 posTransicion = referenciaTransicion.transform.position;
	posTransicion.x=t;
	posTransicion.y = 0;
	referenciaTransicion.transform.position = posTransicion;
	iTween.MoveTo(referenciaTransicion, iTween.Hash("x", texturaTransicion.width, "delay", 0.1f, "speed", 1000));

	//Parte mensaje emergente
	float x;
	x=(ancho/16);
	// The result panel waits above the screen at y=-alto, and fEmergente later slides it down to
	// finalEmergente.
	Vector3 posEmergente = referenciaMensajeEmergente.transform.position;
	posEmergente.x = x;
	posEmergente.y = -alto;
	referenciaMensajeEmergente.transform.position = posEmergente;
	finalEmergente = alto/16;
	tamEmergenteX =ancho*14/16;
	tamEmergenteY = alto*14/16;

	//Parte estrellas de conseguido y suma del tiempo
	x=(referenciaMensajeEmergente.transform.position.x + tamEmergenteX*45/128);
	// The three stars wait below the screen at y=alto. They are spaced at 45/128, 70/128 and
	// 95/128 of the panel width, and each rises to finalEstrellas (70/128 of the height) once it
	// is earned.
	Vector3 posEstrella = referenciaEstrellaTiempo.transform.position;
	posEstrella.x = x;
	posEstrella.y = alto;
	referenciaEstrellaTiempo.transform.position = posEstrella;
	finalEstrellas =(alto*70/128);

	x= (referenciaMensajeEmergente.transform.position.x + tamEmergenteX*70/128);
	posEstrella = referenciaEstrellaAbanico.transform.position;
	posEstrella.x = x ;
	posEstrella.y = alto;
	referenciaEstrellaAbanico.transform.position = posEstrella;

	x=(referenciaMensajeEmergente.transform.position.x + tamEmergenteX*95/128);
	posEstrella = referenciaEstrellaCajas.transform.position;
	posEstrella.x = x;
	posEstrella.y = alto;
	referenciaEstrellaCajas.transform.position = posEstrella;
}
/// <summary>
/// Each tag is tested on its own, so a single contact runs every block whose tag matches.
/// </summary>
public virtual void OnTriggerEnter(Collider hit){
if(hit.gameObject.tag == "dialogo" || hit.gameObject.tag == "Salida")controlDialogo=false;
if (hit.gameObject.tag == "Plataforma")
{
this.gameObject.transform.parent=hit.gameObject.transform;
this.gameObject.transform.parent=camara.transform;
Debug.Log("Parentado");
}
if (hit.gameObject.tag == "Plataforma")
{
this.gameObject.transform.parent=hit.gameObject.transform;
Debug.Log("Parentado");
}
// A "Gato" contact empties all three slots.
if (hit.gameObject.tag == "Gato")
{
	audio.PlayOneShot(gatito);
	BorrarSkill(1);
	BorrarSkill(2);
	BorrarSkill(3);
}
if (hit.gameObject.tag == "Salida")
	{
	//Aquí salta la pantalla del ganador//
	llave = GameObject.FindWithTag("Llave");
	if (llave == null)
		{
		fEmergente("fin");
		audio.volume=0.45f;
		audio.loop=false;
		audio.clip=victoria;
		audio.Play();
		}
	}
if (hit.gameObject.tag == "Llave")
   {
	Debug.Log("Llave");
audio.PlayOneShot(llaves);
	Destroy(hit.gameObject);
	llavesNivel--;
   }
if (hit.gameObject.tag == "Caja")
   {
// The broken-box prefab is spawned 0.5 units above the box, keeping the box's rotation, before the
// box is destroyed.
Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y+0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
audio.PlayOneShot (cajas);
	Destroy(hit.gameObject);
	Objeto();
	cajasNivel--;
   }
// A boss box always gives a crossbow through Objeto2 and is not counted in cajasNivel.
if (hit.gameObject.tag == "CajaBoss")
   {
Instantiate(CajaRota, new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y+0.5f, hit.gameObject.transform.position.z), hit.gameObject.transform.rotation);
audio.PlayOneShot (cajas);
	Destroy(hit.gameObject);
	Objeto2();
   }

  if (hit.gameObject.tag == "Abanico")
   {
audio.PlayOneShot(abanico);
	Destroy(hit.gameObject);
	abanicosNivel--;
   }
}

/// <summary>
/// Leaving a platform unparents this object and parents Player to the camera. Leaving "dialogo"
/// shows the collectible icons again.
/// </summary>
public virtual void OnTriggerExit(Collider hit){
Debug.Log("HA ENTRADO EL TRIGGER EN " + this.gameObject.name);
if (hit.gameObject.tag == "Plataforma")
{
this.gameObject.transform.parent=null;
Player.transform.parent=camara.transform;
Debug.Log("Desparentado");
}
if(hit.gameObject.tag == "dialogo")controlDialogo=true;
}

/// <summary>
/// Rolls a value from 0 to 100 in bands of 5: below 5 Ballesta, 5 to 10 Cuchillo, 10 to 15
/// Invisible, 15 to 20 Bomba, 20 to 25 Escudo, and anything higher gives nothing. For example, 12.3
/// gives Invisible. The item goes into the first empty slot, from 1 to 3. If all slots are full it
/// is dropped, though skill is still overwritten.
/// </summary>
public virtual void Objeto() {
float rand = Random.value*100;

if (rand < 5)
	{
	skill="Ballesta";
		if(slot1Cont == "null")
		{
		slot1Cont=skill;
		slot1Text=(Texture2D)textBallesta;
		}
		else
			if(slot2Cont == "null")
				{
				slot2Cont=skill;
				slot2Text=(Texture2D)textBallesta;
				}
				else
					if(slot3Cont == "null")
					{
					slot3Cont=skill;
					slot3Text=(Texture2D)textBallesta;
					}
	}
else
	if (rand < 10)
		{
		skill="Cuchillo";
			if(slot1Cont == "null")
			{
			slot1Cont=skill;
			slot1Text=(Texture2D)textCuchillo;
			}
			else
				if(slot2Cont == "null")
				{
				slot2Cont=skill;
				slot2Text=(Texture2D)textCuchillo;
				}
				else
					if(slot3Cont == "null")
					{
					slot3Cont=skill;
					slot3Text=(Texture2D)textCuchillo;
					}
		}
	else
		if (rand < 15)
			{
			skill="Invisible";
				if(slot1Cont == "null")
				{
				slot1Cont=skill;
				slot1Text=(Texture2D)textInvisible;
				}
				else
					if(slot2Cont == "null")
					{
					slot2Cont=skill;
					slot2Text=(Texture2D)textInvisible;
					}
					else
						if(slot3Cont == "null")
						{
						slot3Cont=skill;
						slot3Text=(Texture2D)textInvisible;
						}
			}
		else
			if (rand < 20)
				{
				skill="Bomba";
					if(slot1Cont == "null")
					{
					slot1Cont=skill;
					slot1Text=(Texture2D)textBomba;
					}
					else
						if(slot2Cont == "null")
						{
						slot2Cont=skill;
						slot2Text=(Texture2D)textBomba;
						}
						else
							if(slot3Cont == "null")
							{
							slot3Cont=skill;
							slot3Text=(Texture2D)textBomba;
							}
				}
			else
				if (rand < 25)
					{
					skill="Escudo";
						if(slot1Cont == "null")
						{
						slot1Cont=skill;
						slot1Text=(Texture2D)textEscudo;
						}
						else
							if(slot2Cont == "null")
							{
							slot2Cont=skill;
							slot2Text=(Texture2D)textEscudo;
							}
							else
								if(slot3Cont == "null")
								{
								slot3Cont=skill;
								slot3Text=(Texture2D)textEscudo;
								}
					}
				else
					Debug.Log ("Mala Suerte");
}

/// <summary>
/// Like Objeto, but with no roll: a crossbow always goes into the first free slot, if one exists.
/// </summary>
public virtual void Objeto2() {
	skill="Ballesta";
		if(slot1Cont == "null")
		{
		slot1Cont=skill;
		slot1Text=(Texture2D)textBallesta;
		}
		else
			if(slot2Cont == "null")
				{
				slot2Cont=skill;
				slot2Text=(Texture2D)textBallesta;
				}
				else
					if(slot3Cont == "null")
					{
					slot3Cont=skill;
					slot3Text=(Texture2D)textBallesta;
					}
}
/// <summary>
/// Runs every GUI event. It draws the icons, scroll, slots, timer, transition, result panel and
/// stars in that order, so later textures paint over earlier ones.
/// </summary>
public virtual void OnGUI() {

	//asignar aspecto grafico a los objetos que lo necesiten pej el cronometro

		if(controlDialogo){
			//dibujo de los iconos en la hud de los recolectables transparentes y en caso de estár opacos, dibujo normal
			//transparencia de cada icono para ver si los he cogido todos, en caso de no existir los renderiza en su estado normal
			if (llavesNivel > 0){float opacity = 0.3f; Color c = GUI.color;c.a = opacity;GUI.color = c;GUI.DrawTexture(rectIconoLlave,texturaIconoLlave);}
			else{int opacity = 1; Color c = GUI.color;c.a = opacity;GUI.color = c;GUI.DrawTexture(rectIconoLlave,texturaIconoLlave);}
			if (abanicosNivel > 0){float opacity = 0.3f; Color c = GUI.color; c.a = opacity; GUI.color = c;GUI.DrawTexture(rectIconoAbanico,texturaIconoAbanico);}
			else{int opacity = 1;Color c = GUI.color; c.a = opacity; GUI.color = c;GUI.DrawTexture(rectIconoAbanico,texturaIconoAbanico);}
			if (cajasNivel > 0){float opacity = 0.3f;Color c = GUI.color; c.a = opacity; GUI.color = c;GUI.DrawTexture(rectIconoCaja,texturaIconoCaja);}
			else {int opacity = 1;Color c = GUI.color; c.a = opacity; GUI.color = c; GUI.DrawTexture(rectIconoCaja,texturaIconoCaja);}
			// Restores full alpha after the icons so that the drawing below is not left at 0.3
			// opacity.
			int opacity2 = 1;Color c2 = GUI.color;c2.a = opacity2;GUI.color = c2;
		}

		//fin código transparencia//

	GUI.skin = aspectoGUIPrivado;
	GUI.skin.label.fontSize = fontSizeCrono;

		GUI.DrawTexture(posPergamino,textPergamino);

		if(slot1Text != null)
			GUI.DrawTexture(r1,slot1Text);
		if(slot2Text != null)
			GUI.DrawTexture(r2,slot2Text);
		if(slot3Text != null)
			GUI.DrawTexture(r3,slot3Text);

		// The buttons share the slot rectangles. A click on an empty slot does nothing, because
		// its content is "null".
		if(GUI.Button(r1, slot1Text))
			if(slot1Cont != "null")
			 {
			 UsarSkill(slot1Cont);
			 BorrarSkill(1);
			 }
				if(GUI.Button(r2, slot2Text))
					if(slot2Cont != "null")
						{
						UsarSkill(slot2Cont);
						BorrarSkill(2);
						}
						if(GUI.Button(r3, slot3Text))
							if(slot3Cont != "null")
								{
								UsarSkill(slot3Cont);
								BorrarSkill(3);
								}

	// The red tint set here applies to everything drawn after it, including the transition, the
	// panel and the stars. Once fin is set, the colour stays white.
	if(enTiempo  || fin){
	GUI.color=Color.white;
	}else
		{
		GUI.color=Color.red;
		}
	GUI.DrawTexture(new Rect(referenciaTransicion.transform.position.x,referenciaTransicion.transform.position.y,ancho , alto), texturaTransicion);
	GUI.Label(rectCrono, informacion);

	//dibujar toda la parte del mensaje emergente

	GUI.DrawTexture(new Rect(referenciaMensajeEmergente.transform.position.x,referenciaMensajeEmergente.transform.position.y,tamEmergenteX , tamEmergenteY), texturaMensajeEmergente, ScaleMode.ScaleToFit);

	GUI.DrawTexture(new Rect(referenciaEstrellaTiempo.transform.position.x, referenciaEstrellaTiempo.transform.position.y,tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
	GUI.DrawTexture(new Rect(referenciaEstrellaCajas.transform.position.x, referenciaEstrellaCajas.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
	GUI.DrawTexture(new Rect(referenciaEstrellaAbanico.transform.position.x, referenciaEstrellaAbanico.transform.position.y, tamestrella, tamestrella), texturaEstrella, ScaleMode.ScaleToFit);
	// The "next" button sits at 14/16 of the panel width and 12/16 of its height. It only persists
	// stars that fEmergente marked as earned.
	if(GUI.Button(new Rect(referenciaMensajeEmergente.transform.position.x+tamEmergenteX*14/16, referenciaMensajeEmergente.transform.position.y+tamEmergenteY*12/16, tamSiguiente, tamSiguiente), texturaSiguiente)){
		if(conseguidoTiempo)PlayerPrefs.SetInt(areaT,1);
		if(conseguidoAbanico)PlayerPrefs.SetInt(areaA,1);
		if(conseguidoCajas)PlayerPrefs.SetInt(areaC,1);
		switch(area){
		case 1:Application.LoadLevel("A1");
		    break;
		case 2:Application.LoadLevel("A2");
		    break;
		case 3:Application.LoadLevel("A3");
		    break;
		}
    }
}

/// <summary>
/// The time is whole seconds since the level loaded, and seconds are not zero-padded, so 65 seconds
/// reads "1:5".
/// </summary>
public virtual void Update() {
tiempo = (int)Time.timeSinceLevelLoad;
tiempoMin = tiempo/60;
tiempoSeg = tiempo%60;
informacion = tiempoMin + ":" + tiempoSeg;

if(tiempoMin < tiempoObjetivo)enTiempo=true; else enTiempo=false;

    // CONTROL POR TOUCH
    RaycastHit hit = new RaycastHit();
    if (Input.touchCount > 0){
    Touch touch;
    foreach(Touch t in Input.touches){
    Vector2 coords = t.position;
    // Touch positions start at the bottom-left of the screen while GUI rectangles start at the
    // top-left, so y is flipped before the hit test.
    coords.y = Screen.height - coords.y;

	// Touching an empty slot passes "null" to UsarSkill, which ignores it, and then clearing the
	// already-empty slot changes nothing.
	if (r1.Contains(coords)){
	 UsarSkill(slot1Cont);
	 BorrarSkill(1);
	 }
	if (r2.Contains(coords)){
	 UsarSkill(slot2Cont);
	 BorrarSkill(2);
	 }
	if (r3.Contains(coords)){
	 UsarSkill(slot3Cont);
	 BorrarSkill(3);
	 }
    }
  }
}

/// <summary>
/// Any string other than the five ability names does nothing.
/// </summary>
public virtual void UsarSkill(string i) {
switch(i){
	case "Ballesta": UsarBallesta();
		break;
	case "Cuchillo": UsarCuchillo();
		break;
	case "Invisible": UsarInvisible();
		break;
	case "Bomba": UsarBomba();
		break;
	case "Escudo": UsarEscudo();
		break;
	}
}

/// <summary>
/// Each ability spawns its prefab at this object's position and rotation. The knife spawns 1.8
/// units lower, and Invisible plays no sound.
/// </summary>
public virtual void UsarBallesta() {
audio.PlayOneShot (sonido_ballesta);
Instantiate(ballesta, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
}

public virtual void UsarCuchillo() {
audio.PlayOneShot (espada);
Instantiate(cuchillo, new Vector3(transform.position.x, transform.position.y-1.8f, transform.position.z), transform.rotation);
}

public virtual void UsarInvisible() {
Instantiate(invisible, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
}


/// <summary>
/// The bomb ability spawns the prefab held in the pergamino field.
/// </summary>
public virtual void UsarBomba() {
audio.PlayOneShot (bomba);
Instantiate(pergamino, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
}

public virtual void UsarEscudo() {
audio.PlayOneShot (sonido_escudo);
Instantiate(escudo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
}

/// <summary>
/// Slot numbers other than 1 to 3 are ignored.
/// </summary>
public virtual void BorrarSkill(int i) {
switch(i){
	case 1:
	slot1Cont="null";
	slot1Text=null;
	break;
	case 2:
	slot2Cont="null";
	slot2Text=null;
	break;
	case 3:
	slot3Cont="null";
	slot3Text=null;
	break;
	}
}


/// <summary>
/// Only "fin" has a case; any other tipo just slides the panel in.
/// </summary>
public virtual void fEmergente(string tipo) {
switch(tipo){
	case "fin":
	    fin=true;
		texturaMensajeEmergente=GUIbien;
		// The slots are emptied and the ability textures dropped, which ends ability use for the
		// rest of the level.
		textPergamino = null;
		textBallesta = null;
		textCuchillo = null;
		textInvisible = null;
		textBomba = null;
        textEscudo = null;
		slot1Cont = "null";
		slot1Text=null;
		slot2Cont = "null";
		slot2Text=null;
		slot3Cont = "null";
		slot3Text=null;
		if(enTiempo){
		// Raising the target to 999 keeps enTiempo true in Update, so the timer does not turn red
		// after the level has been won.
		tiempoObjetivo=999;
		iTween.MoveTo(referenciaEstrellaTiempo, iTween.Hash("y",finalEstrellas, "delay", 1, "speed",3000));
		conseguidoTiempo=true;
		}
		// The fan and box stars are judged by whether any object with those tags remains, not by
		// the counters. The star animations are staggered by delays of 1, 1.5 and 2 seconds.
		GameObject comprobadorAbanicos = GameObject.FindWithTag("Abanico");
		if (comprobadorAbanicos == null){
		iTween.MoveTo(referenciaEstrellaAbanico, iTween.Hash("y",finalEstrellas, "delay", 1.5f, "speed",3000));
		conseguidoAbanico=true;
		}
		GameObject comprobadorCajas = GameObject.FindWithTag("Caja");
		if (comprobadorCajas == null){
		iTween.MoveTo(referenciaEstrellaCajas, iTween.Hash("y",finalEstrellas, "delay", 2, "speed",3000));
		conseguidoCajas=true;
		}
		break;
	}
	// The panel slides down from above the screen to y=alto/16.
	iTween.MoveTo(referenciaMensajeEmergente, iTween.Hash("y",finalEmergente, "delay", 0.1f, "speed",3000));
 }
}
