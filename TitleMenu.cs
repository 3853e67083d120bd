/// <summary>
/// Shows a logo and start button, or a message panel, when a Player-tagged collider enters this
/// trigger. The choice depends on whether the shared Porcentaje.numEstrellas count has reached 66.
/// Start sizes the logo, button, transition object and panel from the screen resolution and parks
/// them off-screen. The trigger callbacks tween their transforms in and out, and OnGUI draws at
/// those transform positions. The start button shows a full-screen overlay and, after 1.5 seconds,
/// loads the A3 scene chosen by nivel.
/// </summary>
[System.Serializable]
public class TitleMenu : UnityEngine.MonoBehaviour {
    public int nivel;
    public UnityEngine.GameObject referenciaTransicion;
    public UnityEngine.GameObject referenciaLogo;
    public UnityEngine.GameObject referenciaBotonComenzar;
    public UnityEngine.GUISkin skin;
    public UnityEngine.Texture texturaTransicion;
    public UnityEngine.Texture texturaLogo;
    public UnityEngine.Texture texturaBotonComenzar;
    public UnityEngine.GameObject player;
    private float ancho;
    private float alto;
    private float xLogo;
    private float pxLogo;
    private float yLogo;
    private float pyLogo;
    private float xComenzar;
    private float pxComenzar;
    private float yComenzar;
    private float pyComenzar;
    public string mensaje;
    public UnityEngine.GUISkin aspecto;
    public UnityEngine.Texture texturaFondo;
    public UnityEngine.GameObject referenciaFondo;
    private string info;
    private float anchoKappa;
    private float altoKappa;
    private float tamFondox;
    private float tamFondoy;
    private int tamFontInfo;
    private float entrarFondo;
    private float salirFondo;
    public UnityEngine.GUISkin aspecto2;
    /// <summary>
    /// Static and shared by all instances. Start resets it, the start button sets it, and it
    /// controls the full-screen overlay in OnGUI.
    /// </summary>
    [System.NonSerialized]
    public static bool mostrarTrans;
    private UnityEngine.GameObject referencia;
    /// <summary>
    /// Starts at 4 and goes back to 4 on trigger exit. It becomes 3 when the logo is shown. Update
    /// acts only when it is 0.
    /// </summary>
    private int posicionado;
    public TitleMenu() {
        posicionado = 4;
    }
    static TitleMenu() {
    }
    public virtual void Start() {
        mostrarTrans = false;
        anchoKappa = (float)UnityEngine.Screen.width;
        altoKappa = (float)UnityEngine.Screen.height;
        // The panel is 10/16 of the screen width and 3/16 of its height; on 1280x720 that is 800
        // by 135.
        tamFondox = anchoKappa * 10 / 16;
        tamFondoy = altoKappa * 3 / 16;
        {
            UnityEngine.Vector3 posicion = referenciaFondo.transform.position;
            // The left edge sits at one sixth of the width (w/2 - w/3), about 213 on a 1280-wide
            // screen. y = -tamFondoy hides the panel above the top edge.
            posicion.x = anchoKappa / 2 - anchoKappa / 3;
            referenciaFondo.transform.position = posicion;
        }
        {
            UnityEngine.Vector3 posicion = referenciaFondo.transform.position;
            posicion.y = -tamFondoy;
            referenciaFondo.transform.position = posicion;
        }
        // Target y values for sliding the panel in and back out. The in position is 1/16 of the
        // height, which is 45 on a 720-high screen.
        entrarFondo = altoKappa / 16;
        salirFondo = -tamFondoy;
        tamFontInfo = 42;
        // Narrower than 900: the panel moves to a quarter of the width and the label font is 32.
        // Wider than 1500: the font is 62. Otherwise it stays 42. For example, 800 wide gives x
        // 200 and font 32.
        if (!(anchoKappa >= 900)) {
            {
                UnityEngine.Vector3 posicion = referenciaFondo.transform.position;
                posicion.x = anchoKappa / 2 - anchoKappa / 4;
                referenciaFondo.transform.position = posicion;
            }
            tamFontInfo = 32;
        }
        if (!(anchoKappa <= 1500)) {
            tamFontInfo = 62;
        }
        // This check runs after the others, so widths 960 and 1024 get x = w/4 instead of w/6 and
        // keep the 42 font.
        if (anchoKappa == 960 || anchoKappa == 1024) {
            {
                UnityEngine.Vector3 posicion = referenciaFondo.transform.position;
                posicion.x = anchoKappa / 4;
                referenciaFondo.transform.position = posicion;
            }
        }
        ancho = (float)UnityEngine.Screen.width;
        alto = (float)UnityEngine.Screen.height;
        // Integer halving of the texture width times the scale gives about half the screen width.
        // A 512-pixel texture at 1280 gives 256 * 2.5 = 640.
        pxLogo = ancho / (float)texturaLogo.width;
        xLogo = texturaLogo.width / 2 * pxLogo;
        pyLogo = alto / (float)texturaLogo.height;
        yLogo = texturaLogo.height / 2 * pyLogo;
        {
            UnityEngine.Vector3 posicion = referenciaLogo.transform.position;
            // Centred horizontally. The negative y keeps the logo above the top edge until it is
            // shown.
            posicion.x = ancho / 2 - xLogo / 2;
            referenciaLogo.transform.position = posicion;
        }
        {
            UnityEngine.Vector3 posicion = referenciaLogo.transform.position;
            posicion.y = -yLogo;
            referenciaLogo.transform.position = posicion;
        }
        pxComenzar = ancho / (float)texturaBotonComenzar.width;
        xComenzar = texturaBotonComenzar.width / 2 * pxComenzar;
        pyComenzar = alto / (float)texturaBotonComenzar.height;
        yComenzar = texturaBotonComenzar.height / 2 * pyComenzar;
        {
            UnityEngine.Vector3 posicion = referenciaBotonComenzar.transform.position;
            // The button is parked past the right edge at mid-height, and the transition object
            // two widths to the left. Each is tweened in later.
            posicion.x = ancho;
            referenciaBotonComenzar.transform.position = posicion;
        }
        {
            UnityEngine.Vector3 posicion = referenciaBotonComenzar.transform.position;
            posicion.y = alto / 2;
            referenciaBotonComenzar.transform.position = posicion;
        }
        {
            UnityEngine.Vector3 posicion = referenciaTransicion.transform.position;
            posicion.x = -2 * ancho;
            referenciaTransicion.transform.position = posicion;
        }
        {
            UnityEngine.Vector3 posicion = referenciaTransicion.transform.position;
            posicion.y = 0;
            referenciaTransicion.transform.position = posicion;
        }
    }
    /// <summary>
    /// Runs as a coroutine so the panel path can wait. Every Player entry hides the Porcentaje
    /// display. At 66 or more, posicionado becomes 3 and the logo and button slide in. Below 66,
    /// the panel slides down after 0.3 seconds, and info is filled 0.3 seconds after that.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider hit) {
        UnityEngine.Debug.Log(nivel);
        if (hit.gameObject.tag == "Player") {
            Porcentaje.mostrarPor = false;
            Porcentaje estrella = (Porcentaje)player.GetComponent("Porcentaje");
            if (Porcentaje.numEstrellas >= 66) {
                posicionado = 3;
                iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]{"y", 0, "easeType", "easeOutBack", "delay", 0.03f, "speed", 1000}));
                iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]{"x", xComenzar + ancho / 8, "easeType", "easeOutBack", "delay", 0.06f, "speed", 1500}));
            }
            else {
                yield return new UnityEngine.WaitForSeconds(0.3f);
                iTween.MoveTo(referenciaFondo, iTween.Hash(new object[]{"y", entrarFondo, "easeType", "easeOutBack", "delay", 0f, "speed", 1500}));
                yield return new UnityEngine.WaitForSeconds(0.3f);
                info = mensaje;
            }
        }
    }
    /// <summary>
    /// Undoes OnTriggerEnter. posicionado goes back to 4, the Porcentaje display shows again, and
    /// whichever UI the current count selects slides out. Clearing info empties the label.
    /// </summary>
    public virtual void OnTriggerExit(UnityEngine.Collider hit) {
        if (hit.gameObject.tag == "Player") {
            posicionado = 4;
            Porcentaje.mostrarPor = true;
            Porcentaje estrella = (Porcentaje)player.GetComponent("Porcentaje");
            if (Porcentaje.numEstrellas >= 66) {
                iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]{"y", -alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 1500}));
                iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]{"x", ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500}));
            }
            else {
                iTween.MoveTo(referenciaFondo, iTween.Hash(new object[]{"y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 1500}));
                info = string.Empty;
            }
        }
    }
    /// <summary>
    /// Waits 1.5 seconds for the transition tween, then loads A3S0 to A3S3 for nivel 0 to 3. Any
    /// other nivel loads nothing.
    /// </summary>
    public virtual System.Collections.IEnumerator cambiarNivel() {
        UnityEngine.Debug.Log(nivel);
        yield return new UnityEngine.WaitForSeconds(1.5f);
        {
            switch (nivel) {
                case 0: {
                    UnityEngine.Application.LoadLevel("A3S0");
                    break;
                }
                case 1: {
                    UnityEngine.Application.LoadLevel("A3S1");
                    break;
                }
                case 2: {
                    UnityEngine.Application.LoadLevel("A3S2");
                    break;
                }
                case 3: {
                    UnityEngine.Application.LoadLevel("A3S3");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// The count is checked on every GUI call, so if numEstrellas changes the drawn layout switches
    /// with it.
    /// </summary>
    public virtual void OnGUI() {
        Porcentaje estrella = (Porcentaje)player.GetComponent("Porcentaje");
        if (Porcentaje.numEstrellas >= 66) {
            UnityEngine.GUI.skin = skin;
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(referenciaLogo.transform.position.x, referenciaLogo.transform.position.y, xLogo, yLogo), texturaLogo, UnityEngine.ScaleMode.ScaleToFit);
            // A click hides the Porcentaje display and stores the Player object in referencia. It
            // then starts the transition tween and the delayed load keyed on nivel.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y, xComenzar, yComenzar), texturaBotonComenzar)) {
                mostrarTrans = true;
                Porcentaje.mostrarPor = false;
                referencia = UnityEngine.GameObject.FindWithTag("Player");
                iTween.MoveTo(referenciaTransicion, iTween.Hash(new object[]{"x", 0, "delay", 0.1f, "speed", 1000}));
                StartCoroutine_Auto(cambiarNivel());
            }
            // Inside the 66-or-more branch, so the overlay is drawn only while that count holds.
            if (mostrarTrans) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, (float)UnityEngine.Screen.width, (float)UnityEngine.Screen.height), texturaTransicion);
            }
        }
        else {
            // The font size chosen in Start is written into aspecto2 on each call. The panel and
            // label are drawn with that skin, then GUI.skin is set to aspecto.
            aspecto2.label.fontSize = tamFontInfo;
            UnityEngine.GUI.skin = aspecto2;
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), texturaFondo);
            UnityEngine.GUI.Label(new UnityEngine.Rect(referenciaFondo.transform.position.x, referenciaFondo.transform.position.y, tamFondox, tamFondoy), info);
            UnityEngine.GUI.skin = aspecto;
        }
    }
    /// <summary>
    /// Same mapping as cambiarNivel, but keyed on the argument. The log prints nivel, not the
    /// argument.
    /// </summary>
    public virtual System.Collections.IEnumerator cambiarNivel2(int cargarNivel) {
        UnityEngine.Debug.Log(nivel);
        yield return new UnityEngine.WaitForSeconds(1.5f);
        {
            switch (cargarNivel) {
                case 0: {
                    UnityEngine.Application.LoadLevel("A3S0");
                    break;
                }
                case 1: {
                    UnityEngine.Application.LoadLevel("A3S1");
                    break;
                }
                case 2: {
                    UnityEngine.Application.LoadLevel("A3S2");
                    break;
                }
                case 3: {
                    UnityEngine.Application.LoadLevel("A3S3");
                    break;
                }
            }
        }
    }
    public virtual void Update() {
        // Fire2 acts only while posicionado is 0, so cambiarNivel2 receives 0 and loads A3S0.
        // mostrarTrans is set here, but the overlay is drawn only in the 66-or-more branch of
        // OnGUI.
        if (UnityEngine.Input.GetButtonDown("Fire2") && posicionado == 0) {
            mostrarTrans = true;
            iTween.MoveTo(referenciaTransicion, iTween.Hash(new object[]{"x", 0, "delay", 0.1f, "speed", 1000}));
            StartCoroutine_Auto(cambiarNivel2(posicionado));
        }
    }
}
