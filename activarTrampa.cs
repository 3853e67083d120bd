/*
 * Turns the four muerte objects on while a Player-tagged collider is inside the trigger, and off
 * when it leaves.
 */
using UnityEngine;

public class activarTrampa : MonoBehaviour
{
	public GameObject muerte1;
	public GameObject muerte2;
	public GameObject muerte3;
	public GameObject muerte4;
    
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            muerte1.SetActive(true);
            muerte2.SetActive(true);
            muerte3.SetActive(true);
			muerte4.SetActive(true);
        }
    }
	/// <summary>
	/// Exit mirrors entry, so leaving and coming back rearms all four objects each time.
	/// </summary>
	public void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            muerte1.SetActive(false);
            muerte2.SetActive(false);
            muerte3.SetActive(false);
			muerte4.SetActive(false);
        }
    }
}
