/// <summary>
/// Loops three menu cameras. Each camera plays its own animation, and when that animation stops the
/// next camera is activated and played, ending back at the first. The control field records which
/// camera is current, so each of the three checks in Update acts only at its own stage. OnGUI draws
/// a header and three slot panels, with fixed level, counter and percentage text on top.
/// </summary>
[System.Serializable]
public class MENU : UnityEngine.MonoBehaviour {
public UnityEngine.Camera camara1;
public UnityEngine.Camera camara2;
public UnityEngine.Camera camara3;
public UnityEngine.Texture cabecera;
public UnityEngine.Texture slot;
public UnityEngine.Texture jugar;
public UnityEngine.Texture borrar;
public UnityEngine.GUISkin AspectoGUI;
/// <summary>
/// Current stage of the camera cycle, 1 to 3. It starts at 1 to match the camera that Start
/// activates.
/// </summary>
private int control = 1;

public void Start()
{
    ((UnityEngine.Component)this.camara1).active = true;
    ((UnityEngine.Component)this.camara2).active = false;
    ((UnityEngine.Component)this.camara3).active = false;
    this.camara1.animation.Play();
}

public void Update()
{
    // Stage 1 ends once the first camera's animation has stopped. The second camera then becomes
    // the only active one.
    if (!this.camara1.animation.isPlaying && this.control == 1)
    {
        ((UnityEngine.Component)this.camara2).active = true;
        ((UnityEngine.Component)this.camara1).active = false;
        ((UnityEngine.Component)this.camara3).active = false;
        // Checks before playing so that a clip already running on this camera is left to continue.
        if (!this.camara2.animation.isPlaying)
        {
            this.camara2.animation.Play();
        }
        this.control = 2;
    }
    if (!this.camara2.animation.isPlaying && this.control == 2)
    {
        ((UnityEngine.Component)this.camara3).active = true;
        ((UnityEngine.Component)this.camara1).active = false;
        ((UnityEngine.Component)this.camara2).active = false;
        if (!this.camara3.animation.isPlaying)
        {
            this.camara3.animation.Play();
        }
        this.control = 3;
    }
    if (!this.camara3.animation.isPlaying && this.control == 3)
    {
        ((UnityEngine.Component)this.camara1).active = true;
        ((UnityEngine.Component)this.camara3).active = false;
        ((UnityEngine.Component)this.camara2).active = false;
        if (!this.camara1.animation.isPlaying)
        {
            this.camara1.animation.Play();
        }
        // Returning to 1 closes the loop, so the sequence repeats for as long as the menu runs.
        this.control = 1;
    }
}

public void OnGUI()
{
    UnityEngine.GUI.Label(new UnityEngine.Rect(- 250, - 3, 2048, 512), this.cabecera);
    // The three slot panels are 405 px wide and start 419 px apart (19, 438, 857), leaving a 14 px
    // gap between them.
    UnityEngine.GUI.Label(new UnityEngine.Rect(19, 270, 405, 474), this.slot);
    UnityEngine.GUI.Label(new UnityEngine.Rect(438, 270, 405, 474), this.slot);
    UnityEngine.GUI.Label(new UnityEngine.Rect(857, 270, 405, 474), this.slot);
    // The skin is assigned after the texture labels, so it styles the text labels drawn from here
    // on.
    UnityEngine.GUI.skin = this.AspectoGUI;
    // Each slot repeats the same layout shifted by about 420 px: a level line at y 280, two rows
    // of three counters at y 460 and 631, and a percentage at y 700.
    UnityEngine.GUI.Label(new UnityEngine.Rect(138, 280, 300, 50), "NVL - 00");
    UnityEngine.GUI.Label(new UnityEngine.Rect(60, 460, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(185, 460, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(315, 460, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(60, 631, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(185, 631, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(315, 631, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(190, 700, 300, 50), "00%");
    UnityEngine.GUI.Label(new UnityEngine.Rect(558, 280, 300, 50), "NVL - 00");
    UnityEngine.GUI.Label(new UnityEngine.Rect(475, 460, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(600, 460, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(725, 460, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(480, 631, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(600, 631, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(730, 631, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(610, 700, 300, 50), "00%");
    UnityEngine.GUI.Label(new UnityEngine.Rect(978, 280, 300, 50), "NVL - 00");
    UnityEngine.GUI.Label(new UnityEngine.Rect(895, 460, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(1020, 460, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(1145, 460, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(895, 631, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(1020, 631, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(1145, 631, 300, 50), "000");
    UnityEngine.GUI.Label(new UnityEngine.Rect(1030, 700, 300, 50), "00%");
}
}
