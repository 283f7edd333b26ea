/*
 * Ends a rally when the ball enters this trigger, then moves the match to the next serve scene.
 * OnTriggerEnter credits a point by incrementing Dentro0.counter0 or Dentro1.counter1, then calls
 * stop and starts the loadlevel coroutine. stop freezes the players, camera and colliders and
 * resets the static rally and serve state kept in Interact, Dentro0, Dentro1, DentroS, Servizio
 * and Servizio0. loadlevel waits, enables the scoreboard, waits again, and picks a scene from
 * Score.onservice, Score.tiebreak, the current scene name and, in a tiebreak, the total of both
 * counters.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Fuori : MonoBehaviour
{
    public AudioSource audio1;
    public AudioSource audio2;
    public AudioSource audio3;
    public AudioSource audio4;
    public GameObject fault;
    public GameObject scoreboard;
    public GameObject player0;
    public GameObject player1;
    /// <summary>
    /// in0, in1, ins and scoreboard are not assigned in Start, so they must be set in the Inspector
    /// or stop and loadlevel throw a NullReferenceException.
    /// </summary>
    public GameObject in0;
    public GameObject in1;
    public GameObject ins;
    /// <summary>
    /// Filled in Start with every object tagged "Out"; stop disables each one's collider.
    /// </summary>
    public GameObject[] outs;
    public GameObject scndserve;
    /// <summary>
    /// Set false in Start and true by stop, so OnTriggerEnter counts at most one ball entry per
    /// scene.
    /// </summary>
    public bool ballstop;

    /// <summary>
    /// Runs as a coroutine, so the lookups happen on the first frame and the animation setup runs
    /// one second later.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // Found by object name here, while stop sets the Look target by the "Player0" tag.
        player0 = GameObject.Find("Player0");
        player1 = GameObject.Find("Player1");
        fault = GameObject.FindWithTag("Fault");
        scndserve = GameObject.FindWithTag("2nd serve");
        outs = GameObject.FindGameObjectsWithTag("Out");
        ballstop = false;
        yield return new WaitForSeconds(1);
        // Putting "esultanza" and "fermo" on layer 2 on both characters gives them the same layer
        // as each other on both models.
        GameObject.FindWithTag("Male00").animation["esultanza"].layer = 2;
        GameObject.FindWithTag("Male01").animation["esultanza"].layer = 2;
        GameObject.FindWithTag("Male00").animation["fermo"].layer = 2;
        GameObject.FindWithTag("Male01").animation["fermo"].layer = 2;
        // A speed of 1.2 plays the "esultanza" clip 20% faster than normal.
        GameObject.FindWithTag("Male00").animation["esultanza"].speed = 1.2f;
        GameObject.FindWithTag("Male01").animation["esultanza"].speed = 1.2f;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Ignores any collider not tagged "Ball", and any entry after stop has set ballstop.
        if (other.tag != "Ball" || ballstop) return;
        // When Interact.colpita1 is set, Dentro1.counter1 is incremented if Dentro1.rimbalzo is at
        // least 1, otherwise Dentro0.counter0 is. If colpita0 and colpita1 are both set, both
        // lines run and two increments happen. If neither is set, nothing is counted, but the
        // rally still stops and the next scene still loads.
        if (Interact.colpita1) { if (Dentro1.rimbalzo >= 1) Dentro1.counter1++; else Dentro0.counter0++; }
        // The same rule for Interact.colpita0. A rimbalzo of 0 credits Dentro1.counter1, and 1 or
        // more credits Dentro0.counter0.
        if (Interact.colpita0) { if (Dentro0.rimbalzo >= 1) Dentro0.counter0++; else Dentro1.counter1++; }
        stop();
        StartCoroutine(loadlevel());
    }

    /// <summary>
    /// The body is empty, so all of the diagnostic strings passed in loadlevel and ShowInterstitial
    /// are discarded.
    /// </summary>
    public virtual void DLog(string str)
    {
    }

    public virtual IEnumerator ShowInterstitial()
    {
        // Evaluates to null when no object named "AdController" exists. In that case the else
        // branch runs and no message is sent.
        GameObject go_Ad = !GameObject.Find("AdController") ? null : GameObject.Find("AdController");
        if (go_Ad)
        {
            DLog("FUORI ShowInterstitial");
            // Sends "ShowInterstitial" to every script on AdController and its children. This runs
            // before the first yield, so it happens at once when loadlevel starts this coroutine.
            go_Ad.BroadcastMessage("ShowInterstitial");
            // loadlevel calls LoadLevel right after starting this coroutine, so the three-second
            // wait does not delay the scene change.
            yield return new WaitForSeconds(3);
        }
        else
        {
            DLog("FUORI No Interstitial!");
        }
    }

    public virtual void stop()
    {
        // Static flags shared with Cameramotion and Look, which freeze the camera and point it at
        // the object tagged "Player0".
        Cameramotion.stopfilm = true;
        Look.target = GameObject.FindWithTag("Player0");
        ((Charge1)player1.GetComponent(typeof(Charge1))).enabled = false;
        ((CharacterController)player1.GetComponent(typeof(CharacterController))).enabled = false;
        // Animation.Stop with no argument stops every clip on both characters.
        GameObject.FindWithTag("Male00").animation.Stop();
        GameObject.FindWithTag("Male01").animation.Stop();
        ((AI)player0.GetComponent(typeof(AI))).enabled = false;
        // Clears the static Charge1.tiro flag, since disabling the Charge1 component above does
        // not reset its static fields.
        Charge1.tiro = false;
        // Set before the colliders are disabled, so any further OnTriggerEnter on this object
        // returns at once.
        ballstop = true;
        // Turns off the player, in and out colliders so no other trigger can react to the ball
        // after the rally has ended.
        player0.collider.enabled = false;
        player1.collider.enabled = false;
        in0.collider.enabled = false;
        in1.collider.enabled = false;
        ins.collider.enabled = false;
        foreach (GameObject outObject in outs)
        {
            outObject.collider.enabled = false;
        }
        // Resets the bounce counts and hit flags that OnTriggerEnter reads, so the next rally
        // starts from zero bounces with no hitter.
        Dentro0.rimbalzo = 0;
        Dentro1.rimbalzo = 0;
        DentroS.rimbalzo = 0;
        Interact.colpita0 = false;
        Interact.colpita1 = false;
        // Restores the serve state for both serving scripts. Servizio.lancio is set to the integer
        // 1, while Servizio0.lancio is set to the boolean true.
        Servizio.serve = true;
        Servizio.lancio = 1;
        Servizio.launch = true;
        Servizio0.serve = true;
        Servizio0.launch = true;
        Servizio0.lancio = true;
        DentroS.entrata = false;
    }

    /// <summary>
    /// Gives two pauses, of one and then three seconds, before a scene loads. Exactly one of the
    /// four onservice/tiebreak branches below applies.
    /// </summary>
    public virtual IEnumerator loadlevel()
    {
        Servizio.prima = true;
        Servizio0.prima = true;
        yield return new WaitForSeconds(1);
        ((Score)scoreboard.GetComponent(typeof(Score))).enabled = true;
        yield return new WaitForSeconds(3);
        // Outside a tiebreak with onservice set, the flow goes to the "1" scenes: 0p or 0ps goes
        // to 1p with an interstitial, 1p goes to 1ps and 1ps goes back to 1p, so the "p" and "ps"
        // variants alternate each point. Any other scene name matches no test, nothing loads, and
        // the scene stays frozen.
        if (Score.onservice && !Score.tiebreak)
        {
            if (Application.loadedLevelName == "Tennis Single Serve0p")
            {
                DLog("fuori TIEBREAK onservice serve0p");
                StartCoroutine_Auto(ShowInterstitial());
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Application.loadedLevelName == "Tennis Single Serve0ps")
            {
                DLog("fuori TIEBREAK onservice serve0ps");
                StartCoroutine_Auto(ShowInterstitial());
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Application.loadedLevelName == "Tennis Single Serve1p")
            {
                DLog("fuori TIEBREAK onservice serve1p");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Application.loadedLevelName == "Tennis Single Serve1ps")
            {
                DLog("fuori TIEBREAK onservice serve1ps");
                Application.LoadLevel("Tennis Single Serve1p");
            }
        }

        // The mirror case for the "0" scenes: 1p or 1ps goes to 0p with an interstitial, 0p goes
        // to 0ps and 0ps goes to 0p. Servizio0.serve is set again before each load.
        if (!Score.onservice && !Score.tiebreak)
        {
            if (Application.loadedLevelName == "Tennis Single Serve1p")
            {
                DLog("fuori serve1p");
                StartCoroutine_Auto(ShowInterstitial());
                Servizio0.serve = true;
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Application.loadedLevelName == "Tennis Single Serve1ps")
            {
                DLog("fuori serve1ps");
                StartCoroutine_Auto(ShowInterstitial());
                Servizio0.serve = true;
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Application.loadedLevelName == "Tennis Single Serve0p")
            {
                DLog("fuori serve0p");
                Servizio0.serve = true;
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Application.loadedLevelName == "Tennis Single Serve0ps")
            {
                DLog("fuori serve0ps");
                Servizio0.serve = true;
                Application.LoadLevel("Tennis Single Serve0p");
            }
        }

        // In a tiebreak the scene depends only on n = counter0 + counter1. The sequence repeats
        // every four points as 1p, 0ps, 0p, 1ps, so side "1" serves at n = 0, side "0" at n = 1
        // and 2, side "1" at n = 3 and 4, and so on. The variant is "p" for even n and "ps" for
        // odd n.
        if (Score.onservice && Score.tiebreak)
        {
            // For n from 0 through 24 each point has its own test, so for any n at most one
            // LoadLevel call is made in this block.
            if (Dentro0.counter0 + Dentro1.counter1 == 0)
            {
                DLog("fuori onservice TIEBREAK serve1p 0");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 1)
            {
                DLog("fuori onservice TIEBREAK serve0ps 1");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 2)
            {
                DLog("fuori onservice TIEBREAK serve0p 2");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 3)
            {
                DLog("fuori onservice TIEBREAK serve1ps 3");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 4)
            {
                DLog("fuori onservice TIEBREAK serve1p 4");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 5)
            {
                DLog("fuori onservice TIEBREAK serve0ps 5");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 6)
            {
                DLog("fuori onservice TIEBREAK serve0p 6");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 7)
            {
                DLog("fuori onservice TIEBREAK serve1ps 7");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 8)
            {
                DLog("fuori onservice TIEBREAK serve1p 8");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 9)
            {
                DLog("fuori onservice TIEBREAK serve0ps 9");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 10)
            {
                DLog("fuori onservice TIEBREAK serve0p 10");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 11)
            {
                DLog("fuori onservice TIEBREAK serve1ps 11");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 12)
            {
                DLog("fuori onservice TIEBREAK serve1p 12");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 13)
            {
                DLog("fuori onservice TIEBREAK serve0ps 13");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 14)
            {
                DLog("fuori onservice TIEBREAK serve0p 14");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 15)
            {
                DLog("fuori onservice TIEBREAK serve1ps 15");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 16)
            {
                DLog("fuori onservice TIEBREAK serve1p 16");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 17)
            {
                DLog("fuori onservice TIEBREAK serve0ps 17");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 18)
            {
                DLog("fuori onservice TIEBREAK serve0p 18");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 19)
            {
                DLog("fuori onservice TIEBREAK serve1ps 19");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 20)
            {
                DLog("fuori onservice TIEBREAK serve1p 20");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 21)
            {
                DLog("fuori onservice TIEBREAK serve0ps 21");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 22)
            {
                DLog("fuori onservice TIEBREAK serve0p 22");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 23)
            {
                DLog("fuori onservice TIEBREAK serve1ps 23");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 24)
            {
                DLog("fuori onservice TIEBREAK serve1p 24");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            // For n above 24 the same four-step cycle is indexed by n % 4. For example, n = 25
            // gives 25 % 4 = 1, which is "Tennis Single Serve0ps", the same scene as n = 1.
            if (Dentro0.counter0 + Dentro1.counter1 > 24)
                Application.LoadLevel(new[] { "Tennis Single Serve1p", "Tennis Single Serve0ps", "Tennis Single Serve0p", "Tennis Single Serve1ps" }[(Dentro0.counter0 + Dentro1.counter1) % 4]);
        }

        // The tiebreak schedule with sides 0 and 1 swapped: n % 4 gives 0p, 1ps, 1p, 0ps. So n = 0
        // loads 0p, n = 1 and 2 load side "1", and n = 3 and 4 load side "0".
        if (!Score.onservice && Score.tiebreak)
        {
            // n = 0 loads "Tennis Single Serve0p", matching index 0 of the array used above 24.
            if (Dentro0.counter0 + Dentro1.counter1 == 0)
            {
                DLog("fuori TIEBREAK serve0p 0");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 1)
            {
                DLog("fuori TIEBREAK serve1ps 1");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 2)
            {
                DLog("fuori TIEBREAK serve1p 2");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 3)
            {
                DLog("fuori TIEBREAK serve0ps 3");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 4)
            {
                DLog("fuori TIEBREAK serve0p 4");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 5)
            {
                DLog("fuori TIEBREAK serve1ps 5");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 6)
            {
                DLog("fuori TIEBREAK serve1p 6");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 7)
            {
                DLog("fuori TIEBREAK serve0ps 7");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 8)
            {
                DLog("fuori TIEBREAK serve0p 8");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 9)
            {
                DLog("fuori TIEBREAK serve1ps 9");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 10)
            {
                DLog("fuori TIEBREAK serve1p 10");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 11)
            {
                DLog("fuori TIEBREAK serve0ps 11");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 12)
            {
                DLog("fuori TIEBREAK serve0p 12");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 13)
            {
                DLog("fuori TIEBREAK serve1ps 13");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 14)
            {
                DLog("fuori TIEBREAK serve1p 14");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 15)
            {
                DLog("fuori TIEBREAK serve0ps 15");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 16)
            {
                DLog("fuori TIEBREAK serve0p 16");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 17)
            {
                DLog("fuori TIEBREAK serve1ps 17");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 18)
            {
                DLog("fuori TIEBREAK serve1p 18");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 19)
            {
                DLog("fuori TIEBREAK serve0ps 19");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 20)
            {
                DLog("fuori TIEBREAK serve0p 20");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 21)
            {
                DLog("fuori TIEBREAK serve1ps 21");
                Application.LoadLevel("Tennis Single Serve1ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 22)
            {
                DLog("fuori TIEBREAK serve1p 22");
                Application.LoadLevel("Tennis Single Serve1p");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 23)
            {
                DLog("fuori TIEBREAK serve0ps 23");
                Application.LoadLevel("Tennis Single Serve0ps");
            }

            if (Dentro0.counter0 + Dentro1.counter1 == 24)
            {
                DLog("fuori TIEBREAK serve0p 24");
                Application.LoadLevel("Tennis Single Serve0p");
            }

            // For example, n = 26 gives 26 % 4 = 2, which is "Tennis Single Serve1p", the same
            // scene as n = 2 and n = 22.
            if (Dentro0.counter0 + Dentro1.counter1 > 24)
                Application.LoadLevel(new[] { "Tennis Single Serve0p", "Tennis Single Serve1ps", "Tennis Single Serve1p", "Tennis Single Serve0ps" }[(Dentro0.counter0 + Dentro1.counter1) % 4]);
        }
    }

    /// <summary>
    /// The body is empty, and nothing in this class calls it.
    /// </summary>
    public virtual void Main()
    {
    }
}
