/*
 * Only holds two static flags, both false at start; the class itself does nothing with them.
 */
using UnityEngine;

[System.Serializable]
public class Interact : MonoBehaviour {

    [System.NonSerialized]
    public static bool colpita0 = false;
    [System.NonSerialized]
    public static bool colpita1 = false;
}
