[System.Serializable]
public class animacionCamara : UnityEngine.MonoBehaviour {
public UnityEngine.Vector3 endPoint = new UnityEngine.Vector3(); //inicio y fin (recorrido) --->> animacion
public UnityEngine.Vector3 startPoint = new UnityEngine.Vector3();
public float duration = 1f;
[System.NonSerialized]
public static bool LerpVuelta = new bool();
private float startTime;
private bool animando;

public void Start()
{
    this.startTime = UnityEngine.Time.time;
}

public void Update()
{
    if (LerpVuelta)
    {
        if (!this.animando)
        {
            this.animando = true;
            this.startTime = UnityEngine.Time.time;
        }
        // Progress counts from when the flag turns true, and Lerp clamps at
        // endPoint once duration seconds have passed.
        this.transform.position = UnityEngine.Vector3.Lerp(this.startPoint, this.endPoint, (UnityEngine.Time.time - this.startTime)/this.duration);
    }
    else
    {
        this.animando = false;
    }
}

static animacionCamara()
{
    {
        LerpVuelta = false; //inicia en falso (no anima)
    }
}
}
