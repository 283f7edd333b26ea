/*
 * Counts ball entries into this trigger zone and, on the second one, ends the rally and loads the
 * next serve scene. OnTriggerEnter adds to the static tally rimbalzo, and at two it increments
 * counter0, calls stop and starts loadlevel. stop freezes players, animations and court colliders,
 * and resets static serve and bounce flags on Servizio, Servizio0, Dentro1 and DentroS. loadlevel
 * waits, enables Score, then picks a scene from Score.onservice and Score.tiebreak. In a tiebreak
 * it also uses the combined point count counter0 plus Dentro1.counter1. Start must have run its
 * lookups before stop, which uses player0, player1 and outs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Dentro0 : MonoBehaviour {
	
	
	public AudioSource audio1;
	public AudioSource audio2;
	public GameObject fault;
	public GameObject scoreboard;
	/// <summary>
	/// Both players are looked up by name in Start, replacing any value set beforehand.
	/// </summary>
	public GameObject player0;
	public GameObject player1;
	/// <summary>
	/// in0, in1, ins and scoreboard are never assigned in this class, yet stop and loadlevel use
	/// them, so they must be set from outside before a rally ends.
	/// </summary>
	public GameObject in0;
	public GameObject in1;
	public GameObject ins;
	/// <summary>
	/// Filled in Start with every object tagged "Out" that exists at that moment; objects tagged
	/// later are not included.
	/// </summary>
	public GameObject[] outs;
	public GameObject scndserve;
	
	/// <summary>
	/// Set to false in Start and to true in stop, so only ball entries before the rally ends are
	/// counted.
	/// </summary>
	public bool ballstop;
	/// <summary>
	/// rimbalzo is static, so every Dentro0 instance adds to one shared tally; stop clears it along
	/// with the Dentro1 and DentroS tallies.
	/// </summary>
	[System.NonSerialized]
	public static int rimbalzo = 0;
	/// <summary>
	/// counter0 is static and is only incremented here, so it keeps its value across LoadLevel and
	/// adds up over the scenes that use this class.
	/// </summary>
	[System.NonSerialized]
	public static int counter0 = 0;
		
	/// <summary>
	/// A coroutine, so Unity resumes it after the one-second wait; the lookups above the wait
	/// happen at once.
	/// </summary>
	public virtual IEnumerator Start()
	{
    player0 = GameObject.Find("Player0");  
	player1 = GameObject.Find("Player1");
	fault = GameObject.FindWithTag("Fault");
	scndserve = GameObject.FindWithTag("2nd serve");
	outs = GameObject.FindGameObjectsWithTag("Out");
	ballstop = false;
	yield return new WaitForSeconds(1);
	// The layer and speed settings on the "esultanza" and "fermo" clips of Male00 and Male01 are
	// applied only after that first second.
	GameObject.FindWithTag("Male00").animation["esultanza"].layer = 2;
	GameObject.FindWithTag("Male01").animation["esultanza"].layer = 2;
	GameObject.FindWithTag("Male00").animation["fermo"].layer = 2;
	GameObject.FindWithTag("Male01").animation["fermo"].layer = 2;
	GameObject.FindWithTag("Male00").animation["esultanza"].speed = 1.2f;
	GameObject.FindWithTag("Male01").animation["esultanza"].speed = 1.2f;	
	}	
	
	/// <summary>
	/// Example: the first ball entry makes rimbalzo 1 and the second makes it 2. counter0 then goes
	/// up by one, and stop sets ballstop and clears rimbalzo, so later entries neither count nor
	/// meet the test again.
	/// </summary>
	public virtual void OnTriggerEnter( Collider other  )
	{
	if( other.tag  ==  "Ball" && !ballstop ) rimbalzo++;
	if( rimbalzo == 2 ) { counter0++; stop(); StartCoroutine(loadlevel()); }
	}
	
	/// <summary>
	/// Ends play on the spot, without waiting. It disables player control, AI and character
	/// movement, stops both animations, and points the camera target Look.target at the Player0
	/// object.
	/// </summary>
	public virtual void stop()
	{
	Cameramotion.stopfilm = true;
	Look.target = GameObject.FindWithTag("Player0");
	((Charge1)player1.GetComponent(typeof(Charge1))).enabled = false;
	((CharacterController) player1.GetComponent(typeof(CharacterController))).enabled = false;
	GameObject.FindWithTag("Male00").animation.Stop();
	GameObject.FindWithTag("Male01").animation.Stop();
	((AI)player0.GetComponent(typeof(AI))).enabled = false;
	Charge1.tiro = false;
	ballstop = true;
	// With their colliders disabled, the players and the in and out zones raise no trigger events
	// while the scene change is pending.
	player0.collider.enabled = false;
	player1.collider.enabled = false;
	in0.collider.enabled = false;
	in1.collider.enabled = false;
	ins.collider.enabled = false;
	foreach (GameObject outObject in outs){
	outObject.collider.enabled = false;
	}
	// Clears the three bounce tallies so the next scene starts its count at zero.
	rimbalzo = 0;
	Dentro1.rimbalzo = 0;
	DentroS.rimbalzo = 0;
	Interact.colpita0 = false;
	Interact.colpita1 = false;
	// Puts both serve scripts back into their serve-ready state through their static fields.
	Servizio.serve = true;
	Servizio.lancio = 1;
	Servizio.launch = true;	
	Servizio0.serve = true;
	Servizio0.launch = true;
	Servizio0.lancio = true;
	DentroS.entrata = false;
	}
	
	/// <summary>
	/// Only waits four seconds and changes no state.
	/// </summary>
	public virtual IEnumerator secondserve()
	{
	yield return new WaitForSeconds(4);
	}
	
	/// <summary>
	/// DLog has an empty body, so every log call in this class does nothing.
	/// </summary>
	public virtual void DLog(string str  )
	{
	}
	
	public virtual IEnumerator ShowInterstitial()
	{
	// Looks up "AdController" by name; without it, nothing is broadcast and the coroutine ends at
	// once.
	GameObject go_Ad = GameObject.Find("AdController") ? GameObject.Find("AdController") : null;
	if(go_Ad )
	{
	DLog("Dentro0 ShowInterstitial");
	// BroadcastMessage sends "ShowInterstitial" to the object and all its children, then the
	// coroutine waits three seconds.
	go_Ad.BroadcastMessage("ShowInterstitial");
	yield return new WaitForSeconds(3);
	}
	else
	{
	DLog("Dentro0 No Interstitial!");
	}
	}
	
	/// <summary>
	/// Four seconds pass in all before a scene is chosen: one before Score is enabled and three
	/// after. The four branches below cover every combination of onservice and tiebreak, so exactly
	/// one group is evaluated.
	/// </summary>
	public virtual IEnumerator loadlevel()
	{
	Servizio.prima = true;
	Servizio0.prima = true;
	yield return new WaitForSeconds(1);
	((Score)scoreboard.GetComponent(typeof(Score))).enabled = true;
	yield return new WaitForSeconds(3);
	// Mapping: Serve0p and Serve0ps go to Serve1p with an interstitial, Serve1p goes to Serve1ps,
	// and Serve1ps goes back to Serve1p.
	if( Score.onservice  &&  !Score.tiebreak )
	{
	if( (Application.loadedLevelName  ==  "Tennis Single Serve0p") )
	{
	DLog("Dentro0 Serve0p onservice ShowInterstitial");
	StartCoroutine(ShowInterstitial());
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( (Application.loadedLevelName  ==  "Tennis Single Serve0ps") )
	{
	DLog("Dentro0 Serve0ps onservice ShowInterstitial");
	StartCoroutine(ShowInterstitial());
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( (Application.loadedLevelName  ==  "Tennis Single Serve1p") )
	{
	DLog("Dentro0 Serve1ps");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( (Application.loadedLevelName  ==  "Tennis Single Serve1ps") )
	{
	DLog("Dentro0 Serve1p");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	}
	// Mirror of the block above: Serve1p and Serve1ps go to Serve0p with an interstitial, while
	// Serve0p and Serve0ps alternate with each other.
	if( !Score.onservice  &&  !Score.tiebreak )
	{
	if( (Application.loadedLevelName  ==  "Tennis Single Serve1p") )
	{
	DLog("Dentro0 Servizio0.serve Serve1p ShowInterstitial");
	StartCoroutine(ShowInterstitial());
	Servizio0.serve = true;
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( (Application.loadedLevelName  ==  "Tennis Single Serve1ps") )
	{
	DLog("Dentro0 Servizio0.serve Serve1ps ShowInterstitial");
	StartCoroutine(ShowInterstitial());
	Servizio0.serve = true;
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( (Application.loadedLevelName  ==  "Tennis Single Serve0p") )
	{
	DLog("Dentro0 Servizio0.serve Serve0ps");
	Servizio0.serve = true;
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( (Application.loadedLevelName  ==  "Tennis Single Serve0ps") )
	{
	DLog("Dentro0 Servizio0.serve Serve0p");
	Servizio0.serve = true;
	Application.LoadLevel("Tennis Single Serve0p");
	}
	}
	// The scene repeats every four combined points as Serve1p, Serve0ps, Serve0p, Serve1ps. The
	// 0/1 side changes after the first point and then every two points, while the "s" suffix
	// alternates on every point. Example: a count of 6 gives Serve0p.
	if( Score.onservice  &&  Score.tiebreak )
	{
	if( counter0 + Dentro1.counter1  ==  0 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1p 0");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  1 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0ps 1");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  2 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0p 2");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  3 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1ps 3");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  4 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1p 4");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  5 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0ps 5");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  6 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0p 6");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  7 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1ps 7");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  8 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1p 8");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  9 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0ps 9");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  10 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0p 10");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  11 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1ps 11");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  12 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1p 12");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  13 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0ps 13");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  14 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0p 14");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  15 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1ps 15");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  16 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1p 16");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  17 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0ps 17");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  18 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0p 18");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  19 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1ps 19");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  20 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1p 20");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  21 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0ps 21");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  22 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve0p 22");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  23 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1ps 23");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  24 )
	{
	DLog("Dentro0 TIEBREAK onservice Serve1p 24");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	// Past 24, the same cycle is computed by index: a count of 27 gives 27 % 4 = 3, so Serve1ps,
	// matching the explicit pattern.
	if( counter0 + Dentro1.counter1  >  24 )
	Application.LoadLevel(new[] { "Tennis Single Serve1p", "Tennis Single Serve0ps", "Tennis Single Serve0p", "Tennis Single Serve1ps" }[(counter0 + Dentro1.counter1) % 4]);
	}
	// The cycle here is Serve0p, Serve1ps, Serve1p, Serve0ps: the onservice cycle with 0 and 1
	// swapped.
	if( !Score.onservice  &&  Score.tiebreak )
	{
	if( counter0 + Dentro1.counter1  ==  0 )
	{
	DLog("Dentro0 TIEBREAK Serve0p 0");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  1 )
	{
	DLog("Dentro0 TIEBREAK Serve1ps");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  2 )
	{
	DLog("Dentro0 TIEBREAK Serve1p 2");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  3 )
	{
	DLog("Dentro0 TIEBREAK Serve0ps 3");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  4 )
	{
	DLog("Dentro0 TIEBREAK Serve0p 4");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  5 )
	{
	DLog("Dentro0 TIEBREAK Serve1ps 5");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  6 )
	{
	DLog("Dentro0 TIEBREAK Serve1p 6");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  7 )
	{
	DLog("Dentro0 TIEBREAK Serve0ps 7");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  8 )
	{
	DLog("Dentro0 TIEBREAK Serve0p 8");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  9 )
	{
	DLog("Dentro0 TIEBREAK Serve1ps 9");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  10 )
	{
	DLog("Dentro0 TIEBREAK Serve1p 10");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  11 )
	{
	DLog("Dentro0 TIEBREAK Serve0ps 11");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  12 )
	{
	DLog("Dentro0 TIEBREAK Serve0p 12");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  13 )
	{
	DLog("Dentro0 TIEBREAK Serve1ps 13");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  14 )
	{
	DLog("Dentro0 TIEBREAK Serve1p 14");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  15 )
	{
	DLog("Dentro0 TIEBREAK Serve0ps 15");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  16 )
	{
	DLog("Dentro0 TIEBREAK Serve0p 16");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  17 )
	{
	DLog("Dentro0 TIEBREAK Serve1ps 17");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  18 )
	{
	DLog("Dentro0 TIEBREAK Serve1p 18");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  19 )
	{
	DLog("Dentro0 TIEBREAK Serve0ps 19");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  20 )
	{
	DLog("Dentro0 TIEBREAK Serve0p 20");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	if( counter0 + Dentro1.counter1  ==  21 )
	{
	DLog("Dentro0 TIEBREAK Serve1ps 21");
	Application.LoadLevel("Tennis Single Serve1ps");
	}
	if( counter0 + Dentro1.counter1  ==  22 )
	{
	DLog("Dentro0 TIEBREAK Serve1p 22");
	Application.LoadLevel("Tennis Single Serve1p");
	}
	if( counter0 + Dentro1.counter1  ==  23 )
	{
	DLog("Dentro0 TIEBREAK Serve0ps 23");
	Application.LoadLevel("Tennis Single Serve0ps");
	}
	if( counter0 + Dentro1.counter1  ==  24 )
	{
	DLog("Dentro0 TIEBREAK Serve0p 24");
	Application.LoadLevel("Tennis Single Serve0p");
	}
	// Example: a count of 26 gives 26 % 4 = 2, so Serve1p, just as 2, 6 and so on above.
	if( counter0 + Dentro1.counter1  >  24 )
	Application.LoadLevel(new[] { "Tennis Single Serve0p", "Tennis Single Serve1ps", "Tennis Single Serve1p", "Tennis Single Serve0ps" }[(counter0 + Dentro1.counter1) % 4]);
	}
	}
	
	public virtual void Main()
	{
	}
}
