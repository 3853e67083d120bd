/*
 * When a Player-tagged collider enters, activates all five muerte objects. Nothing here
 * deactivates them, so they stay on after the player leaves.
 */
using UnityEngine;

public class activarSalaDemonios : MonoBehaviour
{
	public GameObject muerte1;
	public GameObject muerte2;
	public GameObject muerte3;
	public GameObject muerte4;
	public GameObject muerte5;
    
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            muerte1.SetActive(true);
            muerte2.SetActive(true);
            muerte3.SetActive(true);
			muerte4.SetActive(true);
			muerte5.SetActive(true);
        }
    }
}
