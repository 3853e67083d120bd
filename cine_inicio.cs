/// <summary>
/// Runs the opening cutscene and dialogue before play begins. Awake shows only the first camera and
/// the zombie body, paints the bodies and eyes with a black material, and freezes the normal body's
/// ThirdPersonController after saving its settings. Update walks the zombie forward, switching
/// cameras and spawning effects as its world x crosses fixed marks. It then hands over to the
/// controlDialogo stages, which OnGUI advances on each click. Stage 9 activates the gameplay camera
/// and restores the saved controller settings.
/// </summary>
[System.Serializable]
public class cine_inicio : UnityEngine.MonoBehaviour {
public UnityEngine.GUISkin GUI_Aspecto;
public UnityEngine.Rigidbody dorluk;
public UnityEngine.GameObject auxDorluk; //posicion de aparicion de dorluks
public UnityEngine.GameObject moetZombie; //zombi y normal, uno se activa y otro no
public UnityEngine.GameObject moetNormal;
public UnityEngine.Material materialNegro;
public UnityEngine.Material materialNormal;
public UnityEngine.GameObject texturizadorZombie;
public UnityEngine.GameObject texturizadorNormal;
public UnityEngine.Camera camara1;
public UnityEngine.Camera camara2;
public UnityEngine.Camera camara3;
public UnityEngine.Camera camara4;
public UnityEngine.Camera camara5;
public UnityEngine.Camera camara6;
public UnityEngine.Camera camaraJuego;
public UnityEngine.GameObject ojoZoombie1;
public UnityEngine.GameObject ojoZoombie2;
public UnityEngine.Rigidbody particulas;
public UnityEngine.Rigidbody particulasCambio;
/// <summary>
/// controlInterno and controlInterno2 are one-shot guards: each effect spawns only while its
/// counter is still 0.
/// </summary>
private int controlInterno;
private int controlInterno2;
/// <summary>
/// Dialogue stage. OnGUI advances 1 to 4 and 5 to 8 on clicks, while Update moves 4 to 5 and 8 to 9
/// itself. Worked path: three clicks reach 4, Update spawns the dorluk and sets 5, three more
/// clicks reach 8, then Update sets 9.
/// </summary>
private int controlDialogo;
public UnityEngine.GameObject consciencia;
private bool inicioDialogo;
/// <summary>
/// Stays true until the first dorluk is spawned, so that prefab is instantiated at most once.
/// </summary>
private bool primerDorluk = true; //bool que crea los dorluks
private UnityEngine.Rigidbody dorluke;
private ThirdPersonController controlDeJuego;
/// <summary>
/// The fields ending in 0 hold the controller's original movement values while the cutscene keeps
/// them at zero.
/// </summary>
private float walkSpeed0;
private float trotSpeed0;
private float runSpeed0;
private float inAirControlAcceleration0;
private float jumpHeight0;
private float gravity0;
private float speedSmoothing0;
private float rotateSpeed0;
private float trotAfterSeconds0;
private bool canJump0;

public void Awake()
{
    ((UnityEngine.Component)this.camara1).active = true;
    ((UnityEngine.Component)this.camara2).active = false;
    ((UnityEngine.Component)this.camara3).active = false;
    ((UnityEngine.Component)this.camara4).active = false;
    ((UnityEngine.Component)this.camara5).active = false;
    ((UnityEngine.Component)this.camara6).active = false;
    ((UnityEngine.Component)this.camaraJuego).active = false;
    // Only the zombie body is shown at first. The normal body is swapped in once the zombie passes
    // x 48.
    this.moetNormal.active = false;
    this.moetZombie.active = true;
    this.texturizadorZombie.renderer.material = this.materialNegro;
    this.ojoZoombie1.renderer.material = this.materialNegro;
    this.ojoZoombie2.renderer.material = this.materialNegro;
    this.texturizadorNormal.renderer.material = this.materialNegro;
    // The controller is read from the normal body, so moetNormal must carry a
    // ThirdPersonController.
    this.controlDeJuego = (ThirdPersonController)this.moetNormal.GetComponent(typeof(ThirdPersonController));
    this.walkSpeed0 = this.controlDeJuego.walkSpeed;
    this.trotSpeed0 = this.controlDeJuego.trotSpeed;
    this.runSpeed0 = this.controlDeJuego.runSpeed;
    this.inAirControlAcceleration0 = this.controlDeJuego.inAirControlAcceleration;
    this.jumpHeight0 = this.controlDeJuego.jumpHeight;
    this.gravity0 = this.controlDeJuego.gravity;
    this.speedSmoothing0 = this.controlDeJuego.speedSmoothing;
    this.rotateSpeed0 = this.controlDeJuego.rotateSpeed;
    this.trotAfterSeconds0 = this.controlDeJuego.trotAfterSeconds;
    this.canJump0 = this.controlDeJuego.canJump;
    // Zeroing the speeds, gravity and jump, and disabling canJump, leaves the player unable to
    // move until stage 9 writes the saved values back.
    this.controlDeJuego.walkSpeed = 0;
    this.controlDeJuego.trotSpeed = 0;
    this.controlDeJuego.runSpeed = 0;
    this.controlDeJuego.inAirControlAcceleration = 0;
    this.controlDeJuego.jumpHeight = 0;
    this.controlDeJuego.gravity = 0;
    this.controlDeJuego.speedSmoothing = 0;
    this.controlDeJuego.rotateSpeed = 0;
    this.controlDeJuego.trotAfterSeconds = 0;
    this.controlDeJuego.canJump = false;
}

public void Update()
{
    bool siguiente = true;
    if (!this.inicioDialogo) //habilita las camaras del video inicial mientras no empieza el dialogo
    {
        // Moves the zombie 0.5 units per second along its local -z until its world x reaches 48.
        if (!(this.moetZombie.transform.position.x >= 48))
        {
            this.moetZombie.transform.Translate(0, 0, -0.5f * UnityEngine.Time.deltaTime);
        }
        // From x 40 to 43 camera 2 shows; from 43 to 47 camera 3 shows and drifts down and back.
        // Beyond 48 the normal body replaces the zombie under a drifting camera 4.
        if (!(this.moetZombie.transform.position.x <= 40) && !(this.moetZombie.transform.position.x >= 43))
        {
            ((UnityEngine.Component)this.camara1).active = false;
            ((UnityEngine.Component)this.camara2).active = true;
        }
        else if (!(this.moetZombie.transform.position.x <= 43) && !(this.moetZombie.transform.position.x >= 47))
        {
            ((UnityEngine.Component)this.camara2).active = false;
            ((UnityEngine.Component)this.camara3).active = true;
            this.camara3.transform.Translate(0, -0.5f * UnityEngine.Time.deltaTime, -0.5f * UnityEngine.Time.deltaTime);
        }
        else if (!(this.moetZombie.transform.position.x <= 48))
        {
            this.moetZombie.active = false;
            this.moetNormal.active = true;
            ((UnityEngine.Component)this.camara3).active = false;
            ((UnityEngine.Component)this.camara4).active = true;
            this.camara4.transform.Translate(0, 0, -0.5f * UnityEngine.Time.deltaTime);
        }
        // Once camera 4 passes x 50, the normal body gets its real material and the switch
        // particles start.
        if (!(this.camara4.transform.position.x <= 50))
        {
            this.texturizadorNormal.renderer.material = this.materialNormal;
            this.StartCoroutine(this.efecto2Handler());
        }
        // Past x 47.5 the one-shot particles spawn and consciencia is destroyed.
        if (!(this.moetZombie.transform.position.x <= 47.5f))
        {
            this.efectoHandler();
            UnityEngine.Object.Destroy(this.consciencia);
        }
        // Past x 56 the close-up camera takes over and the first dialogue line starts. Setting
        // inicioDialogo skips this whole block on later frames.
        if (!(this.camara4.transform.position.x <= 56) && !this.inicioDialogo)
        {
            ((UnityEngine.Component)this.camara4).active = false;
            ((UnityEngine.Component)this.camara5).active = true; //camara de primer plano
            this.controlDialogo = 1;
            this.inicioDialogo = true;
        }
    }
    if (this.controlDialogo == 4)
    {
        ((UnityEngine.Component)this.camara5).active = false;
        ((UnityEngine.Component)this.camara6).active = true; //camara desde la espalda de moet
        if (this.primerDorluk == siguiente)
        {
            this.primerDorluk = false;
            this.dorluke = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.dorluk, this.auxDorluk.transform.position, this.auxDorluk.transform.rotation); //crea la instancia en la posicion del trigger de aparicion
        }
        this.controlDialogo = 5;
    }
    if (this.controlDialogo == 6)
    {
        ((UnityEngine.Component)this.camara5).active = true;
        ((UnityEngine.Component)this.camara6).active = false;
    }
    if (this.controlDialogo == 7)
    {
        ((UnityEngine.Component)this.camara5).active = false;
        ((UnityEngine.Component)this.camara6).active = true;
    }
    if (this.controlDialogo == 8)
    {
        // Expects at least one missile-tagged object. Only the first one found is removed before
        // particles spawn at the dorluk spawn point.
        UnityEngine.GameObject[] missiles = UnityEngine.GameObject.FindGameObjectsWithTag("missile");
        UnityEngine.Object.Destroy(missiles[0]);
        UnityEngine.Rigidbody pruebaParticulas = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.particulas, this.auxDorluk.transform.position, this.auxDorluk.transform.rotation);
        this.controlDialogo = 9;
    }
    // Nothing moves controlDialogo on from 9, so this block runs every frame. Any runtime change
    // to these controller fields is overwritten on the next frame.
    if (this.controlDialogo == 9) //fase de juego, se activa la camara de juego y se restauran los controles
    {
        ((UnityEngine.Component)this.camara1).active = false;
        ((UnityEngine.Component)this.camara2).active = false;
        ((UnityEngine.Component)this.camara3).active = false;
        ((UnityEngine.Component)this.camara4).active = false;
        ((UnityEngine.Component)this.camara5).active = false;
        ((UnityEngine.Component)this.camara6).active = false;
        ((UnityEngine.Component)this.camaraJuego).active = true;
        this.controlDeJuego.walkSpeed = this.walkSpeed0;
        this.controlDeJuego.trotSpeed = this.trotSpeed0;
        this.controlDeJuego.runSpeed = this.runSpeed0;
        this.controlDeJuego.inAirControlAcceleration = this.inAirControlAcceleration0;
        this.controlDeJuego.jumpHeight = this.jumpHeight0;
        this.controlDeJuego.gravity = this.gravity0;
        this.controlDeJuego.speedSmoothing = this.speedSmoothing0;
        this.controlDeJuego.rotateSpeed = this.rotateSpeed0;
        this.controlDeJuego.trotAfterSeconds = this.trotAfterSeconds0;
        this.controlDeJuego.canJump = this.canJump0;
    }
}

