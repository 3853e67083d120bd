[System.Serializable]
public class LerpMover : UnityEngine.MonoBehaviour {
public UnityEngine.Vector3 endPoint = new UnityEngine.Vector3(); //inicio y fin (recorrido) --->> animacion
public UnityEngine.Vector3 startPoint = new UnityEngine.Vector3();
public float duration = 1f;
private float startTime;

public void Start()
{
    this.startTime = UnityEngine.Time.time;
}

public void Update()
{
    this.transform.position = UnityEngine.Vector3.Lerp(this.startPoint, this.endPoint, (UnityEngine.Time.time - this.startTime)/this.duration);
    // Lerp clamps at 1, so once duration seconds have passed the position equals endPoint and the
    // object is destroyed.
    if (this.transform.position == this.endPoint) //destruye la bola al llegar al punto final
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
}
