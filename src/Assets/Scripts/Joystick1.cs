/*
 * Tracks the on-screen hit button by touch or mouse and publishes its state in static fields.
 * While the button is held, the shot power climbs by 100 a second up to 100 and is copied to
 * EnergyBar.valuer. A touch that moved before lifting records its swipe direction.
 */
using UnityEngine;

[System.Serializable]
public class Joystick1 : MonoBehaviour {

    [System.NonSerialized]
    public static bool pressed = false;
    [System.NonSerialized]
    public static bool increasing = false;
    [System.NonSerialized]
    public static bool MenuON = false;
    [System.NonSerialized]
    public static float thePower = 0;
    [System.NonSerialized]
    public static Vector2 swipeangle;

    /// <summary>
    /// Id of the touch that began on the button, or -1 when there is none.
    /// </summary>
    private int finger = -1;
    private bool moved;
    private Vector2 swipestart;
    private bool mouse;

	void Update () {
      bool held = false;
      foreach (Touch t in Input.touches)
      {
        if (t.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(t.position))
        {
          finger = t.fingerId;
          swipestart = t.position;
          moved = false;
        }
        // Only the touch that began on the button counts, so a second finger elsewhere neither
        // holds the button nor swipes.
        if (t.fingerId != finger) continue;
        if (t.phase == TouchPhase.Moved) moved = true;
        if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
        {
          if (moved) swipeangle = (t.position - swipestart).normalized;
          finger = -1;
        }
        else held = true;
      }

      if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) mouse = true;
      // The mouse counts only if it was pressed on the button and has been held since; releasing
      // it anywhere clears it.
      if (!Input.GetMouseButton(0)) mouse = false;

      pressed = held || mouse;
      increasing = pressed;
      if (pressed)
      {
        // At 0.02 s frames this adds 2 a frame, so power reaches the cap of 100 after 50 held
        // frames.
        thePower = Mathf.Min(thePower + Time.deltaTime * 100, 100);
        EnergyBar.valuer = thePower;
      }
	}
}
