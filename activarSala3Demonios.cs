/*
 * When a Player-tagged collider enters, activates four muerte objects. Nothing here turns them
 * off, and later entries just set them active again.
 */
using UnityEngine;

public class activarSala3Demonios : MonoBehaviour
{
	public GameObject muerte1;
	public GameObject muerte3;
	public GameObject muerte4;
	public GameObject muerte5;
    
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            muerte1.SetActive(true);
            muerte3.SetActive(true);
			muerte4.SetActive(true);
			muerte5.SetActive(true);
        }
    }
}
