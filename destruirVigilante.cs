using UnityEngine;

public class destruirVigilante : MonoBehaviour {
    
    public static bool restar =false;
    // Use this for initialization
    void  Start (){
        // The object is removed three seconds after it starts, whatever happens to it meanwhile.
        Destroy (gameObject, 3.0f);
    }
}
