using UnityEngine;

/// <summary>
/// The player's controller in every level but A3L2. It is PlayerMovement under the name the level
/// scripts use, so both names lock and free the same player through the static movernos flag.
/// </summary>
public class PlayerScript : PlayerMovement {

	// Level intros freeze the player in Awake, before any Start runs, so unlike PlayerMovement this
	// controller does not free itself at Start: the scene's own scripts call activar.
	public override void  Start (){
	}

	public static void  moverse (){
		activar();
	}

	public static void  noMeMuevo (){
		desactivar();
	}
}
