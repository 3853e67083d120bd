using UnityEngine;

//el mismo manager de sonidos que en A1: su Update hace sonar la explosion cuando se levanta explota
[System.Serializable]
public class ManagerSonidoA2 : ManagerSonidoA1 {
}
