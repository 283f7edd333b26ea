/*
 * Watches a trigger volume for the object tagged Ball and, once the ball enters, counts the entry
 * in the static rimbalzo, sets entrata, clears the prima flags of Servizio and Servizio0 and
 * disables this component. stop freezes the point: it halts player control, the AI and the
 * character animations, turns off the colliders of both players, in0, in1, ins and the Out-tagged
 * objects, zeroes the rimbalzo counters here and in Dentro0 and Dentro1, and rearms the serve
 * flags of both serve classes. loadlevel waits four seconds, enabling the Score component after
 * the first, then picks the next serve scene from Score.onservice, Score.tiebreak and the current
 * scene name, or, in a tiebreak, from the total of Dentro0.counter0 and Dentro1.counter1.
 * ShowInterstitial forwards an ad request to an object named AdController when one exists.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DentroS : MonoBehaviour {

	public AudioSource audio1;
	public AudioSource audio2;
	public GameObject fault;
	public GameObject scoreboard;
	public GameObject player0;
	public GameObject player1;
	public GameObject in0;
	public GameObject in1;
	public GameObject ins;
	/// <summary>
	/// Filled by Start with the objects tagged Out at that moment; stop disables each one's
	/// collider.
	/// </summary>
	public GameObject[] outs;
	public GameObject scndserve;
	/// <summary>
	/// Gate for OnTriggerEnter: Start sets it false, and stop sets it true so that later ball
	/// contacts are ignored.
	/// </summary>
	public bool ballstop;
	/// <summary>
	/// Count of ball entries into this trigger; being static, it is shared by every DentroS
	/// instance and readable from other classes, and stop resets it to 0.
	/// </summary>
	[System.NonSerialized]
	public static int rimbalzo;
	/// <summary>
	/// Set true when the ball enters and back to false by stop; static like rimbalzo.
	/// </summary>
	[System.NonSerialized]
	public static bool entrata;


	/// <summary>
	/// Runs as a coroutine because it returns IEnumerator: the lookups happen on the first frame
	/// and the animation setup one second later.
	/// </summary>
	IEnumerator Start() {

		// These Find results overwrite any Inspector values, while scoreboard, in0, in1 and ins
		// are never looked up here, so they must be assigned in the Inspector before stop or
		// loadlevel uses them.
		player0 = GameObject.Find("Player0");
		player1 = GameObject.Find("Player1");
		fault = GameObject.FindWithTag("Fault");
		scndserve = GameObject.FindWithTag("2nd serve");
		outs = GameObject.FindGameObjectsWithTag("Out");
		ballstop = false;

		yield return new WaitForSeconds(1);

		// Layer 2 lets esultanza and fermo take precedence over clips on lower layers in the
		// legacy Animation component; each FindWithTag searches the scene again, so both tagged
		// objects must exist after the wait or a NullReferenceException is thrown.
		GameObject.FindWithTag("Male00").animation["esultanza"].layer = 2;
		GameObject.FindWithTag("Male01").animation["esultanza"].layer = 2;
		GameObject.FindWithTag("Male00").animation["fermo"].layer = 2;
		GameObject.FindWithTag("Male01").animation["fermo"].layer = 2;
		// A speed of 1.2 plays esultanza 20% faster than its authored rate.
		GameObject.FindWithTag("Male00").animation["esultanza"].speed = 1.2f;
		GameObject.FindWithTag("Male01").animation["esultanza"].speed = 1.2f;

	}
	

	/// <summary>
	/// The body is empty, so the DLog calls in this class have no effect; their strings only name
	/// the branch taken.
	/// </summary>
	void DLog(string str) {}


	/// <summary>
	/// Unity calls this when another collider enters this object's trigger; it acts only for the
	/// Ball, and only while ballstop is false.
	/// </summary>
	void OnTriggerEnter(Collider other) {

		if (other.tag == "Ball"&& !ballstop) {
			rimbalzo += 1;
			entrata = true;
			// player1's collider is switched on here and off again in stop.
			player1.collider.enabled = true;
			// Both prima flags are cleared here and set true again at the start of loadlevel.
			Servizio.prima = false;
			Servizio0.prima = false;
			// Look.target follows the ball here and is switched to the Player0-tagged object in
			// stop.
			Look.target = GameObject.FindWithTag("Ball");
			((DentroS)GetComponent(typeof(DentroS))).enabled = false;
		}
	}

	/// <summary>
	/// Ends the point: player0, player1, in0, in1 and ins must all be non-null, or the first null
	/// one throws and leaves the rest of the reset undone.
	/// </summary>
	void stop(){
		Cameramotion.stopfilm = true;
		Look.target = GameObject.FindWithTag("Player0");
		((Charge1)player1.GetComponent(typeof(Charge1))).enabled = false;
		((CharacterController)player1.GetComponent(typeof(CharacterController))).enabled = false;
		GameObject.FindWithTag("Male00").animation.Stop();
		GameObject.FindWithTag("Male01").animation.Stop();
		((AI)player0.GetComponent(typeof(AI))).enabled = false;
		Charge1.tiro = false;
		// With ballstop true, OnTriggerEnter ignores any later ball contact.
		ballstop = true;
		player0.collider.enabled = false;
		player1.collider.enabled = false;
		in0.collider.enabled = false;
		in1.collider.enabled = false;
		ins.collider.enabled = false;
		// outs holds only what Start found, so Out objects created after Start keep their
		// colliders.
		foreach(GameObject outObject in outs){
			outObject.collider.enabled = false;
		}
		// The rimbalzo counters of Dentro0, Dentro1 and this class are zeroed together.
		Dentro0.rimbalzo = 0;
		Dentro1.rimbalzo = 0;
		rimbalzo = 0;
		Interact.colpita0 = false;
		Interact.colpita1 = false;
		// Servizio.lancio is set as the int 1 while Servizio0.lancio is a bool; both serve classes
		// get serve and launch true.
		Servizio.serve = true;
		Servizio.lancio = 1;
		Servizio.launch = true;
		Servizio0.serve = true;
		Servizio0.launch = true;
		Servizio0.lancio = true;
		entrata = false;
	}

	IEnumerator secondserve(){
					
		yield return new WaitForSeconds (1);
	}

	/// <summary>
	/// Started with StartCoroutine, it runs synchronously up to its first yield, so the broadcast
	/// has already been sent when the caller's next line runs; the three-second wait holds only
	/// this coroutine.
	/// </summary>
	IEnumerator ShowInterstitial() {
		// go_Ad is null when no object named AdController exists; the if below relies on Unity's
		// implicit bool conversion for that test.
		GameObject go_Ad = GameObject.Find("AdController") ? GameObject.Find("AdController") : null;
		if (go_Ad)
		{
			DLog("DentroS ShowInterstitial");
			// BroadcastMessage calls ShowInterstitial on every script of go_Ad and its children;
			// with the default options Unity logs an error if none handles it.
			go_Ad.BroadcastMessage("ShowInterstitial");
			yield return new WaitForSeconds(3);
		}
		else { DLog("DentroS No Interstitial!"); }
	}
	
	/// <summary>
	/// Sets both prima flags, enables Score after one second, and three seconds later loads the
	/// scene for the next serve. The four blocks test the four combinations of Score.onservice and
	/// Score.tiebreak.
	/// </summary>
	IEnumerator loadlevel(){

		Servizio.prima = true;
		Servizio0.prima = true;

		// scoreboard is assigned only in the Inspector.
		yield return new WaitForSeconds(1);
		((Score)scoreboard.GetComponent(typeof(Score))).enabled = true;

		yield return new WaitForSeconds(3);

		// Player on service, normal game: either 0p scene leads to Serve1p, and otherwise Serve1p
		// and Serve1ps alternate; for example, Serve1p loads Serve1ps, and the next point from
		// Serve1ps loads Serve1p.
		if(Score.onservice && !Score.tiebreak){

			if(Application.loadedLevelName == "Tennis Single Serve0p")		
			{
				DLog("DentroS Serve0p onservice ShowInterstitial");
				// An interstitial is requested only when the serve moves from one side's scenes to
				// the other's, never on the alternation within a side.
				StartCoroutine(ShowInterstitial());
				Application.LoadLevel("Tennis Single Serve1p");}
			
			if(Application.loadedLevelName == "Tennis Single Serve0ps")		
			{
				DLog("DentroS Serve0ps onservice ShowInterstitial");
				StartCoroutine(ShowInterstitial());
				Application.LoadLevel("Tennis Single Serve1p");}
			
			if(Application.loadedLevelName == "Tennis Single Serve1p")	
			{
				DLog("DentroS Serve1ps onservice");
				Application.LoadLevel("Tennis Single Serve1ps");}
			
			if(Application.loadedLevelName == "Tennis Single Serve1ps")	
			{
				DLog("DentroS Serve1p onservice");
				Application.LoadLevel("Tennis Single Serve1p");}
			
		}

		// Opponent on service, normal game: either 1p scene leads to Serve0p, otherwise Serve0p
		// and Serve0ps alternate, and Servizio0.serve is set true before each load.
		if(!Score.onservice && !Score.tiebreak){

			if(Application.loadedLevelName == "Tennis Single Serve1p"){
				Servizio0.serve = true;
				DLog("DentroS Serve1p Servizio0.serve ShowInterstitial");
				StartCoroutine(ShowInterstitial());
				Application.LoadLevel("Tennis Single Serve0p");
			}

			if(Application.loadedLevelName == "Tennis Single Serve1ps"){
				Servizio0.serve = true;
				DLog("DentroS Serve1ps Servizio0.serve ShowInterstitial");
				StartCoroutine(ShowInterstitial());
				Application.LoadLevel("Tennis Single Serve0p");
			}

			if(Application.loadedLevelName == "Tennis Single Serve0p"){
				DLog("DentroS Serve0p Servizio0.serve");
				Servizio0.serve = true;
				Application.LoadLevel("Tennis Single Serve0ps");
			}	

			if(Application.loadedLevelName == "Tennis Single Serve0ps"){
				DLog("DentroS Serve0ps Servizio0.serve");
				Servizio0.serve = true;
				Application.LoadLevel("Tennis Single Serve0p");
			}
		}

		// Tiebreak with the player on service: the scene depends on the points played, counter0 +
		// counter1, cycling every four points through 1p, 0ps, 0p and 1ps; for example, a total of
		// 6 gives 6 % 4 = 2, so Serve0p.
		if(Score.onservice && Score.tiebreak){

			if(Dentro0.counter0+Dentro1.counter1 == 0){
				DLog("DentroS TIEBREAK onservice Serve1p 0");
				Application.LoadLevel("Tennis Single Serve1p");}	
			
			if(Dentro0.counter0+Dentro1.counter1 == 1){
				DLog("DentroS TIEBREAK onservice Serve0ps 1");
				Application.LoadLevel("Tennis Single Serve0ps");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 2){
				DLog("DentroS TIEBREAK onservice Serve0p 2");
				Application.LoadLevel("Tennis Single Serve0p");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 3){
				DLog("DentroS TIEBREAK onservice Serve1ps 3");
				Application.LoadLevel("Tennis Single Serve1ps");}		
			
			if(Dentro0.counter0+Dentro1.counter1 == 4){
				DLog("DentroS TIEBREAK onservice Serve1p 4");
				Application.LoadLevel("Tennis Single Serve1p");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 5){
				DLog("DentroS TIEBREAK onservice Serve0ps 5");
				Application.LoadLevel("Tennis Single Serve0ps");}			
			
			if(Dentro0.counter0+Dentro1.counter1 == 6){
				DLog("DentroS TIEBREAK onservice Serve0p 6");
				Application.LoadLevel("Tennis Single Serve0p");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 7){
				DLog("DentroS TIEBREAK onservice Serve1ps 7");
				Application.LoadLevel("Tennis Single Serve1ps");}
			
			
			if(Dentro0.counter0+Dentro1.counter1 == 8){
				DLog("DentroS TIEBREAK onservice Serve1p 8");
				Application.LoadLevel("Tennis Single Serve1p");}	
			
			if(Dentro0.counter0+Dentro1.counter1 == 9){
				DLog("DentroS TIEBREAK onservice Serve0ps 9");
				Application.LoadLevel("Tennis Single Serve0ps");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 10){
				DLog("DentroS TIEBREAK onservice Serve0p 10");
				Application.LoadLevel("Tennis Single Serve0p");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 11){
				DLog("DentroS TIEBREAK onservice Serve1ps 11");
				Application.LoadLevel("Tennis Single Serve1ps");}		
			
			if(Dentro0.counter0+Dentro1.counter1 == 12){
				DLog("DentroS TIEBREAK onservice Serve1p 12");
				Application.LoadLevel("Tennis Single Serve1p");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 13){
				DLog("DentroS TIEBREAK onservice Serve0ps 13");
				Application.LoadLevel("Tennis Single Serve0ps");}			
			
			if(Dentro0.counter0+Dentro1.counter1 == 14){
				DLog("DentroS TIEBREAK onservice Serve0p 14");
				Application.LoadLevel("Tennis Single Serve0p");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 15){
				DLog("DentroS TIEBREAK onservice Serve1ps 15");
				Application.LoadLevel("Tennis Single Serve1ps");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 16){
				DLog("DentroS TIEBREAK onservice Serve1p 16");
				Application.LoadLevel("Tennis Single Serve1p");}	
			
			if(Dentro0.counter0+Dentro1.counter1 == 17){
				DLog("DentroS TIEBREAK onservice Serve0ps 17");
				Application.LoadLevel("Tennis Single Serve0ps");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 18){
				DLog("DentroS TIEBREAK onservice Serve0p 18");
				Application.LoadLevel("Tennis Single Serve0p");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 19){
				DLog("DentroS TIEBREAK onservice Serve1ps 19");
				Application.LoadLevel("Tennis Single Serve1ps");}		
			
			if(Dentro0.counter0+Dentro1.counter1 == 20){
				DLog("DentroS TIEBREAK onservice Serve1p 20");
				Application.LoadLevel("Tennis Single Serve1p");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 21){
				DLog("DentroS TIEBREAK onservice Serve0ps 21");
				Application.LoadLevel("Tennis Single Serve0ps");}			
			
			if(Dentro0.counter0+Dentro1.counter1 == 22){
				DLog("DentroS TIEBREAK onservice Serve0p 22");
				Application.LoadLevel("Tennis Single Serve0p");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 23){
				DLog("DentroS TIEBREAK onservice Serve1ps 23");
				Application.LoadLevel("Tennis Single Serve1ps");}
			
			if(Dentro0.counter0+Dentro1.counter1 == 24){
				DLog("DentroS TIEBREAK onservice Serve1p 24");
				Application.LoadLevel("Tennis Single Serve1p");}	
			// Totals above 24 use the same cycle through the array index total % 4; for example,
			// 26 % 4 = 2 picks Serve0p, the same scene as totals 2, 6 and 22.
			if(Dentro0.counter0+Dentro1.counter1 > 24)
				Application.LoadLevel(new[] { "Tennis Single Serve1p", "Tennis Single Serve0ps", "Tennis Single Serve0p", "Tennis Single Serve1ps" }[(Dentro0.counter0+Dentro1.counter1) % 4]);

		}

		// Tiebreak with the opponent on service: same count, with the cycle shifted by two to 0p,
		// 1ps, 1p and 0ps; for example, a total of 3 loads Serve0ps.
		if(!Score.onservice && Score.tiebreak){

			if(Dentro0.counter0+Dentro1.counter1 == 0){
					DLog("DentroS TIEBREAK Serve0p 0");
					Application.LoadLevel("Tennis Single Serve0p");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 1){
					DLog("DentroS TIEBREAK Serve1ps 1");
					Application.LoadLevel("Tennis Single Serve1ps");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 2){
					DLog("DentroS TIEBREAK Serve1p 2");
					Application.LoadLevel("Tennis Single Serve1p");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 3){
					DLog("DentroS TIEBREAK Serve0ps 3");
					Application.LoadLevel("Tennis Single Serve0ps");}		
				
				if(Dentro0.counter0+Dentro1.counter1 == 4){
					DLog("DentroS TIEBREAK Serve0p 4");
					Application.LoadLevel("Tennis Single Serve0p");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 5){
					DLog("DentroS TIEBREAK Serve1ps 5");
					Application.LoadLevel("Tennis Single Serve1ps");}			
				
				if(Dentro0.counter0+Dentro1.counter1 == 6){
					DLog("DentroS TIEBREAK Serve1p 6");
					Application.LoadLevel("Tennis Single Serve1p");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 7){
					DLog("DentroS TIEBREAK Serve0ps 7");
					Application.LoadLevel("Tennis Single Serve0ps");}
				
				
				if(Dentro0.counter0+Dentro1.counter1 == 8){
					DLog("DentroS TIEBREAK Serve0p 8");
					Application.LoadLevel("Tennis Single Serve0p");}	
				
				if(Dentro0.counter0+Dentro1.counter1 == 9){
					DLog("DentroS TIEBREAK Serve1ps 9");
					Application.LoadLevel("Tennis Single Serve1ps");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 10){
					DLog("DentroS TIEBREAK Serve1p 10");
					Application.LoadLevel("Tennis Single Serve1p");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 11){
					DLog("DentroS TIEBREAK Serve0ps 11");
					Application.LoadLevel("Tennis Single Serve0ps");}		
				
				if(Dentro0.counter0+Dentro1.counter1 == 12){
					DLog("DentroS TIEBREAK Serve0p 12");
					Application.LoadLevel("Tennis Single Serve0p");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 13){
					DLog("DentroS TIEBREAK Serve1ps 13");
					Application.LoadLevel("Tennis Single Serve1ps");}			
				
				if(Dentro0.counter0+Dentro1.counter1 == 14){
					DLog("DentroS TIEBREAK Serve1p 14");
					Application.LoadLevel("Tennis Single Serve1p");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 15){
					DLog("DentroS TIEBREAK Serve0ps 15");
					Application.LoadLevel("Tennis Single Serve0ps");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 16){
					DLog("DentroS TIEBREAK Serve0p 16");
					Application.LoadLevel("Tennis Single Serve0p");}	
				
				if(Dentro0.counter0+Dentro1.counter1 == 17){
					DLog("DentroS TIEBREAK Serve1ps 17");
					Application.LoadLevel("Tennis Single Serve1ps");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 18){
					DLog("DentroS TIEBREAK Serve1p 18");
					Application.LoadLevel("Tennis Single Serve1p");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 19){
					DLog("DentroS TIEBREAK Serve0ps 19");
					Application.LoadLevel("Tennis Single Serve0ps");}		
				
				if(Dentro0.counter0+Dentro1.counter1 == 20){
					DLog("DentroS TIEBREAK Serve0p 20");
					Application.LoadLevel("Tennis Single Serve0p");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 21){
					DLog("DentroS TIEBREAK Serve1ps 21");
					Application.LoadLevel("Tennis Single Serve1ps");}			
				
				if(Dentro0.counter0+Dentro1.counter1 == 22){
					DLog("DentroS TIEBREAK Serve1p 22");
					Application.LoadLevel("Tennis Single Serve1p");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 23){
					DLog("DentroS TIEBREAK Serve0ps 23");
					Application.LoadLevel("Tennis Single Serve0ps");}
				
				if(Dentro0.counter0+Dentro1.counter1 == 24){
					DLog("DentroS TIEBREAK Serve0p 24");
					Application.LoadLevel("Tennis Single Serve0p");}
				// Above 24 the array index is total % 4; for example, 25 % 4 = 1 gives Serve1ps,
				// matching totals 1, 5 and 21.
				if(Dentro0.counter0+Dentro1.counter1 > 24)
					Application.LoadLevel(new[] { "Tennis Single Serve0p", "Tennis Single Serve1ps", "Tennis Single Serve1p", "Tennis Single Serve0ps" }[(Dentro0.counter0+Dentro1.counter1) % 4]);
		}
	}
}
