using UnityEngine;
using System.Collections;

/// <summary>
/// Iwayama's fight (A3), as Batalla and BatallaBossA4 are for theirs. The Player's touch at estado 0
/// locks him and opens the intro lines (Fire2 or a click on the panel advance, Skip or "Start" skip);
/// estado 2 is the fight: the boss attacks while idle, and each head hit (CabezaBossA3 calls
/// bossa3.restar, which sets golpeado) is answered and the head re-armed 0.7 s later. bossa3 sets
/// estado 3 on the boss's death: the player is locked and the closing lines run; the last one raises
/// "secuencia" to guardarSecuencia, plays victoria and leaves the exit (salida) at the player.
/// </summary>
[System.Serializable]
public class Batallaboss3 : MonoBehaviour {

	public GUISkin aspecto;
	public Texture texturaFondo;
	public Texture Skip;
	public GameObject jefe;// Iwayama, con las animaciones de ataque
	public string[] ataques;
	public Rigidbody salida;
	public AudioClip cancion, dolor, victoria, sonidoAvanzar;
	public string[] mensajes;// dialogo antes de la batalla
	public string[] mensajesFinal;// dialogo tras la muerte de Iwayama
	public int guardarSecuencia;

	// Estado de la batalla: 0 espera al Player, 1 dialogo, 2 lucha, 3 Iwayama muerto, 4 dialogo final, 5 terminada
	[System.NonSerialized]
	public static int estado;
	[System.NonSerialized]
	public static bool dialogoBatalla = true;

	private string[] lineas;
	private int i;
	private string info;
	private GameObject personaje;

	void Start () {
		estado = 0;
		dialogoBatalla = true;
	}

	public void OnTriggerEnter(Collider hit) {
		if (hit.gameObject.tag == "Player" && estado == 0) {
			PlayerScript.desactivar();
			estado = 1;
			hablar(mensajes);
		}
	}

	void Update () {
		if (Input.GetButtonDown("Fire2") && info != null) avanzar();
		if (Input.GetButtonDown("Start") && estado == 1) terminar();
		// Respuesta al golpe en la cabeza: se consume golpeado y se rearma la cabeza
		if (bossa3.golpeado) {
			bossa3.golpeado = false;
			audio.PlayOneShot(dolor);
			StartCoroutine(restaurar());
		}
		if (estado == 2 && jefe != null && !jefe.animation.isPlaying && ataques.Length > 0) {
			dialogoBatalla = true;
			if (!audio.isPlaying) audio.PlayOneShot(cancion);
			jefe.animation.Play(ataques[Random.Range(0, ataques.Length)]);
		}
		if (estado == 3) {
			estado = 4;
			PlayerScript.desactivar();
			if (audio.isPlaying) audio.Stop();
			hablar(mensajesFinal);
		}
	}

	public IEnumerator restaurar(){
		yield return new WaitForSeconds (0.7f);
		CabezaBossA3.primer = true;
	}

	void hablar(string[] texto) {
		dialogoBatalla = false;
		lineas = texto;
		i = 0;
		info = lineas.Length > 0 ? lineas[0] : null;
		if (info == null) terminar();
	}

	void avanzar() {
		audio.PlayOneShot(sonidoAvanzar);
		i++;
		if (i < lineas.Length) info = lineas[i];
		else terminar();
	}

	// Fin de un dialogo: tras el primero empieza la lucha, tras el ultimo se sale del nivel
	void terminar() {
		info = null;
		dialogoBatalla = true;
		PlayerScript.activar();
		if (estado == 1) {
			estado = 2;
			return;
		}
		if (PlayerPrefs.GetInt("secuencia") < guardarSecuencia) PlayerPrefs.SetInt("secuencia", guardarSecuencia);
		audio.PlayOneShot(victoria);
		personaje = GameObject.FindWithTag("Player");
		Instantiate(salida, personaje.transform.position, personaje.transform.rotation);
		estado = 5;
	}

	void OnGUI() {
		if (info == null) return;
		GUI.skin = aspecto;
		Rect panel = new Rect(Screen.width / 8, Screen.height / 16, Screen.width * 10 / 16, Screen.height * 3 / 16);
		GUI.DrawTexture(panel, texturaFondo);
		GUI.Label(panel, info);
		if (GUI.Button(panel, texturaFondo, "Label")) avanzar();
		else if (estado == 1 && GUI.Button(new Rect(Screen.width / 8, panel.yMax, Skip.width, Skip.height), Skip, "Label")) terminar();
	}
}
