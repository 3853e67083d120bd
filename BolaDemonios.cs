/// <summary>
/// The demon ball: when refMuerte*.matar2 raises reproducir it bursts on the player, like the
/// guard's beam (rayoShinobito).
/// </summary>
[System.Serializable]
public class BolaDemonios : UnityEngine.MonoBehaviour {
public static bool reproducir; //permiso para lanzar la bola
public UnityEngine.GameObject bola; //prefab de la bola de los demonios

public void Update()
{
    if (reproducir)
    {
        reproducir = false;
        UnityEngine.Object.Instantiate(this.bola, UnityEngine.GameObject.FindWithTag("Player").transform.position, UnityEngine.Quaternion.Euler(0, 0, 0));
    }
}
}
