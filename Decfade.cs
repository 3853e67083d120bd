using UnityEngine;

public class Decfade : MonoBehaviour {
	
	public Texture2D texturaNegro;
	protected float alpha=1;
	public float velocidadFade=0.5f;
	public int numDepth=-1000;
	/// <summary>
	/// Fade in from black, set when a story step skips the loading splash. Nothing is drawn while
	/// it is off; it clears itself once the screen is clear.
	/// </summary>
	[System.NonSerialized]
	public static bool decfade=false;
	
	void Update () {
		if(decfade && alpha<=0){
			decfade=false;
		}
	}
	
	void OnGUI(){
		
		if(decfade){
			alpha-=velocidadFade*Time.deltaTime;
			alpha=Mathf.Clamp01(alpha);
			pintar();
		}
	}
	
	protected void pintar(){
		
		Color textureColor=GUI.color;
		
		textureColor.a=alpha;
		
		GUI.color=textureColor;
		
		GUI.depth=numDepth;
		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texturaNegro);
	}
}
