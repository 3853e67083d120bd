using UnityEngine;

/// <summary>
/// Activates eight muerte objects while a Player-tagged collider is inside the trigger and
/// deactivates them on exit.
/// </summary>
public class activarTrampaLevel6 : MonoBehaviour
{
	public GameObject muerte1;
	public GameObject muerte2;
	public GameObject muerte3;
	public GameObject muerte4;
	public GameObject muerte5;
	public GameObject muerte6;
	public GameObject muerte7;
	public GameObject muerte8;
    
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
	/// <summary>
	/// Exit deactivates the same eight objects that entry activated, so every fresh entry turns
	/// them all on again.
	/// </summary>
	public void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            muerte1.SetActive(false);
            muerte2.SetActive(false);
            muerte3.SetActive(false);
			muerte4.SetActive(false);
			muerte5.SetActive(false);
			muerte6.SetActive(false);
			muerte7.SetActive(false);
			muerte8.SetActive(false);
        }
    }
}
