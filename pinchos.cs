/// <summary>
/// Touching a "pinchos" trigger leaves a dead body at this object's position and removes pj, which
/// must be assigned.
/// </summary>
[System.Serializable]
public class pinchos : UnityEngine.MonoBehaviour {
public UnityEngine.Rigidbody muerte;
public UnityEngine.GameObject pj;

public void OnTriggerEnter(UnityEngine.Collider hit)
{
    if (((UnityEngine.Component)hit).gameObject.tag == "pinchos") //colision con los pinchos
    { 
        UnityEngine.Rigidbody personajeMuerto = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.muerte, this.transform.position, this.transform.rotation); //creacion de instancia de cuerpo muerto en el centro del protagonista
        UnityEngine.Object.Destroy(this.pj);
    }
}
}
