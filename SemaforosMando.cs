using UnityEngine;

/// <summary>
/// Static flags are shared across scenes. Start resets only bloquearTienda, so the other flags keep
/// their earlier values.
/// </summary>
public class SemaforosMando : MonoBehaviour {
	
	public static bool bloquearTienda=false;
	
	
	public static bool canceloCompra=false;
	public static bool comprarOk=false;
	public static bool compradoOk=false;
	public static bool errorOk=false;
	
	
	public static bool heIdoATienda=false;
	
	// Use this for initialization
	void Start () {
		bloquearTienda=false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		

	}
}
