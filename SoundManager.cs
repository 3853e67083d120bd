using UnityEngine;

//el mismo sonido de caja rota que ManagerSonidoBad, en la camara "MainCamera" de A3L4
[System.Serializable]
public class SoundManager : ManagerSonidoBad {
}
