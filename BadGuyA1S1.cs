/*
 * Slides the referencia object on screen, then uses frame counters to advance control step by
 * step, changing the caption, later the bubble texture, and tweening it away, while OnGUI draws
 * both at its position.
 */
using UnityEngine;

[System.Serializable]
public class BadGuyA1S1 : MonoBehaviour {

	public GameObject referencia;

	public Texture bocadillo;
	public Texture bocadilloGeneral;

	public GUISkin skin;
	
	private int cont;
	private int cont2;
	/// <summary>
	/// Sequence step; starts at 1, the Start caption, and rises by one every 301 frames.
	/// </summary>
	private int control = 1;
	
	
	private string texto;
	
	public void Start () {
		texto = "The ultimate secret shinobi-skill...";

		int x = -1800;
		Vector3 pos = referencia.transform.position;
		pos.x = x;
		referencia.transform.position = pos;
		int y = 10;
		pos = referencia.transform.position;
		pos.y = y;
		referencia.transform.position = pos;
		iTween.MoveTo(referencia,iTween.Hash("x", 700, "easeType","easeOutBack","delay", 0.2f,"speed",5000));
	}
	
	public void Update () {
	
		// cont runs 0 to 300, so the animation replays every 301 frames.
		if(cont >= 300){
			animation.Play();
			cont = 0;
		}else{
			cont++;
		}
		
		if(control == 2)
			texto = "Hidden by the last polygon shinobi master,30 years ago";
		
		if(control == 3)
			texto = "Finally I Known where is it.";
		
		if(control == 4)
			texto = "The secret is tatooed in her skin...";
		
		if(control == 5)
			texto = "We must find her! Now!";

		// Step 6 swaps the bubble and jumps to 7 in the same frame, so step 7 starts at once.
		if(control == 6){

			bocadillo = bocadilloGeneral;		
			
			control = 7;
		}
		
		if(control == 7){
			iTween.MoveTo(referencia,iTween.Hash("y", 650, "x", 20, "easeType","easeOutBack","delay", 0.2f,"speed",5000));
			texto = "Ha!";
		}
		
		if(control == 8)
			iTween.MoveTo(referencia,iTween.Hash("y", 950, "easeType", "easeInBack","delay", 0.2f,"speed", 5000));
		
		if(cont2 >= 300){
			control++;
			cont2 = 0;
		}else{
			cont2++;
		}
	}
	
	public  void OnGUI () {
		GUI.skin = skin;
		GUI.Label (new Rect(referencia.transform.position.x,referencia.transform.position.y,600,280),bocadillo);
		GUI.Label (new Rect(referencia.transform.position.x-25,referencia.transform.position.y+50,600,280),texto);
		
	}
	

}
