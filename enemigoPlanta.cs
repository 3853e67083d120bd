/// <summary>
/// Plays Ataque during each whole second of game time divisible by frecuencia (0, 5, 10 with 5),
/// and otherwise falls back to Reposo.
/// </summary>
[System.Serializable]
public class enemigoPlanta : UnityEngine.MonoBehaviour {
public int frecuencia = 5;
protected int momento;

public void Update()
{
    this.momento = (int)UnityEngine.Time.time;
    if (this.momento % this.frecuencia == 0)
    {
        this.animation.Play("Ataque");
        this.momento = 0;
    }
    if (!this.animation.IsPlaying("Ataque"))
    {
        this.animation.Play("Reposo");
    }
}
}
