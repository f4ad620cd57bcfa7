using UnityEngine;

public class Arayuz : MonoBehaviour {

    // Night mode: when it is on, ArabaScript switches the headlights on as the engine starts.
    public static bool geceModu;

}
