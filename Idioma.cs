/*
 * Shows the new-game confirmation question on this TextMesh in English or Spanish, chosen once in
 * Start from the language Idiomas stored. Update rewrites the text every frame and sets exactly
 * one of the four language flags to match idioma.
 */
using UnityEngine;

[RequireComponent(typeof(TextMesh))]
public class Idioma : MonoBehaviour {
	public bool eng = true;
	public bool 中国的;
	public bool fra;
	public bool esp;
	
	public int fontSize = 58;
	public Font font;
	[Range(0,3)]
	private int idioma;
	// Use this for initialization
	void Start () {
		// Any system language other than Spanish gets English (0).
		if(Idiomas.idioma != "Spanish"){
			idioma = 0;
		}else{
			idioma =1;
		}

		// Font, size and centred anchoring are set once here. Update changes only the text.
		GetComponent<TextMesh>().fontSize = fontSize;
		GetComponent<TextMesh>().font = font;
		GetComponent<TextMesh>().anchor = TextAnchor.MiddleCenter;
		GetComponent<TextMesh>().alignment = TextAlignment.Center;
	}
	
	// Update is called once per frame
	void Update () {
		if(idioma == 0){
			//english	
			GetComponent<TextMesh>().text = "ARE YOU SURE YOU WANT \nTO START A NEW GAME?";
			eng = true; esp = false; fra = false; 中国的=false;
		}else if (idioma == 1){
			//spanish	
			GetComponent<TextMesh>().text = "¿ESTÁS SEGURO DE QUE QUIERES \nCOMENZAR UNA NUEVA PARTIDA?";
			esp = true; eng = false;fra = false; 中国的=false;
		}else if(idioma == 2){
			//france
			GetComponent<TextMesh>().text = "ES-TU SÛR DE QUE TU VEUX \nCOMMENCER UN NOUVEAU PARTIE?" ;
			fra = true; eng = false; esp = false; 中国的=false;
		}else if(idioma == 3){
			//china
			GetComponent<TextMesh>().text = "你确定你要开始一个新的游戏？";
			中国的 = true; eng = false; esp = false; fra = false; 
		}

	
	}
}
