using UnityEngine;

//este codigo cuida de 7 sonidos ambientales en el proyecto A que estan ubicados alrededor de galrero
[System.Serializable]
public class ManagerSonidoA1 : MonoBehaviour {

	//jugador
	private GameObject prota;
	//sonido muerte ninja
	public AudioClip muerteShinobi1;
	//sonido muerte ninja
	public AudioClip muerteShinobi2;
	//sonido muerte ninja
	public AudioClip muerteShinobi3;
	//sonido muerte sumo
	public AudioClip sumoMuerto;
	//sonido explosion
	public AudioClip explosion;
	//sonido golpe
	public AudioClip golpe;
	//sonido moneda
	public AudioClip moneda;
	//reconoce si el sonido es permitido o no
	public static bool sonar=false;
	//reconoce si el sonido es permitido o no
	public static bool sumo=false;
	//reconoce si el sonido es permitido o no
	public static bool explota=false;
	//reconoce si el sonido es permitido o no
	public static bool golpear=false;
	//reconoce si el sonido es permitido o no
	public static bool sonarMoneda=false;
	//indice 0, 1 o 2 que elige entre muerteShinobi1, 2 o 3
	public static int x;
	
	// Update is called once per frame
	void Update () {
		// The player is looked up every frame but the result is not used for playback.
		prota = GameObject.FindWithTag("Player");
		// The three ninja-death checks are split around the other sounds, so a death sound and
		// another flag in the same frame keep only the later clip.
		if (sonar && x==0)
		{
			sonar=false;
			audio.clip=muerteShinobi1;
			audio.Play();
		}
		if (explota)
		{
			explota=false;
			audio.clip=explosion;
			audio.Play();
		}
		if (sumo)
		{
			sumo=false;
			audio.clip=sumoMuerto;
			audio.Play();
		}
		if (sonarMoneda)
		{
			sonarMoneda=false;
			audio.clip=moneda;
			audio.Play();
		}
		if (golpear)
		{
			golpear=false;
			audio.clip=golpe;
			audio.Play();
		}
		if (sonar && x==1)
		{
			sonar=false;
			audio.clip=muerteShinobi2;
			audio.Play();
		}
		// This else belongs only to the x==2 check, so the volume is reset to 1 on every frame
		// except the one that plays the third ninja death.
		if (sonar && x==2)
		{
			sonar=false;
			audio.clip=muerteShinobi3;
			audio.Play();
		}
		else
			audio.volume=1;

	}
	
	//permite el sonido
	public static void reproducir()
	{
		// Range(0,3) with int bounds excludes the upper one, so x is 0, 1 or 2 and picks one of
		// the three ninja-death clips.
		x=Random.Range(0,3);
		sonar=true;
	}
	//permite el sonido
	public static void explosionCajabomba()
	{
		explota=true;
		
	}
	//permite el sonido
	public static void reproducirGolpear()
	{
		golpear=true;
	}
}
