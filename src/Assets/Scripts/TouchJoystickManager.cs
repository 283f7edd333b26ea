/// <summary>
/// Shows or hides the on-screen touch joystick. On Awake it turns it off in the help scenes or when
/// Player1's Servizio component is enabled. Otherwise it places it on the side chosen by the
/// ControlHand preference and restarts it. Visibility is set through the colour of all child
/// GUITextures, and StatusIN reports the state back to a caller.
/// </summary>
[System.Serializable]
public class TouchJoystickManager
  : UnityEngine.MonoBehaviour
{
    public JoystickCircle joy;

    public bool b_Active = true;

    public virtual void Awake()
    {
        // ToggleJoystick does nothing unless Sybedex.selected is true, so it is set before the
        // call below.
        Sybedex.selected = true;
        this.joy = (JoystickCircle)this.GetComponent(typeof(JoystickCircle));
        bool condition = true;
        if (UnityEngine.Application.loadedLevelName == "Tennis Help 1" || UnityEngine.Application.loadedLevelName == "Tennis Help")
            condition = false;
        if (((Servizio)(UnityEngine.GameObject.Find("Player1").GetComponent(typeof(Servizio)))).enabled)
            condition = false;
        ToggleJoystick(condition);
    }

    public virtual void ToggleJoystick(bool b)
    {
        if (Sybedex.selected)
        {
            if (b)
            {
                // Returning here also skips the colour and state updates, so b_Active keeps its
                // previous value.
                if (UnityEngine.Application.loadedLevelName == "Tennis Help 1" || UnityEngine.Application.loadedLevelName == "Tennis Help") 
                    return;
                if (((Servizio)(UnityEngine.GameObject.Find("Player1").GetComponent((typeof(Servizio))))).enabled)
                    return;
                UnityEngine.Vector3 pos = this.transform.localPosition;
                // ControlHand 1 puts the stick at x 0.3 with its touch area starting at 65% of the
                // width; any other value, including a missing key read as 0, uses −0.4 and 0.
                pos.x = UnityEngine.PlayerPrefs.GetInt("ControlHand") != 1 ? -0.4f : 0.3f;
                this.transform.localPosition = pos;
                this.joy.areaAvailableRatio.x = UnityEngine.PlayerPrefs.GetInt("ControlHand") != 1 ? 0 : 0.65f;
                this.joy.areaAvailableRatio.width = 0.45f;
                this.joy.areaAvailableRatio.height = 0.45f;
                this.joy.Start();
            }
            UnityEngine.Color c = UnityEngine.Color.grey;
            // Textures show as grey at 0.4 alpha when active and fully transparent when not.
            c.a = !b ? 0 : 0.4f;
            foreach (UnityEngine.GUITexture tex in this.gameObject.GetComponentsInChildren(typeof(UnityEngine.GUITexture)))
                tex.color = c;
            Joystick1.pressed = false;
            this.joy.isDynamicLocation = false;
            this.b_Active = b;
        }
    }

    public virtual void StatusIN(UnityEngine.GameObject go)
    {
        // Replies by sending StatusOUT with b_Active to the asking object.
        go.SendMessage("StatusOUT", b_Active);
    }

    public virtual void Main()
    {
    }
}
