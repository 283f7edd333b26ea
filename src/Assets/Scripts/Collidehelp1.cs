/*
 * Counts ball entries into this object's trigger and ends the point on the second one in the
 * tutorial and practice scenes. The count is a static counter shared by every instance. Update
 * reads the count each frame, starts loadscene once it reaches 2 and resets it to zero. loadscene
 * branches on the loaded scene name. When the three static birillo flags are all set, it clears
 * them, shows EMTransition and loads the next tutorial scene, or the menu after Tennis Help 3;
 * otherwise it puts player, ball and animations back at the serve position. In the Tennis Single
 * Serve scenes it only switches off both players' colliders.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Collidehelp1 : MonoBehaviour
{
    /// <summary>
    /// Static, so all Collidehelp1 instances add to one count and it keeps its value across scene
    /// loads; the class sets it back to 0 whenever a point ends.
    /// </summary>
    [NonSerialized]
    public static int rimbalzo;
    /// <summary>
    /// Transition object activated just before a scene change; it has to be assigned in the
    /// Inspector because Awake does not look it up.
    /// </summary>
    public GameObject EMTransition;
    public GameObject player0;
    public GameObject player1;
    public GameObject ball;
    /// <summary>
    /// Static flags read together in loadscene: only when all three are true does the tutorial
    /// advance, and this class only ever clears them.
    /// </summary>
    [NonSerialized]
    public static bool birillo1;
    [NonSerialized]
    public static bool birillo2;
    [NonSerialized]
    public static bool birillo3;
    
    
    public virtual void Awake ()
    {
        // Looked up by object name, so the scene needs objects named exactly Player0, Player1 and
        // Ball; Find returns null otherwise and later member access on these fields throws.
        player0 = GameObject.Find("Player0");
        player1 = GameObject.Find("Player1");
        ball = GameObject.Find("Ball");
    }
    
    public virtual void OnTriggerEnter (Collider other)
    {
        // Only objects tagged Ball count; for example, two passes of the ball through the trigger
        // take rimbalzo from 0 to 2, which Update turns into the end of the point.
        if ((other.tag == "Ball"))
        {
            rimbalzo += 1;
        }
    }
    
    public virtual void Update ()
    {
        // In the first two tutorial scenes Player1's movement script and character controller are
        // kept off while the count is at most 2, so the player cannot walk during these drills.
        if ((((Application.loadedLevelName == "Tennis Help") || 
            (Application.loadedLevelName == "Tennis Help 1")) && 
            (rimbalzo <= 2)))
        {
            ((FirstPersonControl)player1.GetComponent(typeof(FirstPersonControl))).enabled=false;
            ((CharacterController)player1.GetComponent(typeof(CharacterController))).enabled=false;
        }
        // In Tennis Help 3 the opponent is halted (Male01 set to idle, AI on Player0 disabled)
        // after the first bounce or as soon as Interact.colpita1 is set.
        if ((Application.loadedLevelName == "Tennis Help 3"))
        {
            if ((rimbalzo == 1))
            {
                GameObject.FindWithTag("Male01").animation.Play("idle");
                ((AI)GameObject.FindWithTag("Player0").GetComponent(typeof(AI))).enabled=false;
            }
            if (Interact.colpita1)
            {
                GameObject.FindWithTag("Male01").animation.Play("idle");
                ((AI)GameObject.FindWithTag("Player0").GetComponent(typeof(AI))).enabled=false;
            }
        }
        // The count is reset right after the coroutine starts so it starts only once per point; if
        // the count stayed at 2, a new loadscene would start on every frame.
        if ((rimbalzo >= 2))
        {
            StartCoroutine(loadscene());
            rimbalzo = 0;
        }
    }
    
    /// <summary>
    /// Runs synchronously up to its first yield, so the reset branches finish inside the Update
    /// call that starts them; only the advancing branches wait, 1 s and then 0.3 s, before loading.
    /// </summary>
    public virtual IEnumerator loadscene ()
    {
        ball.rigidbody.velocity=Vector3.zero;
        if ((Application.loadedLevelName == "Tennis Help"))
        {
            Interact.colpita0 = false;
            Interact.colpita1 = false;
            Servizio.serve = true;
            // Advance only when all three flags are true; they are cleared before the waits, and
            // because they are static they start false in the next scene.
            if ((birillo1 && 
                    (birillo2 && 
                    birillo3)))
            {
                ((Joystick1)GameObject.FindGameObjectWithTag("joystickbutton").GetComponent(typeof(Joystick1))).enabled=false;
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                Servizio.serve = true;
                Servizio.lancio = 1;
                Servizio.launch = true;
                birillo1 = false;
                birillo2 = false;
                birillo3 = false;
                // One second lets the point settle, then EMTransition is shown for 0.3 s before
                // LoadLevel replaces the scene.
                yield return new WaitForSeconds(1f);
                EMTransition.gameObject.SetActive(true);
                yield return new WaitForSeconds(0.3f);
                Application.LoadLevel("Tennis Help 1");
            }
            else
            {
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                Servizio.serve = true;
                Servizio.lancio = 1;
                Servizio.launch = true;
                // Otherwise set up another serve: Servizio on Player1 is enabled, charging and
                // movement are disabled, the camera view is switched, and player and ball go to
                // fixed local positions with the ball held still and without gravity.
                GameObject.FindWithTag("Male00").animation.Stop();
                ((Charge1)player1.GetComponent(typeof(Charge1))).enabled=false;
                ((Servizio)player1.GetComponent(typeof(Servizio))).enabled=true;
                ((FirstPersonControl)player1.GetComponent(typeof(FirstPersonControl))).enabled=false;
                ((CharacterController)player1.GetComponent(typeof(CharacterController))).enabled=false;
                Cameramotion.stopfilm = true;
                Joystick1.pressed = false;
                ((Pause)GameObject.FindWithTag("Pause").GetComponent(typeof(Pause))).Changecameraview();
                // Local coordinates; the ball is placed about 0.29 units off in x, 0.27 in z and
                // 0.16 lower than the player (1944 vs 1943.706, 2175.77 vs 2175.5, 75 vs 74.84).
                player1.transform.localPosition=new Vector3(1944f, 75f, 2175.77f);
                ball.transform.localPosition=new Vector3(1943.706f, 74.84f, 2175.5f);
                GameObject.FindWithTag("Male00").animation.Play("inizio");
                player1.transform.localRotation=Quaternion.Euler(0f, 180f, 0f);
                GameObject.FindWithTag("Male00").transform.localRotation=Quaternion.Euler(0f, 0f, 0f);
                ball.rigidbody.useGravity=false;
                ball.rigidbody.velocity=Vector3.zero;
                rimbalzo = 0;
            }
        }
        // Same flow as Tennis Help; success moves on to Tennis Help 2, and the reset position is
        // 2.5 units further along x (1946.5 instead of 1944).
        if ((Application.loadedLevelName == "Tennis Help 1"))
        {
            Interact.colpita0 = false;
            Interact.colpita1 = false;
            Servizio.serve = true;
            if ((birillo1 && 
                    (birillo2 && 
                    birillo3)))
            {
                ((Joystick1)GameObject.FindGameObjectWithTag("joystickbutton").GetComponent(typeof(Joystick1))).enabled=false;
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                Servizio.serve = true;
                birillo1 = false;
                birillo2 = false;
                birillo3 = false;
                yield return new WaitForSeconds(1f);
                EMTransition.gameObject.SetActive(true);
                yield return new WaitForSeconds(0.3f);
                Application.LoadLevel("Tennis Help 2");
            }
            else
            {
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                Servizio.serve = true;
                Servizio.lancio = 1;
                Servizio.launch = true;
                GameObject.FindWithTag("Male00").animation.Stop();
                ((Charge1)player1.GetComponent(typeof(Charge1))).enabled=false;
                ((Servizio)player1.GetComponent(typeof(Servizio))).enabled=true;
                ((FirstPersonControl)player1.GetComponent(typeof(FirstPersonControl))).enabled=false;
                ((CharacterController)player1.GetComponent(typeof(CharacterController))).enabled=false;
                Cameramotion.stopfilm = true;
                Joystick1.pressed = false;
                ((Pause)GameObject.FindWithTag("Pause").GetComponent(typeof(Pause))).Changecameraview();
                player1.transform.localPosition=new Vector3(1946.5f, 75f, 2175.8f);
                ball.transform.localPosition=new Vector3(1946.2f, 74.84f, 2175.5f);
                GameObject.FindWithTag("Male00").animation.Play("inizio");
                player1.transform.localRotation=Quaternion.Euler(0f, 180f, 0f);
                GameObject.FindWithTag("Male00").transform.localRotation=Quaternion.Euler(0f, 0f, 0f);
                ball.rigidbody.useGravity=false;
                ball.rigidbody.velocity=Vector3.zero;
                rimbalzo = 0;
            }
        }
        // Last tutorial scene: success stores Tutorial = 1 in PlayerPrefs before returning to
        // Tennis Menu.
        if ((Application.loadedLevelName == "Tennis Help 3"))
        {
            Interact.colpita0 = false;
            Interact.colpita1 = false;
            Servizio.serve = true;
            if ((birillo1 && 
                    (birillo2 && 
                    birillo3)))
            {
                ((Joystick1)GameObject.FindGameObjectWithTag("joystickbutton").GetComponent(typeof(Joystick1))).enabled=false;
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                Servizio.serve = true;
                birillo1 = false;
                birillo2 = false;
                birillo3 = false;
                yield return new WaitForSeconds(1f);
                EMTransition.gameObject.SetActive(true);
                yield return new WaitForSeconds(0.3f);
                PlayerPrefs.SetInt("Tutorial", 1);
                Application.LoadLevel("Tennis Menu");
            }
            else
            {
                // A failed point sets up a rally with the opponent serving. Player0 faces the
                // player across the court (z 2150.819 versus 2175.8), and the ball is placed
                // beside Player0. AI is enabled again and Servizio0.Serve0 is started, while
                // Player1 gets movement back.
                Interact.colpita0 = false;
                Interact.colpita1 = false;
                GameObject.FindWithTag("Male00").animation.Stop();
                Cameramotion.stopfilm = true;
                ((Pause)GameObject.FindWithTag("Pause").GetComponent(typeof(Pause))).Changecameraview();
                player1.transform.localPosition=new Vector3(1945.1f, 75f, 2175.8f);
                player0.transform.localPosition=new Vector3(1945.1f, 75f, 2150.819f);
                player0.transform.localRotation=Quaternion.Euler(0f, 180f, 0f);
                ball.rigidbody.velocity=Vector3.zero;
                ball.transform.localPosition=new Vector3(1945.38f, 74.8f, 2152.052f);
                GameObject.FindWithTag("Male00").animation.Stop();
                GameObject.FindWithTag("Male00").animation.Play("idle");
                GameObject.FindWithTag("Male01").animation.Stop();
                GameObject.FindWithTag("Male01").animation.Play("inizio");
                player1.transform.localRotation=Quaternion.Euler(0f, 180f, 0f);
                GameObject.FindWithTag("Male00").transform.localRotation=Quaternion.Euler(0f, 0f, 0f);
                ball.rigidbody.useGravity=false;
                ball.rigidbody.velocity=Vector3.zero;
                // Both the Collidehelp and Collidehelp1 counters are cleared so neither carries a
                // bounce into the new rally.
                Collidehelp.rimbalzo = 0;
                rimbalzo = 0;
                Servizio0.launch = true;
                Servizio0.lancio = true;
                ((AI)GameObject.FindWithTag("Player0").GetComponent(typeof(AI))).enabled=true;
                StartCoroutine(((Servizio0)GameObject.FindWithTag("Player0").GetComponent(typeof(Servizio0))).Serve0());
                ((FirstPersonControl)player1.GetComponent(typeof(FirstPersonControl))).enabled=true;
                ((CharacterController)player1.GetComponent(typeof(CharacterController))).enabled=true;
                Charge1.stopanimation = false;
                Charge1.tiro = true;
            }
        }
        // In the single-serve scenes loadscene only disables both players' colliders; Update still
        // starts it after two bounces.
        if ((Application.loadedLevelName == "Tennis Single Serve1p"))
        {
            player0.collider.enabled=false;
            player1.collider.enabled=false;
        }
        if ((Application.loadedLevelName == "Tennis Single Serve1ps"))
        {
            player0.collider.enabled=false;
            player1.collider.enabled=false;
        }
        if ((Application.loadedLevelName == "Tennis Single Serve0p"))
        {
            player0.collider.enabled=false;
            player1.collider.enabled=false;
        }
        if ((Application.loadedLevelName == "Tennis Single Serve0ps"))
        {
            player0.collider.enabled=false;
            player1.collider.enabled=false;
        }
    }
    
    public Collidehelp1 ()
    {
    }
    static Collidehelp1 ()
    {
    }
}
