/// <summary>
/// Shows an animated logo and start button while a Player-tagged collider is inside this trigger.
/// After a start press it loads a scene chosen by a number, or opens a dialog instead. Start sizes
/// the GUI elements from the screen and parks them off-screen. The trigger callbacks tween those
/// transforms in and out with iTween, and OnGUI reads the transform positions as GUI rectangle
/// coordinates. When the saved secuencia preference is 7 or 13, the start path instead hides the
/// UI, disables the player and dims luzGalrero from Update.
/// </summary>
[System.Serializable]
public class AccesoCinematicasA1 : UnityEngine.MonoBehaviour {
    public int nivel;
    public UnityEngine.GameObject referenciaTransicion;
    public UnityEngine.GameObject referenciaLogo;
    public UnityEngine.GameObject referenciaBotonComenzar;
    public UnityEngine.GUISkin skin;
    public UnityEngine.Texture texturaTransicion;
    public UnityEngine.Texture texturaLogo;
    public UnityEngine.Texture texturaBotonComenzar;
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
    /// <summary>
    /// Static, so every instance of this class shares it. Start resets it to false, and while it is
    /// true OnGUI covers the whole screen with texturaTransicion.
    /// </summary>
    [System.NonSerialized]
    public static bool mostrarTrans;
    public UnityEngine.GameObject dialogoSec7;
    public UnityEngine.GameObject dialogoSec13;
    public UnityEngine.GameObject luzGalrero;
    /// <summary>
    /// OnTriggerEnter sets it to 10 or 11 for those nivel values, and OnTriggerExit sets it to 0.
    /// Update reacts to Fire2 only while it is 10 or 11.
    /// </summary>
    private int posicionado;
    /// <summary>
    /// Nothing here clears it once set, so the light keeps dimming every frame until the scene
    /// changes.
    /// </summary>
    private bool decrementarLuz;
    static AccesoCinematicasA1() {
    }
    public virtual void Start() {
        UnityEngine.Debug.Log("Numero de secuencia: " + UnityEngine.PlayerPrefs.GetInt("secuencia"));
        mostrarTrans = false;
        ancho = (float)UnityEngine.Screen.width;
        alto = (float)UnityEngine.Screen.height;
        UnityEngine.Debug.Log("Resolucion: " + ancho + "," + alto);
        // Scale from texture pixels to screen width. The width / 2 is integer division done before
        // the float multiply, so xLogo comes out near half the screen width. For example, a
        // 512-pixel texture on a 1280-wide screen gives 256 * 2.5 = 640.
        pxLogo = ancho / (float)texturaLogo.width;
        xLogo = texturaLogo.width / 2 * pxLogo;
        // The same is done for height, so yLogo comes out near half the screen height whatever the
        // texture height is.
        pyLogo = alto / (float)texturaLogo.height;
        yLogo = texturaLogo.height / 2 * pyLogo;
        {
            UnityEngine.Vector3 posicion = referenciaLogo.transform.position;
            // Centres the logo horizontally. With ancho 1280 and xLogo 640, the left edge is 640 -
            // 320 = 320 and the logo spans 320 to 960.
            posicion.x = ancho / 2 - xLogo / 2;
            referenciaLogo.transform.position = posicion;
        }
        {
            UnityEngine.Vector3 posicion = referenciaLogo.transform.position;
            // The transform values are used as GUI coordinates, where y grows downward. A negative
            // y keeps the logo above the top edge until OnTriggerEnter tweens it to 0.
            posicion.y = -yLogo;
            referenciaLogo.transform.position = posicion;
        }
        UnityEngine.Debug.Log("refLogo (x,y) = (" + referenciaLogo.transform.position.x + "," + referenciaLogo.transform.position.y + ") -- tamX-tamY = " + xLogo + "-" + yLogo);
        pxComenzar = ancho / (float)texturaBotonComenzar.width;
        xComenzar = texturaBotonComenzar.width / 2 * pxComenzar;
        pyComenzar = alto / (float)texturaBotonComenzar.height;
        yComenzar = texturaBotonComenzar.height / 2 * pyComenzar;
        {
            UnityEngine.Vector3 posicion = referenciaBotonComenzar.transform.position;
            // Parks the button just past the right edge at mid-height. The trigger callbacks slide
            // it in, and then back out to this same x.
            posicion.x = ancho;
            referenciaBotonComenzar.transform.position = posicion;
        }
        {
            UnityEngine.Vector3 posicion = referenciaBotonComenzar.transform.position;
            posicion.y = alto / 2;
            referenciaBotonComenzar.transform.position = posicion;
        }
        UnityEngine.Debug.Log("refComenzar (x,y) = (" + referenciaBotonComenzar.transform.position.x + "," + referenciaBotonComenzar.transform.position.y + ") -- tamX-tamY = " + xComenzar + "-" + yComenzar);
        {
            UnityEngine.Vector3 posicion = referenciaTransicion.transform.position;
            // Starts the transition object two screen widths to the left. The start path later
            // tweens its x to 0.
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
    /// Only colliders tagged Player react. posicionado changes only for nivel 10 or 11; any other
    /// nivel leaves it as it was. The logo drops to y 0 and the button slides to xComenzar + ancho
    /// / 8, which is 640 + 160 = 800 on a 1280-wide screen.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider hit) {
        UnityEngine.Debug.Log(nivel);
        if (hit.gameObject.tag == "Player") {
            {
                switch (nivel) {
                    case 10: {
                        posicionado = 10;
                        break;
                    }
                    case 11: {
                        posicionado = 11;
                        break;
                    }
                }
            }
            iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]{"y", 0, "easeType", "easeOutBack", "delay", 0.03f, "speed", 1000}));
            iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]{"x", xComenzar + ancho / 8, "easeType", "easeOutBack", "delay", 0.06f, "speed", 1500}));
        }
    }
    /// <summary>
    /// Setting posicionado to 0 stops Update from acting on Fire2. The logo moves to -alto and the
    /// button back to x = ancho, both off-screen.
    /// </summary>
    public virtual void OnTriggerExit(UnityEngine.Collider hit) {
        if (hit.gameObject.tag == "Player") {
            posicionado = 0;
            iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]{"y", -alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 1500}));
            iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]{"x", ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500}));
        }
    }
    /// <summary>
    /// Coroutine started from OnGUI. The 1.5-second wait lets the transition tween run before the
    /// scene changes. nivel 0 loads A1S0, and 1 to 9 load A1L1 to A1L9. A value outside 0 to 11
    /// loads nothing.
    /// </summary>
    public virtual System.Collections.IEnumerator cambiarNivel() {
        UnityEngine.Debug.Log(nivel);
        yield return new UnityEngine.WaitForSeconds(1.5f);
        {
            switch (nivel) {
                case 0: {
                    UnityEngine.Application.LoadLevel("A1S0");
                    break;
                }
                case 1: {
                    UnityEngine.Application.LoadLevel("A1L1");
                    break;
                }
                case 2: {
                    UnityEngine.Application.LoadLevel("A1L2");
                    break;
                }
                case 3: {
                    UnityEngine.Application.LoadLevel("A1L3");
                    break;
                }
                case 4: {
                    UnityEngine.Application.LoadLevel("A1L4");
                    break;
                }
                case 5: {
                    UnityEngine.Application.LoadLevel("A1L5");
                    break;
                }
                case 6: {
                    UnityEngine.Application.LoadLevel("A1L6");
                    break;
                }
                case 7: {
                    UnityEngine.Application.LoadLevel("A1L7");
                    break;
                }
                case 8: {
                    UnityEngine.Application.LoadLevel("A1L8");
                    break;
                }
                case 9: {
                    UnityEngine.Application.LoadLevel("A1L9");
                    break;
                }
                case 10: {
                    // For nivel 10 the scene loads unless the saved secuencia is 7. In that case
                    // dialogoSec7 is activated and the current scene stays.
                    if (UnityEngine.PlayerPrefs.GetInt("secuencia") != 7) {
                        UnityEngine.Application.LoadLevel("A1S2");
                    }
                    else {
                        dialogoSec7.active = true;
                    }
                    break;
                }
                case 11: {
                    // Same rule for nivel 11, using secuencia 13 and dialogoSec13.
                    if (UnityEngine.PlayerPrefs.GetInt("secuencia") != 13) {
                        UnityEngine.Application.LoadLevel("A1S3");
                    }
                    else {
                        dialogoSec13.active = true;
                    }
                    break;
                }
            }
        }
    }
    /// <summary>
    /// The logo and button rectangles follow their transforms, so the iTween motions appear as GUI
    /// movement.
    /// </summary>
    public virtual void OnGUI() {
        UnityEngine.GUI.skin = skin;
        UnityEngine.GUI.depth = 0;
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(referenciaLogo.transform.position.x, referenciaLogo.transform.position.y, xLogo, yLogo), texturaLogo, UnityEngine.ScaleMode.ScaleToFit);
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(referenciaBotonComenzar.transform.position.x, referenciaBotonComenzar.transform.position.y, xComenzar, yComenzar), texturaBotonComenzar)) {
            // Any secuencia other than 7 or 13 turns on the full-screen overlay. For 7 or 13 the
            // overlay stays off; instead the Arriba animation stops, the player is disabled, the
            // light starts dimming, the Porcentaje display is hidden and the logo and button slide
            // away.
            if (UnityEngine.PlayerPrefs.GetInt("secuencia") != 7 && UnityEngine.PlayerPrefs.GetInt("secuencia") != 13) {
                UnityEngine.Debug.Log("ENTRAMOS EN IF");
                mostrarTrans = true;
            }
            else {
                UnityEngine.GameObject.Find("Arriba").animation.Stop();
                UnityEngine.Debug.Log("ENTRAMOS EN ELSE");
                PlayerScript.desactivar();
                decrementarLuz = true;
                Porcentaje.mostrarPor = false;
                iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]{"y", -alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 1500}));
                iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]{"x", ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500}));
            }
            // Both branches run the transition tween and then start the delayed load keyed on
            // nivel.
            iTween.MoveTo(referenciaTransicion, iTween.Hash(new object[]{"x", 0, "delay", 0.1f, "speed", 1000}));
            StartCoroutine_Auto(cambiarNivel());
        }
        // Drawn after the button, so it covers it. The rectangle is always the whole screen,
        // whatever position referenciaTransicion has.
        if (mostrarTrans) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, (float)UnityEngine.Screen.width, (float)UnityEngine.Screen.height), texturaTransicion);
        }
    }
    public virtual void Update() {
        // Lowers intensity by 0.01 per frame, so the rate depends on frame rate. Starting from
        // 1.0, it reaches 0 after 100 frames.
        if (decrementarLuz) {
            ((UnityEngine.Light)luzGalrero.GetComponent(typeof(UnityEngine.Light))).light.intensity = ((UnityEngine.Light)luzGalrero.GetComponent(typeof(UnityEngine.Light))).light.intensity - 0.01f;
        }
        // Mirrors the button handler for a Fire2 press while posicionado is 10, but loads through
        // cambiarNivel2(posicionado). Traced with posicionado 10 and secuencia 13: the else branch
        // hides the UI and dims the light, then cambiarNivel2 case 10 loads A1S2, since it checks
        // only for 7.
        if (UnityEngine.Input.GetButtonDown("Fire2") && posicionado == 10) {
            if (UnityEngine.PlayerPrefs.GetInt("secuencia") != 7 && UnityEngine.PlayerPrefs.GetInt("secuencia") != 13) {
                UnityEngine.Debug.Log("ENTRAMOS EN IF");
                mostrarTrans = true;
            }
            else {
                UnityEngine.GameObject.Find("Arriba").animation.Stop();
                UnityEngine.Debug.Log("ENTRAMOS EN ELSE");
                PlayerScript.desactivar();
                decrementarLuz = true;
                Porcentaje.mostrarPor = false;
                iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]{"y", -alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 1500}));
                iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]{"x", ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500}));
            }
            iTween.MoveTo(referenciaTransicion, iTween.Hash(new object[]{"x", 0, "delay", 0.1f, "speed", 1000}));
            StartCoroutine_Auto(cambiarNivel2(posicionado));
        }
        // Same as the block above, for posicionado 11. posicionado holds one value at a time, so
        // at most one of these two blocks runs per press.
        if (UnityEngine.Input.GetButtonDown("Fire2") && posicionado == 11) {
            if (UnityEngine.PlayerPrefs.GetInt("secuencia") != 7 && UnityEngine.PlayerPrefs.GetInt("secuencia") != 13) {
                UnityEngine.Debug.Log("ENTRAMOS EN IF");
                mostrarTrans = true;
            }
            else {
                UnityEngine.GameObject.Find("Arriba").animation.Stop();
                UnityEngine.Debug.Log("ENTRAMOS EN ELSE");
                PlayerScript.desactivar();
                decrementarLuz = true;
                Porcentaje.mostrarPor = false;
                iTween.MoveTo(referenciaLogo, iTween.Hash(new object[]{"y", -alto, "easeType", "easeInBack", "delay", 0.03f, "speed", 1500}));
                iTween.MoveTo(referenciaBotonComenzar, iTween.Hash(new object[]{"x", ancho, "easeType", "easeInBack", "delay", 0.06f, "speed", 1500}));
            }
            iTween.MoveTo(referenciaTransicion, iTween.Hash(new object[]{"x", 0, "delay", 0.1f, "speed", 1000}));
            StartCoroutine_Auto(cambiarNivel2(posicionado));
        }
    }
    /// <summary>
    /// Same scene mapping as cambiarNivel, but keyed on the argument instead of nivel. The log line
    /// still prints nivel.
    /// </summary>
    public virtual System.Collections.IEnumerator cambiarNivel2(int cargarNivel) {
        UnityEngine.Debug.Log(nivel);
        yield return new UnityEngine.WaitForSeconds(1.5f);
        {
            switch (cargarNivel) {
                case 0: {
                    UnityEngine.Application.LoadLevel("A1S0");
                    break;
                }
                case 1: {
                    UnityEngine.Application.LoadLevel("A1L1");
                    break;
                }
                case 2: {
                    UnityEngine.Application.LoadLevel("A1L2");
                    break;
                }
                case 3: {
                    UnityEngine.Application.LoadLevel("A1L3");
                    break;
                }
                case 4: {
                    UnityEngine.Application.LoadLevel("A1L4");
                    break;
                }
                case 5: {
                    UnityEngine.Application.LoadLevel("A1L5");
                    break;
                }
                case 6: {
                    UnityEngine.Application.LoadLevel("A1L6");
                    break;
                }
                case 7: {
                    UnityEngine.Application.LoadLevel("A1L7");
                    break;
                }
                case 8: {
                    UnityEngine.Application.LoadLevel("A1L8");
                    break;
                }
                case 9: {
                    UnityEngine.Application.LoadLevel("A1L9");
                    break;
                }
                case 10: {
                    if (UnityEngine.PlayerPrefs.GetInt("secuencia") != 7) {
                        UnityEngine.Application.LoadLevel("A1S2");
                    }
                    else {
                        dialogoSec7.active = true;
                    }
                    break;
                }
                case 11: {
                    if (UnityEngine.PlayerPrefs.GetInt("secuencia") != 13) {
                        UnityEngine.Application.LoadLevel("A1S3");
                    }
                    else {
                        dialogoSec13.active = true;
                    }
                    break;
                }
            }
        }
    }
}
