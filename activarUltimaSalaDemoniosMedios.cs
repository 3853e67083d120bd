using UnityEngine;

/// <summary>
/// Activates three muerte objects on the first Player entry only; entra then stays false, so later
/// entries do nothing.
/// </summary>
public class activarUltimaSalaDemoniosMedios : MonoBehaviour
{
	public GameObject muerte1;
	public GameObject muerte2;
	public GameObject muerte3;
	
	private bool entra = true;
    
    public void OnTriggerEnter(Collider hit)
    {
        if (entra && hit.gameObject.tag == "Player")
        {
			entra = false;
            muerte1.SetActive(true);
            muerte2.SetActive(true);
            muerte3.SetActive(true);
        }
    }
}
