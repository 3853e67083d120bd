/*
 * Acts as a level exit that needs every Llave-tagged object gone. While one remains, the player
 * entering slides a message panel (referenciaFondo) in with iTween, and leaving slides it out.
 * OnGUI draws the panel wherever that object currently sits. Once no Llave object remains,
 * fEmergente works out the time, Abanico and Caja achievements, which are saved to PlayerPrefs
 * with world progress before esteNivel loads. Start must size and park the panel first.
 */
using UnityEngine;

public class LevelGoal : MonoBehaviour {
	public string mensaje;
	public GUISkin aspecto;
	public Texture texturaFondo;
	public GameObject referenciaFondo;
	public string esteNivel;
	
	//ESTO PARA LAS LLAVES
	private GameObject referenciaNivelA3;
	
		//PROPIEDADES DE LOGROS DE LOS NIVELES
		public string areaT="a1l1t";
		public string areaA="a1l1a";
		public string areaC="a1l1c";
	
	//variables del globo mensaje
	private string info;
	private float ancho,alto,tamFondox,tamFondoy;
	private int tamFontInfo;
	private float entrarFondo,salirFondo;
	public GUISkin aspecto2;
	
	//cositas para fin de nivel
	private int tiempo,tiempoSeg,tiempoMin;
	public int tiempoObjetivo=3; //Minutos
	private string informacion;
	private bool enTiempo=true,conseguidoTiempo,conseguidoAbanico,conseguidoCajas;
	private Texture texturaMensajeEmergente;
	private bool fin=false;
	
	public string nivel="a3l5";
	public string muro="Ma3l5";
	public int nivelSuperado;
	
	public void Start(){
		ancho=Screen.width;
		alto=Screen.height;
		// The panel is 10/16 of the width by 3/16 of the height: at 1600x900 that is 1000 by
		// 168.75, at x 200, parked just above the top edge.
		tamFondox=ancho*10/16;
		tamFondoy=alto*3/16;
		Vector3 posicion=referenciaFondo.transform.position;
		posicion.x=ancho/4-ancho/8;
		referenciaFondo.transform.position=posicion;
		posicion=referenciaFondo.transform.position;
		posicion.y=-tamFondoy;
		referenciaFondo.transform.position=posicion;
		entrarFondo=alto/16;
		salirFondo=-tamFondoy;
		tamFontInfo=42;
		if(ancho<900)
			tamFontInfo=32;
		if(ancho>1500)
			tamFontInfo=62;
		// At exactly 960 or 1024 wide, the panel shifts left by a further 1/64 of the width.
		if(ancho==960 || ancho==1024){
			posicion=referenciaFondo.transform.position;
			posicion.x=ancho/4-ancho/8-ancho/64;
			referenciaFondo.transform.position=posicion;
		}
	}
	
	public void OnTriggerEnter(Collider hit){
		GameObject referenciaLlave = GameObject.FindWithTag("Llave");
		// While a Llave object remains, the panel slides down to entrarFondo and shows mensaje
		// instead of finishing the level.
		if(hit.gameObject.tag=="Player" && referenciaLlave!=null){
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500));
			info=mensaje;
		
		}
		
		if(hit.gameObject.tag=="Player" && referenciaLlave==null){
			referenciaNivelA3=GameObject.FindWithTag("home3");
			
				//reseteo el jugador a home A3
				if(referenciaNivelA3!=null){
					// Moves this goal object to the home3 marker's position and rotation, then
					// destroys the marker.
					transform.position=referenciaNivelA3.transform.position;
					transform.rotation=referenciaNivelA3.transform.rotation;
					Destroy(referenciaNivelA3);
				}
			
			// This must run before the saves below, because it sets the three achievement flags.
			fEmergente("fin");
			//si ya no hay llave
			GameObject g = GameObject.FindWithTag("Llave");
			
				//PLAYER PREFS DEL NIVEL
				if(conseguidoTiempo)
					PlayerPrefs.SetInt(areaT, 1);
				if(conseguidoAbanico)
					PlayerPrefs.SetInt(areaA, 1);
				if(conseguidoCajas)
					PlayerPrefs.SetInt(areaC, 1);
			
			//PLAYER PREFS DEL MUNDO
			if(g==null){
				PlayerPrefs.SetInt(nivel,1);
				PlayerPrefs.SetInt(muro, 1);
			}
			// A3 progress is only raised to nivelSuperado, never lowered; a missing key reads as
			// 0.
			if(PlayerPrefs.GetInt("A3")<=nivelSuperado)
				PlayerPrefs.SetInt("A3", nivelSuperado);
			Application.LoadLevel(esteNivel);
		}
	}	
	
	public void OnTriggerExit(Collider hit){
		if(hit.gameObject.tag=="Player"){
			iTween.MoveTo(referenciaFondo, iTween.Hash("y", salirFondo, "easeType", "easeInBack", "delay", .09f, "speed", 1500));
			info=string.Empty;
		}
	}
	
	public void OnGUI(){
		aspecto2.label.fontSize=tamFontInfo;
		GUI.skin=aspecto2;
		// The panel object's position is read as GUI screen coordinates each frame, so the iTween
		// slide moves the drawn panel.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
		GUI.skin=aspecto;
	}
	
	public void fEmergente(string tipo){
		switch(tipo){
			case "fin":
				fin=true;
				//TIEMPO
				tiempo=(int)Time.timeSinceLevelLoad;
				// Whole minutes come from integer division: 179 seconds gives 2, which beats the
				// default target of 3, while 180 seconds gives 3 and fails.
				tiempoMin=tiempo/60;
				enTiempo=tiempoMin<tiempoObjetivo;
				if(enTiempo)
					conseguidoTiempo=true;
				
				//ABANICO
				GameObject referenciaAbanico=GameObject.FindWithTag("Abanico");
				// The Abanico and Caja achievements count as earned when no object with that tag
				// remains.
				if(referenciaAbanico==null)
					conseguidoAbanico=true;
				
				//CAJAS
				GameObject referenciaCaja=GameObject.FindWithTag("Caja");
				if(referenciaCaja==null)
					conseguidoCajas=true;
			break;
		}
	}
}
