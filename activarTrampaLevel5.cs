/*
 * Turns muerte1 and muerte2 on when a Player-tagged collider enters the trigger and off when it
 * exits, so they are active only while the player is inside.
 */
using UnityEngine;

public class activarTrampaLevel5 : MonoBehaviour
{
	public GameObject muerte1;
	public GameObject muerte2;
   
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            muerte1.SetActive(true);
            muerte2.SetActive(true);
        }
    }
	public void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            muerte1.SetActive(false);
            muerte2.SetActive(false);
        }
    }
}
