using UnityEngine;

/// <summary>
/// The other part of refMuerteShuriken: Update slides in the lost panel that OnGUI draws when the
/// shuriken kills.
/// </summary>
public partial class refMuerteShuriken {

	public virtual void Update(){
		//Si me matan sale el cartel, una sola vez
		if(mata){
			mata = false;
			iTween.MoveTo(referenciaMuerte,iTween.Hash("y",finalRefMuerte,"easeType","easeOutBack","delay",1.5f,"speed",2000));
			iTween.MoveTo(referenciaRetry,iTween.Hash("y",finalRefRetry,"easeType","easeOutBack","delay",1.5f,"speed",2000));
			iTween.MoveTo(referenciaMainMenu,iTween.Hash("y",finalRefMainMenu,"easeType","easeOutBack","delay",1.5f,"speed",2000));
		}
		if(suena){
			suena = false;
			audio.PlayOneShot(hasPerdido);
		}
	}
}
