using UnityEngine;

[System.Serializable]
public class B1 : MonoBehaviour {

    [System.NonSerialized]
    public static bool na = true;

	void Update () {
        var w = GetComponent<GUITexture>().color;
        w.b = na ? 0 : 0.5f;
        GetComponent<GUITexture>().color = w;
        if (GameObject.Find("B1").guiTexture.enabled)
          foreach (var t in Input.touches)
            if (t.phase == TouchPhase.Ended && GetComponent<GUITexture>().HitTest(t.position))
            {
              na = true;
              B3.nb = false;
            }
	}
}
