/// <summary>
/// Each frame this spins the object 1 degree about x and z and moves it 0.01 up or down, reversing
/// once posicion leaves the -0.1 to 0.1 range.
/// </summary>
[System.Serializable]
public class RotatingBobber : UnityEngine.MonoBehaviour {
private float posicion;
private float sentido = 0.01f;

public void Update()
{
    this.transform.Rotate(1, 0, 1);
    this.transform.Translate(new UnityEngine.Vector3(0, this.sentido, 0));
    this.posicion += this.sentido;
    if (!(this.posicion <= 0.1f))
    {
        this.sentido = -0.01f;
    }
    if (!(this.posicion >= -0.1f))
    {
        this.sentido = 0.01f;
    }
}
}
