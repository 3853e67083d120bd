using UnityEngine;

public class QuitOnEscape : MonoBehaviour 
{

	// Update is called once per frame
	void Update () 
	{
		// Application.Quit has no effect in the editor.
		if(Input.GetKeyDown(KeyCode.Escape))
        {
			Application.Quit();
        }
	}
}
