using UnityEngine;

/// <summary>
/// The story scenes' fade to black before a load: fadeTrofeos under another name, aic being its
/// fade flag. Callers clear aic at the start of the next scene.
/// </summary>
public class fade : fadeTrofeos {
	
	public static bool aic{
		get{ return fadeTrofeos.fade; }
		set{ fadeTrofeos.fade=value; }
	}
}
