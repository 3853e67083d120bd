/*
 * Draws a progress badge in the top-left corner: a background texture with a label showing
 * collected stars out of 66. Start picks the texture scale, font size and label rectangle once
 * from the screen width. OnGUI draws them while the static mostrarPor flag is set. calcular
 * recounts the stars from PlayerPrefs on every GUI call and publishes the count in the static
 * numEstrellas for other scripts.
 */
using UnityEngine;

[System.Serializable]
public class Porcentaje : MonoBehaviour {
	
	
	public GUISkin aspecto;
	public Texture texturaPorcentaje;
	[System.NonSerialized]
	public static int numEstrellas;
	
	/// <summary>
	/// Screen size is read once in Start, so a later resolution change does not redo this layout.
	/// </summary>
	float ancho;
	float alto;
	float tamFondox;
	float tamFondoy;
	float textox;
	float textoy;
	float textow;
	float textoh;
	int tamFontInfo;
	
	[System.NonSerialized]
	public static bool mostrarPor = true;
	
	public GUISkin aspecto2;
	
	
		public virtual void  Start (){
		// Start sets the flag back to true, so a hide from an earlier scene is undone whenever
		// this component starts.
		mostrarPor = true;
		ancho = Screen.width;
		alto = Screen.height;
		
		tamFondox = texturaPorcentaje.width;
		tamFondoy = texturaPorcentaje.height;
		
		
		// Widths above 1200 scale the background by 1.5 (a 200x100 texture draws at 300x150) and
		// use the larger text box. Otherwise the background keeps its native texture size.
		if(ancho > 1200){
			
			tamFondox *= 1.5f;
			tamFondoy *= 1.5f;
		
			tamFontInfo = 62;
		
			textox = 49;
			textoy = 95;
			textow = 150;
			textoh = 70;
			
			
		} else {
		
			textox = 34;
			textoy = 63;
			textow = 100;
			textoh = 70;
			
			tamFontInfo = 42;
		}
		
		
	}
	
	public virtual void  OnGUI (){
		
		// In Unity's immediate GUI, a lower depth draws on top, so this badge at 100 sits above
		// GUI drawn at higher depths, such as the logo at 200 in PresentacionNiveles.
		GUI.depth = 100;
		
		if(mostrarPor){
			
			
			// The font size is written into the assigned skin itself before it is made current, so
			// other labels drawn with aspecto2 also get this size.
			aspecto2.label.fontSize = tamFontInfo;
			GUI.skin = aspecto2;
			
			// ScaleToFit keeps the texture's aspect ratio inside the computed box.
			GUI.DrawTexture(new Rect(10, 10, tamFondox , tamFondoy), texturaPorcentaje,ScaleMode.ScaleToFit);
                
            // calcular runs on every OnGUI call, which Unity makes several times per frame, so the
            // label follows the current PlayerPrefs values without any caching.
            GUI.Label(new Rect(textox, textoy, textow, textoh), calcular());
			
		}
		
	}

	
	
	/// <summary>
	/// Counts 66 PlayerPrefs flags, three per level (suffixes t, a and c), for two levels of a0,
	/// nine of a1, five of a2 and six of a3. Only a stored value of exactly 1 counts, and missing
	/// keys read as 0. For example, with 10 flags set it returns "10/66" and sets numEstrellas to
	/// 10. aux and numEstre are incremented together, so they always hold the same value.
	/// </summary>
	public virtual string calcular (){
		int aux = 0;
		int numObj = 25;
		int numDef = 0;
		int numEstre=0;
		if(PlayerPrefs.GetInt("a0l1t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a0l1a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a0l1c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a0l2t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a0l2a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a0l2c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l1t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l1a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l1c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l2t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l2a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l2c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l3t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l3a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l3c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l4t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l4a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l4c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l5t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l5a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l5c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l6t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l6a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l6c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l7t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l7a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l7c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l8t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l8a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l8c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l9t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l9a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a1l9c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l1t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l1a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l1c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l2t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l2a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l2c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l3t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l3a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l3c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l4t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l4a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l4c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l5t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l5a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a2l5c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l1t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l1a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l1c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l2t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l2a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l2c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l3t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l3a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l3c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l4t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l4a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l4c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l5t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l5a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l5c")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l6t")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l6a")==1){
			aux++;
			numEstre++;
		}
		if(PlayerPrefs.GetInt("a3l6c")==1){
			aux++;
			numEstre++;
		}
		numDef = (aux*100)/(numObj);
		numEstrellas = numEstre;
		// The denominator is fixed text, so adding or removing a flag check above also means
		// editing this literal.
		return numEstre + "/66";		
		
	}
}
