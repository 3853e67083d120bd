using UnityEngine;

/// <summary>
/// On a boss fight's object: muerto is true once the boss is dead, and the fight's attack loop
/// stops (BatallaBad; Batalla and Batallaboss2 through muerteboss). Statics outlive the scene, so
/// it is cleared at Start.
/// </summary>
[System.Serializable]
public class muertebad : MonoBehaviour
{
	[System.NonSerialized]
	public static bool muerto;
	
	public void Start ()
	{
		muerto = false;
	}
}