/// <summary>
/// Spawns particles at the zombie once. controlInterno goes to 1, so later calls do nothing.
/// </summary>
public void efectoHandler()
{
    if (this.controlInterno == 0)
    {
        UnityEngine.Rigidbody pruebaParticulas1 = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.particulas, this.moetZombie.transform.position, this.moetZombie.transform.rotation);
        this.controlInterno++;
    }
}

/// <summary>
/// Spawns two bursts of switch particles at the zombie 0.2 seconds apart. controlInterno2 is raised
/// only after the wait.
/// </summary>
public System.Collections.IEnumerator efecto2Handler()
{
    if (this.controlInterno2 == 0)
    {
        UnityEngine.Rigidbody pruebaParticulasCambio = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.particulasCambio, this.moetZombie.transform.position, this.moetZombie.transform.rotation);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Rigidbody pruebaParticulasCambio2 = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.particulasCambio, this.moetZombie.transform.position, this.moetZombie.transform.rotation);
        this.controlInterno2++;
    }
}

public void OnGUI()
{
    UnityEngine.GUI.skin = this.GUI_Aspecto;
    // Each stage shows one line as a full-width button 200 px above the bottom edge, and clicking
    // it advances controlDialogo by one. Stages 4, 8 and 9 show no button.
    if (this.controlDialogo == 1)
    {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height - 200, 1267, 180), "Despertar en un lugar que no conoces, habitando un cuerpo que no es \n el tuyo..."))
        {
            this.controlDialogo = 2;
        }
    }
    else if (this.controlDialogo == 2)
    {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height - 200, 1267, 180), "Dejar que la nada se disipe para descubrir que no sabes quién eres, \n ni que pintas ahí."))
        {
            this.controlDialogo = 3;
        }
    }
    else if (this.controlDialogo == 3)
    {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height - 200, 1267, 180), "Un lugar tan extraño, tan fuera de sentido..."))
        {
            this.controlDialogo = 4;
        }
    }
    else if (this.controlDialogo == 5)
    {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height - 200, 1267, 180), "¿Otra sombra? <goro goro> He visto muchas por aquí... <goro goro>"))
        {
            this.controlDialogo = 6;
        }
    }
    else if (this.controlDialogo == 6)
    {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height - 200, 1267, 180), "¿Pero qué coño...? ¿Sabes algo de mi? ¡¿Qué hago aquí?!"))
        {
            this.controlDialogo = 7;
        }
    }
    else if (this.controlDialogo == 7)
    {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height - 200, 1267, 180), "<goro goro> Esa es mucha información... ¡Tendrás que ganártela!"))
        {
            this.controlDialogo = 8;
        }
    }
}
}
