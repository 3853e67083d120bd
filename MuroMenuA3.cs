/*
 * Removes its own game object as soon as a star count read from PlayerPrefs reaches
 * estrellasRequeridas, checking once per frame. For the configured level the count is either 0 or
 * 201, depending on whether any of three stored flags for the level before it equals 1.
 */
using UnityEngine;

public class MuroMenuA3: MonoBehaviour
{
	public int estrellasRequeridas;
	public int nivel;
	/// <summary>
	/// The check runs every frame until it passes; if estrellasRequeridas is 0 or less, the object
	/// is destroyed on the first frame, since the count is never negative.
	/// </summary>
	void Update(){
		if(estrellasRequeridas <= estrellasTotales())
			Destroy(gameObject);
	}
	/// <summary>
	/// Only nivel 2 through 8 are handled; each reads the keys for level nivel minus one, e.g.
	/// nivel 4 reads the a3l3 keys. Any other nivel yields 0.
	/// </summary>
	int estrellasTotales(){
		int estrellas = 0;
		if(nivel == 2){
			// Any one of the three flags is enough, so a requirement of 201 or less is met by a
			// single flag.
			if(PlayerPrefs.GetInt("a3l1t") == 1 || PlayerPrefs.GetInt("a3l1a") == 1 || PlayerPrefs.GetInt("a3l1c") == 1) //PERSEGUIDOR
				estrellas = 3*67;//Primera estrella altura
		}
		if(nivel == 3){
			if(PlayerPrefs.GetInt("a3l2t") == 1 || PlayerPrefs.GetInt("a3l2a") == 1 || PlayerPrefs.GetInt("a3l2c") == 1) //PERSEGUIDOR
				estrellas = 3*67;//Primera estrella altura
		}
		if(nivel == 4){
			if(PlayerPrefs.GetInt("a3l3t") == 1 || PlayerPrefs.GetInt("a3l3a") == 1 || PlayerPrefs.GetInt("a3l3c") == 1) //PERSEGUIDOR
				estrellas = 3*67;//Primera estrella altura
		}
		if(nivel == 5){
			if(PlayerPrefs.GetInt("a3l4t") == 1 || PlayerPrefs.GetInt("a3l4a") == 1 || PlayerPrefs.GetInt("a3l4c") == 1) //PERSEGUIDOR
				estrellas = 3*67;//Primera estrella altura
		}
		if(nivel == 6){
			if(PlayerPrefs.GetInt("a3l5t") == 1 || PlayerPrefs.GetInt("a3l5a") == 1 || PlayerPrefs.GetInt("a3l5c") == 1) //PERSEGUIDOR
				estrellas = 3*67;//Primera estrella altura
		}
		if(nivel == 7){
			if(PlayerPrefs.GetInt("a3l6t") == 1 || PlayerPrefs.GetInt("a3l6a") == 1 || PlayerPrefs.GetInt("a3l6c") == 1) //PERSEGUIDOR
				estrellas = 3*67;//Primera estrella altura
		}
		if(nivel == 8){
			if(PlayerPrefs.GetInt("a3l7t") == 1 || PlayerPrefs.GetInt("a3l7a") == 1 || PlayerPrefs.GetInt("a3l7c") == 1) //PERSEGUIDOR
				estrellas = 3*67;//Primera estrella altura
		}
		return estrellas;
	}
}
