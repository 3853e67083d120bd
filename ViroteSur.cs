using UnityEngine;

/// <summary>
/// The same bolt as ViroteNorte, flying south (-Z).
/// </summary>
[System.Serializable]
public class ViroteSur : ViroteNorte {
	
	public ViroteSur () {
		velocidad = -10;
	}
}
