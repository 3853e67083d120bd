/*
 * Draws the background texture stretched over the whole screen, behind lower-depth GUI.
 */
using UnityEngine;

public class ilustracionOBB : MonoBehaviour 
{
	public Texture background;

	void OnGUI()
	{
		GUI.depth = 1000;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), background);
	}
}
