using UnityEngine;

[System.Serializable]
public class B1 : MonoBehaviour {

    [System.NonSerialized]
    public static bool na = true;

	void Update () {

	}
}
