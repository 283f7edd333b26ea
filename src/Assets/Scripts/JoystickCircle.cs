/*
 * A virtual joystick. A touch inside the given area (by default the lower-left 45% of the screen
 * each way) takes control. Its offset from the centre, divided by the radius and capped at length
 * 1, is published as outputXY, together with its length and angle.
 */
using UnityEngine;

[System.Serializable]
public class JoystickCircle : MonoBehaviour {

    public Rect areaAvailableRatio = new Rect(0, 0, 0.45f, 0.45f);
    public bool isDynamicLocation = false;
    [System.NonSerialized]
    public static Vector2 outputXY;
    public float outputForce;
    public float outputAngleRad;

    private Rect area;
    private float radius;
    private int finger = -1;
    private Vector2 centre;

    public void Start () {
      // Turns the ratios into pixels: on 1024×768, 0.45 gives 460.8×345.6, so the radius is 172.8.
      area = new Rect(areaAvailableRatio.x * Screen.width, areaAvailableRatio.y * Screen.height,
                      areaAvailableRatio.width * Screen.width, areaAvailableRatio.height * Screen.height);
      radius = Mathf.Min(area.width, area.height) / 2;
      finger = -1;
	}

    public void Disable () {
      finger = -1;
      Output(Vector2.zero);
      enabled = false;
    }

	void Update () {
      Vector2 offset = Vector2.zero;
      bool found = false;
      foreach (Touch t in Input.touches)
        if (t.fingerId == finger) { offset = Drive(t); found = true; }
      if (!found)
      {
        finger = -1;
        foreach (Touch t in Input.touches)
          if (area.Contains(t.position))
          {
            finger = t.fingerId;
            // With a dynamic location, the stick centres where the finger came down, so the first
            // offset is zero.
            centre = isDynamicLocation ? t.position : area.center;
            offset = Drive(t);
            break;
          }
      }
      Output(offset);
	}

    Vector2 Drive (Touch t) {
      if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
      {
        finger = -1;
        return Vector2.zero;
      }
      // For example, a finger 345.6 px right of centre with radius 172.8 gives (2, 0), which is
      // capped to (1, 0).
      Vector2 offset = (t.position - centre) / radius;
      return offset.magnitude > 1 ? offset.normalized : offset;
    }

    void Output (Vector2 offset) {
      outputXY = offset;
      outputForce = offset.magnitude;
      // Atan2(x, y) measures the angle clockwise from straight up, so (1, 0) gives π/2.
      outputAngleRad = Mathf.Atan2(offset.x, offset.y);
    }
}
