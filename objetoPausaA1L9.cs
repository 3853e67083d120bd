using UnityEngine;

// The pause icon of the A1L9 level: objetoPausaA2 wired to pausarA1L9 and PersonajeA1L9. Its
// statics are its own, so hiding the A1L9 icon leaves the other areas' icons alone.
[System.Serializable]
public class objetoPausaA1L9 : objetoPausaIcono {
	
	static public bool pulsado;
	static public bool mostrar=true;
	
	protected override bool Mostrar () {
		
		return mostrar;
	}
	
	protected override void Pausar () {
		
		DuracionInvisible.contar = false;
		pulsado = true;
		GameObject.FindWithTag("Pausa").GetComponent<pausarA1L9>().enabled = true; 
		pausarA1L9.pausando();
		mostrar = false; // para que desaparezca el boton de pausar mientras estamos pausados
		PersonajeA1L9.desactivarPergamino();
	}
	
	public virtual void  Update () {
		
		 if (pausarA1L9.playPulsado == true) {
		 	texturaPausa= pausita;
		 }
	}
}
