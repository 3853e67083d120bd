// Stand-in for PlayMaker's state machine component (PlayMakerFSM): the guards only switch it off
// and on, so it is a plain Behaviour here. Not PlayMaker's code.
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
}
