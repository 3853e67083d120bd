/*
 * Holds an Inspector-set texture and object reference and runs no logic.
 */
using UnityEngine;

[System.Serializable]
public class Muerte : MonoBehaviour{
	
	public Texture texturaMuerte;
	public GameObject referenciaMuerte;
	
	public virtual void Main (){
 
	}
}
