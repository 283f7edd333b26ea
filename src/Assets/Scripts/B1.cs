/*
 * One half of a toggle pair with B3. Its blue channel is 0 when selected and 0.5 otherwise, and a
 * finished touch on it while enabled selects it and deselects B3.
 */
using UnityEngine;

[System.Serializable]
public class B1 : MonoBehaviour {

    [System.NonSerialized]
    public static bool selected = true;

	void Update () {
        var tempcolor = GetComponent<GUITexture>().color;
        tempcolor.b = selected ? 0 : 0.5f;
        GetComponent<GUITexture>().color = tempcolor;
        if (GameObject.Find("B1").guiTexture.enabled)
          foreach (var t in Input.touches)
            if (t.phase == TouchPhase.Ended && GetComponent<GUITexture>().HitTest(t.position))
            {
              selected = true;
              B3.selected = false;
            }
	}
}
