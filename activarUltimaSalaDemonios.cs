/*
 * When a Player-tagged collider enters, activates eight muerte objects.
 */
using UnityEngine;

public class activarUltimaSalaDemonios : MonoBehaviour
{
	public GameObject muerte1;
	public GameObject muerte2;
	public GameObject muerte3;
	public GameObject muerte4;
	public GameObject muerte5;
	public GameObject muerte6;
	public GameObject muerte7;
	public GameObject muerte8;
    
    /// <summary>
    /// There is no exit handler and no one-shot flag, so the objects stay active and repeat entries
    /// set them again.
    /// </summary>
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            muerte1.SetActive(true);
            muerte2.SetActive(true);
            muerte3.SetActive(true);
			muerte4.SetActive(true);
			muerte5.SetActive(true);
			muerte6.SetActive(true);
			muerte7.SetActive(true);
			muerte8.SetActive(true);
        }
    }
}
