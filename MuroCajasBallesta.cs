using UnityEngine;

[System.Serializable]
public class MuroCajasBallesta : MonoBehaviour {
	
	private bool comenzarTutorial;
	public GameObject barrera;
	
	public int recorrido = 50;
	private bool bajar= false;
	private int recorrido0;
	private bool playerStay;
	private bool boxStay;
	private bool sonar = true;
	private bool cambiar = true;
	private bool cambiar2 = true;
	
	public AudioClip abrir;
	
	PersonajeA0 desactivo;
	
	private GameObject[] todosLosSacos;
	
	[System.NonSerialized]
	public static int sacosRotos;
	
	public virtual void Awake(){									//creamos un array con todos los muebles de la escena y guardamos su longitud en un int
		todosLosSacos = GameObject.FindGameObjectsWithTag("diana");
		sacosRotos = todosLosSacos.Length;
		
	}
	
	public virtual void Start(){
		recorrido0 = 0;
		
		desactivo = (PersonajeA0)GetComponent ("PersonajeA0");

	}
	
	public virtual void Update(){
		// bajar is never cleared, so once the count hits zero the barrier keeps going down.
		if(sacosRotos == 0) bajar = true; //provoca que el juego use el for y la puerta se caiga
		
		// Moves one unit per second for recorrido frames, so the distance depends on frame rate:
		// at 50 frames and 60 fps it is about 0.83 units.
		if(bajar && recorrido0 < recorrido){
			barrera.gameObject.transform.Translate(0,-1 * Time.deltaTime,0); //Hace que la puerta caiga hacia abajo
			recorrido0++; //+1 al for para controlar que la puerta no caiga indefinidamente
			reproducirAbrir();
		}
		
		if(!bajar && recorrido0 > 0){
			barrera.gameObject.transform.Translate(0,1 * Time.deltaTime,0);
			recorrido0--;
		}
		
	}

	
	public virtual void reproducirAbrir(){
			// sonar is never set back, so the sound plays only once per object.
			if(sonar){
				sonar = false;
				audio.PlayOneShot(abrir);
			}
	}
	
	public virtual void Main (){
 
	}
}
