using UnityEngine;

/// <summary>
/// A separate set of flags for the trophy room, so its lock stays apart from the shop's.
/// </summary>
public class SemaforosMandoTrofeo : MonoBehaviour {
	
	public static bool bloquearTienda=false;
	

	public static bool canceloCompra=false;
	public static bool comprarOk=false;
	public static bool compradoOk=false;
	public static bool errorOk=false;



	// Use this for initialization
	void Start () {
		bloquearTienda=false;
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
