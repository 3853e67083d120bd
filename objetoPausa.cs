using UnityEngine;

// The pause icon of the A1 levels: objetoPausaA2 wired to pausarA1 and Personaje. Its statics are
// its own, so hiding the A1 icon leaves the other areas' icons alone.
[System.Serializable]
public class objetoPausa : objetoPausaIcono {
	
	static public bool pulsado;
	static public bool mostrar=true;
	
	protected override bool Mostrar () {
		
		return mostrar;
	}
	
	protected override void Pausar () {
		
		DuracionInvisible.contar = false;
		pulsado = true;
		GameObject.FindWithTag("Pausa").GetComponent<pausarA1>().enabled = true; 
		pausarA1.pausando();
		mostrar = false; // para que desaparezca el boton de pausar mientras estamos pausados
		Personaje.desactivarPergamino();
	}
	
	public virtual void  Update () {
		
		 if (pausarA1.playPulsado == true) {
		 	texturaPausa= pausita;
		 }
	}
}
