/*
 * Draws a full-screen black texture on every GUI call at depth numDepth, with alpha starting at 0.
 * While the static fade flag is set, alpha grows and is clamped to 1, and Update clears the flag
 * once alpha reaches 1.
 */
using UnityEngine;

public class fadeTrofeos : MonoBehaviour {
	
	public Texture2D texturaNegro;
	private float alpha;
	public float velocidadFade=0.2f;
	public int numDepth=-1000;
	private int fadeDir=-1;
	public static bool fade=false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if(alpha>=1){
			fade=false;
		}
	}
	
	
	void OnGUI(){
		
		if(fade){
			
			Debug.Log("FADE EN NEGRO");
			
			// fadeDir is -1, so subtracting raises alpha by velocidadFade times Time.deltaTime on
			// each call.
			alpha-=fadeDir*velocidadFade*Time.deltaTime;
			alpha=Mathf.Clamp01(alpha);
			
		}
		
		Color textureColor=GUI.color;
		
		textureColor.a=alpha;
		
		GUI.color=textureColor;
		
		GUI.depth=numDepth;
		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texturaNegro);
	}
}
