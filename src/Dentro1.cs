/*
 * Ends a rally when the ball enters this trigger twice, then loads the next serve scene.
 * OnTriggerEnter counts ball entries in the static rimbalzo. The second entry increments counter1,
 * calls stop() and starts the loadlevel() coroutine. stop() must run first: it sets ballstop, so
 * later ball contacts are ignored while the coroutine waits. loadlevel() enables the scoreboard
 * after a delay and picks the scene from Score.onservice and Score.tiebreak; in a tiebreak it uses
 * the sum of Dentro0.counter0 and counter1.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Dentro1 : MonoBehaviour
{
	public AudioSource audio1;
	public AudioSource audio2;
	public GameObject fault;
	/// <summary>
	/// Start does not look this up, yet loadlevel() reads its Score component, so it must be
	/// assigned on the component.
	/// </summary>
	public GameObject scoreboard;
	public GameObject player0;
	public GameObject player1;
	/// <summary>
	/// in0, in1 and ins are never assigned in this class, unlike the objects found in Start, but
	/// stop() dereferences each of them, so they must be set on the component.
	/// </summary>
	public GameObject in0;
	public GameObject in1;
	public GameObject ins;
	/// <summary>
	/// Start fills this with every object tagged "Out", and stop() disables all of their colliders.
	/// </summary>
	public GameObject[] outs;
	public GameObject scndserve;
	/// <summary>
	/// Gates OnTriggerEnter once a rally has ended; only stop() sets it and only Start clears it,
	/// so it stays true until the scene is loaded again.
	/// </summary>
	public bool ballstop = false;
	/// <summary>
	/// Counts ball entries into this trigger during the current rally; stop() zeroes it together
	/// with the matching counters of Dentro0 and DentroS.
	/// </summary>
	[NonSerialized] public static int rimbalzo = 0;
	/// <summary>
	/// Incremented once per rally that ends here and never reset in this class; being static, it
	/// keeps its value across Application.LoadLevel, which lets loadlevel() use it as a running
	/// point count in a tiebreak.
	/// </summary>
	[NonSerialized] public static int counter1 = 0;

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine. The lookups happen before the wait, so
	/// stop() has its references at once, while the animation settings apply only after one second.
	/// Putting esultanza and fermo on layer 2 lets them take precedence over lower-layer clips, and
	/// esultanza plays at 1.2 times normal speed.
	/// </summary>
	public virtual IEnumerator Start()
	{
		this.player0 = GameObject.Find("Player0");
		this.player1 = GameObject.Find("Player1");
		this.fault = GameObject.FindWithTag("Fault");
		this.scndserve = GameObject.FindWithTag("2nd serve");
		this.outs = GameObject.FindGameObjectsWithTag("Out");
		this.ballstop = false;
		yield return new WaitForSeconds(1);
		((AnimationState) GameObject.FindWithTag("Male00").animation["esultanza"]).layer = 2;
		((AnimationState) GameObject.FindWithTag("Male01").animation["esultanza"]).layer = 2;
		((AnimationState) GameObject.FindWithTag("Male00").animation["fermo"]).layer = 2;
		((AnimationState) GameObject.FindWithTag("Male01").animation["fermo"]).layer = 2;
		((AnimationState) GameObject.FindWithTag("Male00").animation["esultanza"]).speed = 1.2f;
		((AnimationState) GameObject.FindWithTag("Male01").animation["esultanza"]).speed = 1.2f;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Only objects tagged "Ball" count, and only until stop() has set ballstop.
		if (other.tag == "Ball" && !ballstop)
		{
			rimbalzo++;
			// Example: the first bounce makes rimbalzo 1 and nothing else happens. The second
			// makes it 2, so counter1 goes from, say, 3 to 4, stop() resets rimbalzo to 0 and sets
			// ballstop, and the scene change begins. The test is exact equality, so only the
			// second entry of a rally triggers it.
			if (rimbalzo == 2) { counter1++; stop(); StartCoroutine(loadlevel()); }
		}
	}

	/// <summary>
	/// The body is empty, so every message passed here is discarded.
	/// </summary>
	public virtual void DLog(string str)
	{
	}

	/// <summary>
	/// Freezes play at the end of a rally. It halts the camera and points it at Player0, disables
	/// player1's input and CharacterController and player0's AI, and stops both animations. It also
	/// disables every collider involved so no further trigger events arrive, and it resets the
	/// shared rally and serve state for the next scene.
	/// </summary>
	public virtual void stop()
	{
		Cameramotion.stopfilm = true;
		Look.target = GameObject.FindWithTag("Player0");
		((Charge1) this.player1.GetComponent(typeof(Charge1))).enabled = false;
		((CharacterController) this.player1.GetComponent(typeof(CharacterController))).enabled = false;
		GameObject.FindWithTag("Male00").animation.Stop();
		GameObject.FindWithTag("Male01").animation.Stop();
		((AI) this.player0.GetComponent(typeof(AI))).enabled = false;
		Charge1.tiro = false;
		ballstop = true;
		// With these colliders off, neither the players nor the in/out triggers can register
		// contacts while loadlevel() waits.
		this.player0.collider.enabled = false;
		this.player1.collider.enabled = false;
		this.in0.collider.enabled = false;
		this.in1.collider.enabled = false;
		this.ins.collider.enabled = false;
		foreach (GameObject outObject in this.outs)
		{
			outObject.collider.enabled = false;
		}
		// The bounce counters of all three trigger scripts are static, so they would carry into
		// the next scene if not zeroed here.
		Dentro0.rimbalzo = 0;
		rimbalzo = 0;
		DentroS.rimbalzo = 0;
		// Clears both hit flags and arms both serve scripts; note that Servizio.lancio is an int
		// set to 1, whereas Servizio0.lancio is a bool.
		Interact.colpita0 = false;
		Interact.colpita1 = false;
		Servizio.serve = true;
		Servizio.lancio = 1;
		Servizio.launch = true;
		Servizio0.serve = true;
		Servizio0.launch = true;
		Servizio0.lancio = true;
		DentroS.entrata = false;
	}

	/// <summary>
	/// Blinks the second-serve object: seven cycles of 0.5 s hidden and 0.5 s shown, lasting seven
	/// seconds in total and ending visible.
	/// </summary>
	public virtual IEnumerator secondserve()
	{
		for (int i = 0; i < 7; i++)
		{
			this.scndserve.renderer.enabled = false;
			yield return new WaitForSeconds(0.5f);
			this.scndserve.renderer.enabled = true;
			yield return new WaitForSeconds(0.5f);
		}
	}

  public virtual IEnumerator ShowInterstitial()
  {

    // Leaves go_Ad null when no object named "AdController" exists, which routes to the else
    // branch.
    GameObject go_Ad = !GameObject.Find("AdController") ? null : GameObject.Find("AdController");

    if (go_Ad)
    {
      DLog("Dentro1 ShowInterstitial");
			// BroadcastMessage calls ShowInterstitial on every component of the object and of its
			// children. The 3-second wait only delays the end of this coroutine, because
			// loadlevel() starts it without yielding on it.
			go_Ad.BroadcastMessage("ShowInterstitial");
			yield return new WaitForSeconds(3);
    }
    else
    {
      DLog("Dentro1 No Interstitial!");
    }

  }

  /// <summary>
  /// Runs after stop(): it sets both serve scripts' prima flags, enables the scoreboard after one
  /// second, waits three more seconds, and then chooses the next scene.
  /// </summary>
  public virtual IEnumerator loadlevel()
  {
		Servizio.prima = true;
		Servizio0.prima = true;
		yield return new WaitForSeconds(1);
		((Score) this.scoreboard.GetComponent(typeof(Score))).enabled = true;
		yield return new WaitForSeconds(3);

		// The four blocks test the four combinations of onservice and tiebreak, so exactly one
		// applies.
		if (Score.onservice && !Score.tiebreak)
		{
			// Outside a tiebreak with onservice set, either Serve0 scene leads to Serve1p and
			// requests an interstitial, while later blocks alternate between Serve1p and Serve1ps.
			if (Application.loadedLevelName == "Tennis Single Serve0p")
			{
				DLog("Dentro1 Serve0p onservice ShowInterstitial");
				StartCoroutine(ShowInterstitial());
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Application.loadedLevelName == "Tennis Single Serve0ps")
			{
				DLog("Dentro1 Serve0ps onservice ShowInterstitial");
				StartCoroutine(ShowInterstitial());
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Application.loadedLevelName == "Tennis Single Serve1p")
			{
				DLog("Dentro1 Serve1ps onservice");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Application.loadedLevelName == "Tennis Single Serve1ps")
			{
				DLog("Dentro1 Serve1p onservice");
				Application.LoadLevel("Tennis Single Serve1p");
			}
		}
		// This mirrors the onservice block: either Serve1 scene leads to Serve0p with an
		// interstitial, while later blocks alternate between Serve0p and Serve0ps, and each branch
		// re-arms Servizio0.serve.
		if (!Score.onservice && !Score.tiebreak)
		{
			if (Application.loadedLevelName == "Tennis Single Serve1p")
			{
				Servizio0.serve = true;
				DLog("Dentro1 Servizio0.serve Serve1p ShowInterstitial");
				StartCoroutine(ShowInterstitial());
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Application.loadedLevelName == "Tennis Single Serve1ps")
			{
				Servizio0.serve = true;
				DLog("Dentro1 Servizio0.serve Serve1ps ShowInterstitial");
				StartCoroutine(ShowInterstitial());
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Application.loadedLevelName == "Tennis Single Serve0p")
			{
				Servizio0.serve = true;
				DLog("Dentro1 Servizio0.serve Serve0p");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Application.loadedLevelName == "Tennis Single Serve0ps")
			{
				Servizio0.serve = true;
				DLog("Dentro1 Servizio0.serve Serve0ps");
				Application.LoadLevel("Tennis Single Serve0p");
			}
		}

		// In a tiebreak the combined rally count picks the scene in a cycle of four: 0 Serve1p, 1
		// Serve0ps, 2 Serve0p, 3 Serve1ps, repeating through 24.
		if (Score.onservice && Score.tiebreak)
		{
			if (Dentro0.counter0 + Dentro1.counter1 == 0)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1p 0");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 1)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0ps 1");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 2)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0p 2");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 3)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1ps 3");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 4)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1p 4");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 5)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0ps 5");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 6)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0p 6");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 7)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1ps 7");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 8)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1p 8");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 9)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0ps 9");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 10)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0p 10");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 11)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1ps 11");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 12)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1p 12");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 13)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0ps 13");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 14)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0p 14");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 15)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1ps 15");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 16)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1p 16");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 17)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0ps 17");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 18)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0p 18");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 19)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1ps 19");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 20)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1p 20");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 21)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0ps 21");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 22)
			{
				DLog("Dentro1 TIEBREAK onservice Serve0p 22");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 23)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1ps 23");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 24)
			{
				DLog("Dentro1 TIEBREAK onservice Serve1p 24");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			// Beyond 24, the same cycle is indexed by the sum modulo 4. For example, a sum of 26
			// gives 26 % 4 = 2, which selects Serve0p, just as 2, 6 and 10 do.
			if (Dentro0.counter0 + Dentro1.counter1 > 24)
				Application.LoadLevel(new[] { "Tennis Single Serve1p", "Tennis Single Serve0ps", "Tennis Single Serve0p", "Tennis Single Serve1ps" }[(Dentro0.counter0 + Dentro1.counter1) % 4]);
		}

		// This cycle starts one step apart from the onservice one: 0 Serve0p, 1 Serve1ps, 2
		// Serve1p, 3 Serve0ps, repeating through 24.
		if (!Score.onservice && Score.tiebreak)
		{
			if (Dentro0.counter0 + Dentro1.counter1 == 0)
			{
				DLog("Dentro1 TIEBREAK Serve0p 0");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 1)
			{
				DLog("Dentro1 TIEBREAK Serve1ps 1");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 2)
			{
				DLog("Dentro1 TIEBREAK Serve1p 2");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 3)
			{
				DLog("Dentro1 TIEBREAK Serve0ps 3");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 4)
			{
				DLog("Dentro1 TIEBREAK Serve0p 4");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 5)
			{
				DLog("Dentro1 TIEBREAK Serve1ps 5");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 6)
			{
				DLog("Dentro1 TIEBREAK Serve1p 6");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 7)
			{
				DLog("Dentro1 TIEBREAK Serve0ps 7");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 8)
			{
				DLog("Dentro1 TIEBREAK Serve0p 8");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 9)
			{
				DLog("Dentro1 TIEBREAK Serve1ps 9");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 10)
			{
				DLog("Dentro1 TIEBREAK Serve1p 10");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 11)
			{
				DLog("Dentro1 TIEBREAK Serve0ps 11");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 12)
			{
				DLog("Dentro1 TIEBREAK Serve0p 12");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 13)
			{
				DLog("Dentro1 TIEBREAK Serve1ps 13");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 14)
			{
				DLog("Dentro1 TIEBREAK Serve1p 14");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 15)
			{
				DLog("Dentro1 TIEBREAK Serve0ps 15");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 16)
			{
				DLog("Dentro1 TIEBREAK Serve0p 16");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 17)
			{
				DLog("Dentro1 TIEBREAK Serve1ps 17");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 18)
			{
				DLog("Dentro1 TIEBREAK Serve1p 18");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 19)
			{
				DLog("Dentro1 TIEBREAK Serve0ps 19");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 20)
			{
				DLog("Dentro1 TIEBREAK Serve0p 20");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 21)
			{
				DLog("Dentro1 TIEBREAK Serve1ps 21");
				Application.LoadLevel("Tennis Single Serve1ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 22)
			{
				DLog("Dentro1 TIEBREAK Serve1p 22");
				Application.LoadLevel("Tennis Single Serve1p");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 23)
			{
				DLog("Dentro1 TIEBREAK Serve0ps 23");
				Application.LoadLevel("Tennis Single Serve0ps");
			}
			if (Dentro0.counter0 + Dentro1.counter1 == 24)
			{
				DLog("Dentro1 TIEBREAK Serve0p 24");
				Application.LoadLevel("Tennis Single Serve0p");
			}
			// For example, a sum of 27 gives 27 % 4 = 3, which selects Serve0ps, the same scene as
			// 3, 7 and 23.
			if (Dentro0.counter0 + Dentro1.counter1 > 24)
				Application.LoadLevel(new[] { "Tennis Single Serve0p", "Tennis Single Serve1ps", "Tennis Single Serve1p", "Tennis Single Serve0ps" }[(Dentro0.counter0 + Dentro1.counter1) % 4]);
		}
	}

	public virtual void Main()
	{
	}
}
