/*
 * Destroys its object after about duracion / 0.1 Update calls, so about 100 with the default 10.
 */
using UnityEngine;

[System.Serializable]
public class Ballesta : MonoBehaviour {
	
	public float duracion = 10;

	private float duracion0 = 0;

	public void Awake () {
		duracion0 = 0;
	}
	
	// Update is called once per frame
	public void Update () {
		if(duracion0 >= duracion)
			Object.Destroy(gameObject);
		else
			duracion0 =  duracion0 + 0.1f ;
	}
}
