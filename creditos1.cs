/// <summary>
/// Draws the first credits card as one label near the top-left corner, styled by aspectoGUI.
/// </summary>
[System.Serializable]
public class creditos1 : UnityEngine.MonoBehaviour {
public UnityEngine.GUISkin aspectoGUI;

public void OnGUI()
{
    UnityEngine.GUI.skin = this.aspectoGUI;
    UnityEngine.GUI.Label(new UnityEngine.Rect(10, 10, 1000, 1000), "Un proyecto de: \n Ana Ejemplo \n Luis Prueba");
}
}
