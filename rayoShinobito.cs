/// <summary>
/// The guard's beam: on the shot that refMuerte*.matarVigilante spawns at the guard. When
/// reproducir is raised it flies from startPoint (the guard) to where the player is, then goes.
/// </summary>
[System.Serializable]
public class rayoShinobito : UnityEngine.MonoBehaviour {
public static UnityEngine.Vector3 startPoint; //salida del rayo: el vigilante
public static bool reproducir; //permiso para lanzar el rayo
private UnityEngine.Vector3 endPoint = new UnityEngine.Vector3();
private float startTime;
private bool lanzado;
public float duration = 0.5f;

public void Update()
{
    if (reproducir)
    {
        reproducir = false;
        this.lanzado = true;
        this.startTime = UnityEngine.Time.time;
        this.endPoint = UnityEngine.GameObject.FindWithTag("Player").transform.position;
        UnityEngine.Object.Destroy(this.gameObject, this.duration);
    }
    if (this.lanzado)
        this.transform.position = UnityEngine.Vector3.Lerp(startPoint, this.endPoint, (UnityEngine.Time.time - this.startTime)/this.duration);
}
}
