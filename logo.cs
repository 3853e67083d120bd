/// <summary>
/// Draws the cno texture in the bottom-right corner, 5 px from the edges. A caption label shares
/// its size and sits 15 px further right, styled by aspectoGUI.
/// </summary>
[System.Serializable]
public class logo : UnityEngine.MonoBehaviour {
public UnityEngine.Texture2D cno;
public UnityEngine.GUISkin aspectoGUI;

public void OnGUI()
{
    UnityEngine.GUI.skin = this.aspectoGUI;
    UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width - this.cno.width + 10, UnityEngine.Screen.height - this.cno.height - 5, this.cno.width, this.cno.height), "Estudio Ejemplo presenta");
    UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width - this.cno.width - 5, UnityEngine.Screen.height - this.cno.height - 5, this.cno.width, this.cno.height), this.cno);
}
}
