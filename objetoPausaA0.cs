using UnityEngine;

// The pause icon of the A0 (tutorial) levels: objetoPausaA2 wired to pausarA0 and PersonajeA0.
// Its statics are its own, so hiding the A0 icon leaves the other areas' icons alone. Like
// pausarA0, it leaves the invisibility timer (DuracionInvisible) alone.
[System.Serializable]
public class objetoPausaA0 : objetoPausaIcono {
	
	static public bool pulsado;
	static public bool mostrar=true;
	
	protected override bool Mostrar () {
		
		return mostrar;
	}
	
	protected override void Pausar () {
		
		pulsado = true;
		GameObject.FindWithTag("Pausa").GetComponent<pausarA0>().enabled = true; 
		pausarA0.pausando();
		mostrar = false; // para que desaparezca el boton de pausar mientras estamos pausados
		PersonajeA0.desactivarPergamino();
	}
	
	public virtual void  Update () {
		
		 if (pausarA0.playPulsado == true) {
		 	texturaPausa= pausita;
		 }
	}
}
