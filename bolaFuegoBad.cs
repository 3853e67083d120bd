/// <summary>
/// Moves a projectile from the bad-tagged object toward where the Player stood at spawn, arriving
/// after duration seconds. Start captures both positions once, so the target does not follow the
/// player.
/// </summary>
[System.Serializable]
public class bolaFuegoBad : UnityEngine.MonoBehaviour {
private UnityEngine.Vector3 endPoint = new UnityEngine.Vector3(); //inicio y fin (recorrido) --->> animacion
private UnityEngine.Vector3 startPoint = new UnityEngine.Vector3();
private float startTime;
private UnityEngine.GameObject personaje;
private UnityEngine.GameObject bad;
public float duration = 1f;

public void Start()
{
    this.personaje = ((UnityEngine.GameObject)(UnityEngine.GameObject.FindWithTag("Player")));
    this.bad = ((UnityEngine.GameObject)(UnityEngine.GameObject.FindWithTag("bad")));
    this.startTime = UnityEngine.Time.time;
    this.endPoint = this.personaje.transform.position;
    this.startPoint = this.bad.transform.position;
}

public void Update()
{
    // A new disparar run starts every frame. Each run sets the position once, then destroys the
    // object after 5 seconds.
    this.StartCoroutine(this.disparar());
}

public System.Collections.IEnumerator disparar()
{
    this.transform.position = UnityEngine.Vector3.Lerp(this.startPoint, this.endPoint, (UnityEngine.Time.time - this.startTime)/this.duration);
    yield return new UnityEngine.WaitForSeconds(5);
    UnityEngine.Object.Destroy(this.gameObject);
}
}
