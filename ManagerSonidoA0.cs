using UnityEngine;

//este codigo cuida de 4 sonidos en el menu principal del proyecto A
[System.Serializable]
public class ManagerSonidoA0 : MonoBehaviour {

	//jugador
	private GameObject prota;
	//resonancia al seleccionar jugar
	public AudioClip sonidoFinal;
	//sonido al seleccionar nueva partida
	public AudioClip sonidoNewGame;
	//explosion del papel
	public AudioClip sonidoExplosion;
	//sonido de moneda
	public AudioClip moneda;
	//reconoce si el sonido es permitido o no
	public static bool sonarExplosion=false;
	//reconoce si el sonido es permitido o no
	public static bool sonarFinal=false;
	//reconoce si el sonido es permitido o no
	public static bool sonarNewGame=false;
	//reconoce si el sonido es permitido o no
	public static bool sonarMoneda=false;

	// Use this for initialization
	void Start () {
		prota = GameObject.FindWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		// Each flag is cleared before it plays; if several are raised in one frame they all reuse
		// one AudioSource and only the last clip assigned is heard.
		if (sonarFinal)
		{
			sonarFinal=false;
			audio.clip=sonidoFinal;
			audio.Play();
		}
		if (sonarNewGame)
		{
			sonarNewGame=false;
			audio.clip=sonidoNewGame;
			audio.Play();
		}
		if (sonarMoneda)
		{
			sonarMoneda=false;
			audio.clip=moneda;
			audio.Play();
		}
		if (sonarExplosion)
		{
			sonarExplosion=false;
			audio.clip=sonidoExplosion;
			audio.Play();
		}
	}
	//permite el sonido
	public static void reproducir()
	{
		sonarFinal=true;
	}
	//permite el sonido
	public static void reproducir2()
	{
		sonarNewGame=true;
	}
	//permite el sonido
	public static void reproducir3()
	{
		// sonarMoneda has no setter here and is only raised by writing the static field directly.
		sonarExplosion=true;
	}
	

}
