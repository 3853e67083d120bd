using UnityEngine;

//este codigo hace sonar la caja rota en la batalla del Bad Guy (en la camara "BattleCamera")
[System.Serializable]
public class ManagerSonidoBad : MonoBehaviour {

	//sonido caja rota
	public AudioClip caja;
	//reconoce si el sonido es permitido o no
	public static bool sonar=false;
	
	// Update is called once per frame
	void Update () {
		if (sonar)
		{
			sonar=false;
			audio.clip=caja;
			audio.Play();
		}
	}
	
	//permite el sonido
	public static void sonarCaja()
	{
		sonar=true;
	}
}
