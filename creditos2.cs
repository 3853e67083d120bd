/// <summary>
/// Draws two credit blocks with aspectoGUI. One is fixed at the top-left; the other sits 400 px
/// from the right and 350 px from the bottom, so it follows the screen size.
/// </summary>
[System.Serializable]
public class creditos2 : UnityEngine.MonoBehaviour {
public UnityEngine.GUISkin aspectoGUI;

public void OnGUI()
{
    UnityEngine.GUI.skin = this.aspectoGUI;
    UnityEngine.GUI.Label(new UnityEngine.Rect(10, 10, 1000, 1000), "3D, Diseño e Ilustración: \n Ana Ejemplo \n Marta Muestra \n Pedro Modelo \n \n Arquitectura y Scripting: \n Luis Prueba \n Elena Ficticia");
    UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width - 400, UnityEngine.Screen.height - 350, 1000, 1000), "Mercadotecnia: \n Carlos Inventado \n \n Sonidos y BSO: \n Sofía Supuesto");
}
}
