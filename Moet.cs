/// <summary>
/// Handles the protagonist's contacts. Trigger tags kill it, count pickups, start or stop an
/// octopus moving, and show tutorial messages. Every death goes through matar, which leaves a body
/// prefab and destroys the personaje object. A seta contact scales the jump height on the
/// ThirdPersonController for one boosted jump. Update moves the octopus according to the aparece
/// and desaparece flags, and OnGUI shows a message while its flag is set.
/// </summary>
[System.Serializable]
public class Moet : UnityEngine.MonoBehaviour {
public UnityEngine.Rigidbody muerte;
public UnityEngine.Rigidbody salpicon; //prefab de efecto de salpicon del protagonista
public UnityEngine.Rigidbody personaje; //protagonista
public UnityEngine.Camera camara; //camara del protagonista
public float superSalto = 4;
public UnityEngine.GUISkin GUI_Aspecto;
private bool activarMensaje1;
private bool activarMensaje2;
private bool activarMensaje3;
/// <summary>
/// Number of cBlanca pickups collected. It is only incremented and logged.
/// </summary>
private float cBlanca;
public UnityEngine.GameObject pulpo;
public UnityEngine.Rigidbody particulasPulpo;
private bool aparece;
private bool desaparece;

public void OnTriggerEnter(UnityEngine.Collider hit)
{
    // The tag checks are separate ifs, so each entered trigger is tested against every tag in
    // turn.
    if (((UnityEngine.Component)hit).gameObject.tag == "agua") //colision con el agua
    { 
        UnityEngine.Rigidbody personajeMuerto = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.salpicon, this.transform.position, this.transform.rotation); //creacion de instancia del salpicon en el centro del protagonista
        this.matar(); //llama a una funcion del moet
    }
    if (((UnityEngine.Component)hit).gameObject.tag == "pinchos")
    {
        this.matar();
    }
    if (((UnityEngine.Component)hit).gameObject.tag == "cBlanca") //switch de colisiones
    {
        UnityEngine.Object.Destroy(((UnityEngine.Component)hit).gameObject);
        this.cBlanca = this.cBlanca + 1;
        UnityEngine.Debug.Log(this.cBlanca);
    }
    if (((UnityEngine.Component)hit).gameObject.tag == "aparecePulpo")
    {
        // The particles spawn at a fixed world point and use the octopus's rotation, not its
        // position.
        UnityEngine.Rigidbody pulpopart1 = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.particulasPulpo, new UnityEngine.Vector3(118, 6, 116), this.pulpo.transform.rotation);
        this.aparece = true;
    }
    if (((UnityEngine.Component)hit).gameObject.tag == "desaparecePulpo")
    {
        this.desaparece = true;
    }
    if (((UnityEngine.Component)hit).gameObject.tag == "GUI1") //dialogos
    {
        this.activarMensaje1 = true;
    }
    if (((UnityEngine.Component)hit).gameObject.tag == "GUI2")
    {
        this.activarMensaje2 = true;
    }
    if (((UnityEngine.Component)hit).gameObject.tag == "GUI3")
    {
        this.activarMensaje3 = true;
    }
}

/// <summary>
/// Leaving a dialogue trigger hides its message even if it was never clicked.
/// </summary>
public void OnTriggerExit(UnityEngine.Collider hit)
{
    if (((UnityEngine.Component)hit).gameObject.tag == "GUI1")
    {
        this.activarMensaje1 = false;
    }
    if (((UnityEngine.Component)hit).gameObject.tag == "GUI2")
    {
        this.activarMensaje2 = false;
    }
    if (((UnityEngine.Component)hit).gameObject.tag == "GUI3")
    {
        this.activarMensaje3 = false;
    }
}

/// <summary>
/// Spawns the muerte prefab at this object's position and rotation, then destroys the personaje
/// object set in the inspector.
/// </summary>
public void matar() //muerte y creciacion del cuerpo muerto
{
    UnityEngine.Rigidbody personajeMuerto1 = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.muerte, this.transform.position, this.transform.rotation);
    UnityEngine.Object.Destroy(this.personaje.gameObject);
}

public void OnControllerColliderHit(UnityEngine.ControllerColliderHit hit)
{
    UnityEngine.RaycastHit hitInfo = new UnityEngine.RaycastHit();
    float savedJumpHeight = new float();
    // The boost needs both a seta-tagged contact and something within 5 units straight above this
    // object.
    if (hit.gameObject.tag == "seta" && UnityEngine.Physics.Raycast(this.transform.position, this.transform.up,  out hitInfo, 5)) //supersalto al tocar la seta
    {
        ThirdPersonController con = (ThirdPersonController)((UnityEngine.Component)this).gameObject.GetComponent(typeof(ThirdPersonController));
        // The original height is saved so it can be put back right after the jump. With superSalto
        // 4, a jumpHeight of 2 becomes 8 only around the salto call.
        savedJumpHeight = con.jumpHeight;
        con.jumpHeight = savedJumpHeight * this.superSalto;
        con.salto();
        con.jumpHeight = savedJumpHeight;
    }
}

public void OnTriggerStay(UnityEngine.Collider hit)
{
    // This reads the parent's animation, so an enemigo trigger needs a parent with an Animation
    // component. Overlap kills only while Ataque plays.
    if (((UnityEngine.Component)hit).gameObject.tag == "enemigo" && ((UnityEngine.Component)hit).gameObject.transform.parent.animation.IsPlaying("Ataque"))
    {
        this.matar();
    }
}

public void Update()
{
    bool siguiente = true; //anima el pulpo
    // The octopus rises at 50 units per second. A frame can overshoot 13 by up to one step before
    // the check stops it.
    if (this.aparece == siguiente)
        if (!(this.pulpo.transform.position.y >= 13))
        {
            this.pulpo.transform.Translate(0, 50 * UnityEngine.Time.deltaTime, 0);
        }
    // This check runs every frame regardless of aparece, so the flag clears whenever the octopus
    // is at or above 13.
    if (!(this.pulpo.transform.position.y < 13))
    {
        this.aparece = false;
    }
    if (this.desaparece == siguiente)
        if (!(this.pulpo.transform.position.y <= -5))
        {
            this.pulpo.transform.Translate(0, -50 * UnityEngine.Time.deltaTime, 0);
        }
    if (!(this.pulpo.transform.position.y > -5))
    {
        this.desaparece = false;
    }
}

public void OnGUI()
{
    UnityEngine.GUI.skin = this.GUI_Aspecto;
    // Each message is a full-width button 200 px above the screen bottom, and clicking it clears
    // its flag. All three share one rect, so they overlap if several flags are set.
    if (this.activarMensaje1 && UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height - 200, 1267, 180), "Toca la pantalla y arrastra para desplazarte. \n Usa el botón para saltar."))
    {
        this.activarMensaje1 = false;
    }
    if (this.activarMensaje2 && UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height - 200, 1267, 180), "Cuidado con los golpes enemigos."))
    {
        this.activarMensaje2 = false;
    }
    if (this.activarMensaje3 && UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height - 200, 1267, 180), "Al acercarte a una seta, realizarás un sulper salto."))
    {
        this.activarMensaje3 = false;
    }
}
}
