/*
 * Moves the player's CharacterController each frame from the keyboard axes or, when
 * Sybedex.selected is set, from the on-screen JoystickCircle. Start caches the components and must
 * run before Update. It also finds the player model under "Player1" according to the saved
 * "Player" choice. After moving, the model is turned toward the horizontal velocity unless its
 * Look1 component is enabled. OnEndGame stops all of this by disabling the component.
 */
using System;
using UnityEngine;

[Serializable]
public class FirstPersonControl : UnityEngine.MonoBehaviour
{
    public JoystickCircle moveTouchPad;
    [NonSerialized]
    private static bool enumeratedJoysticks;
    private UnityEngine.Transform thisTransform;
    private UnityEngine.CharacterController character;
    private UnityEngine.Vector3 cameraVelocity;
    public int speed;
    public UnityEngine.GameObject male00;
    public UnityEngine.GameObject male;
    public UnityEngine.GameObject female;
    public UnityEngine.Vector3 movement;
    public UnityEngine.Vector2 absJoyPos;
    public UnityEngine.Vector3 horizontalVelocity;
    public UnityEngine.GameObject go_Swipe;
    public UILabel lbl;
    [NonSerialized]
    public static float forwardSpeed = 5;
    [NonSerialized]
    public static float backwardSpeed = 5;
    [NonSerialized]
    public static float sidestepSpeed = 5;

    public virtual void Start()
    {
        // The joystick reference is looked up by tag only in touch mode; in that mode Update and
        // OnEndGame use it without a null check.
        if (Sybedex.selected) moveTouchPad = (JoystickCircle)GameObject.FindWithTag("joysticksingle").GetComponent(typeof(JoystickCircle));
        thisTransform = (UnityEngine.Transform)GetComponent(typeof(UnityEngine.Transform));
        character = (UnityEngine.CharacterController)GetComponent(typeof(UnityEngine.CharacterController));
        // Integer division: a stored Speed of 100 adds 2 to each base speed of 5, and anything
        // under 50 adds 0.
        speed = UnityEngine.PlayerPrefs.GetInt("Speed") / 50;
        // Player 1 and 2 turn the parent of the matching shirt object, and no saved choice turns
        // the male shirt object itself. Any other value leaves male00 as set in the inspector.
        if (UnityEngine.PlayerPrefs.HasKey("Player"))
        {
            if (UnityEngine.PlayerPrefs.GetInt("Player") == 1)
            {
                male = ((Magliascelta)UnityEngine.GameObject.Find("Player1").GetComponentInChildren(typeof(Magliascelta))).gameObject;
                male00 = male.transform.parent.gameObject;
            }
            if (UnityEngine.PlayerPrefs.GetInt("Player") == 2)
            {
                female = ((Magliasceltafem)UnityEngine.GameObject.Find("Player1").GetComponentInChildren(typeof(Magliasceltafem))).gameObject;
                male00 = female.transform.parent.gameObject;
            }
        }
        else
        {
            male = ((Magliascelta)UnityEngine.GameObject.Find("Player1").GetComponentInChildren(typeof(Magliascelta))).gameObject;
            male00 = male;
        }
    }

    public virtual void OnEndGame()
    {
        if (Sybedex.selected) moveTouchPad.Disable();
        enabled = false;
    }

    public virtual void Update()
    {
        if (!Sybedex.selected)
        {
            movement = thisTransform.TransformDirection(new UnityEngine.Vector3(UnityEngine.Input.GetAxis("Horizontal"), 0, UnityEngine.Input.GetAxis("Vertical")));
            movement.y = 0;
            // The direction is normalised and then scaled by the larger axis alone, so diagonal
            // input is not faster than straight input.
            movement.Normalize();
            absJoyPos = new UnityEngine.Vector2(UnityEngine.Mathf.Abs(UnityEngine.Input.GetAxis("Horizontal")), UnityEngine.Mathf.Abs(UnityEngine.Input.GetAxis("Vertical")));
            // The dominant axis picks the speed, and ties go to sidestep. For example, Horizontal
            // 0.3 and Vertical -0.8 give (5 + speed) × 0.8 at backward speed.
            if (!(absJoyPos.y <= absJoyPos.x))
            {
                if (!(UnityEngine.Input.GetAxis("Vertical") <= 0)) movement *= (forwardSpeed + speed) * absJoyPos.y; else movement *= (backwardSpeed + speed) * absJoyPos.y;
            }
            else movement *= (sidestepSpeed + speed) * absJoyPos.x;
            // Multiplying by deltaTime turns the per-second speed into this frame's displacement.
            movement *= UnityEngine.Time.deltaTime;
            if (character.enabled) character.Move(movement);
            // The controller's velocity reflects the movement actually made after collisions, so
            // blocked input produces no turn.
            horizontalVelocity = character.velocity;
            horizontalVelocity.y = 0;
            if (!(horizontalVelocity.magnitude <= 0.1f))
            {
                if (!((Look1)male00.GetComponent(typeof(Look1))).enabled)
                {
                    // The z component is forced to be non-positive before the turn. The facing is
                    // blended toward the move direction by 8 × deltaTime each frame instead of
                    // snapping.
                    horizontalVelocity.z = -UnityEngine.Mathf.Abs(horizontalVelocity.z);
                    male00.transform.forward = male00.transform.forward + horizontalVelocity.normalized * UnityEngine.Time.deltaTime * 8;
                }
            }
        }
        if (Sybedex.selected)
        {
            movement = thisTransform.TransformDirection(new UnityEngine.Vector3(JoystickCircle.outputXY.x, 0, JoystickCircle.outputXY.y));
            movement.y = 0;
            movement.Normalize();
            absJoyPos = new UnityEngine.Vector2(UnityEngine.Mathf.Abs(JoystickCircle.outputXY.x), UnityEngine.Mathf.Abs(JoystickCircle.outputXY.y));
            if (!(absJoyPos.y <= absJoyPos.x))
            {
                // Touch movement is further scaled by the joystick's outputForce.
                if (!(JoystickCircle.outputXY.y <= 0)) movement *= (forwardSpeed + speed) * absJoyPos.y * moveTouchPad.outputForce; else movement *= (backwardSpeed + speed) * absJoyPos.y * moveTouchPad.outputForce;
            }
            else movement *= (sidestepSpeed + speed) * absJoyPos.x * moveTouchPad.outputForce;
            movement *= UnityEngine.Time.deltaTime;
            if (character.enabled) character.Move(movement);
            // The object tagged "easytouch" is looked up only until found. It is then told each
            // frame whether any movement was requested, with no error if nothing handles the
            // message.
            if (go_Swipe == null) go_Swipe = UnityEngine.GameObject.FindWithTag("easytouch");
            if (go_Swipe != null) go_Swipe.BroadcastMessage("MoveUpdate", movement != UnityEngine.Vector3.zero, UnityEngine.SendMessageOptions.DontRequireReceiver);
            horizontalVelocity = character.velocity;
            horizontalVelocity.y = 0;
            if (!(horizontalVelocity.magnitude <= 0.1f))
            {
                if (!((Look1)male00.GetComponent(typeof(Look1))).enabled)
                {
                    horizontalVelocity.z = -UnityEngine.Mathf.Abs(horizontalVelocity.z);
                    male00.transform.forward = male00.transform.forward + horizontalVelocity.normalized * UnityEngine.Time.deltaTime * 8;
                }
            }
        }
    }
}
