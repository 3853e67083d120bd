/*
 * On the first Player entry, sets tutorialCajaInvisible.botonDialogo and shows objeto; entrado
 * blocks later entries, while each Player exit hides objeto.
 */
using UnityEngine;

public class activarUnGameObject : MonoBehaviour
{
	public GameObject objeto;
	
	private bool entrado = true;
    
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player" && entrado)
        {
			tutorialCajaInvisible.botonDialogo = true;
			entrado = false;
			objeto.active = true;
        }
    }
	
	public void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            objeto.active = false;
        }
    }
}
