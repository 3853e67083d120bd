using UnityEngine;

/// <summary>
/// The map tile size in world units; the wall breakers scatter their rubble by it.
/// </summary>
public class TamTuiles : MonoBehaviour 
{
	[System.NonSerialized]
	public static float tamTuil3 = 1f;
}
