/*
 * Keeps shinobi1 active only while a Player-tagged collider is inside the trigger: entry turns it
 * on and exit turns it off.
 */
using UnityEngine;

public class activarUnShinobi : MonoBehaviour
{
	public GameObject shinobi1;
    
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            shinobi1.SetActive(true);
        }
    }
	public void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            shinobi1.SetActive(false);
        }
    }
}
