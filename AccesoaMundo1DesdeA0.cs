/*
 * Loads menu0 when a Player enters and PlayerPrefs descargados is 0 or unset; otherwise loads the
 * scene named by esteNivel.
 */
using UnityEngine;

[System.Serializable]
public class AccesoaMundo1DesdeA0 : MonoBehaviour
{

	public string esteNivel;
	
	// Use this for initialization
	public void Start ()
	{
	
	}

	
	public void OnTriggerEnter (Collider hit)
	{
		if (hit.gameObject.tag == "Player") {
						if (PlayerPrefs.GetInt ("descargados") == 0) {
								Application.LoadLevel ("menu0");
						} else {
								Application.LoadLevel (esteNivel);
						}
				}
	}
	
}
