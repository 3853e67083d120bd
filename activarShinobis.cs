/*
 * Keeps both shinobi objects active only while a Player-tagged collider is inside the trigger:
 * entry turns them on and exit turns them off.
 */
using UnityEngine;

public class activarShinobis : MonoBehaviour
{
	public GameObject shinobi1;
	public GameObject shinobi2;
    
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            shinobi1.SetActive(true);
			shinobi2.SetActive(true);
        }
    }
	public void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            shinobi1.SetActive(false);
			shinobi2.SetActive(false);
        }
    }
}
