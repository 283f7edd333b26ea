/*
 * Prepares a new match. Awake restores the current round number, using a separate saved key for
 * exhibition play, and finds the tagged audio object. Start resets the shared score, bounce, hit
 * and serve state held in other classes. It then draws an opponent index from a band set by the
 * round, stores the matching name under the "Opponent" PlayerPrefs key, and after two seconds
 * begins loading the match scene asynchronously with activation held back. The wait coroutine lets
 * a further 6.8 seconds pass and fades out and destroys the audio object. Only then does it allow
 * the loaded scene to activate, so the switch never happens while the music is still fading.
 */
using UnityEngine;
using System.Collections;
public class Round : MonoBehaviour {
	
	/// <summary>
	/// Static round number, shared across scenes and starting at 1. Only rounds 1 to 5 give an
	/// opponent index that has a name below.
	/// </summary>
	public static int turno=1;
	
	public GameObject EMTransition;
	
	/// <summary>
	/// Overwritten in Start before it is read.
	/// </summary>
	public int opponentnum =1;

	/// <summary>
	/// Held so that wait can release activation later. wait is started only after this is assigned,
	/// so it is set when wait reads it.
	/// </summary>
	public AsyncOperation op;
	
	/// <summary>
	/// FindGameObjectWithTag returns null when no object has the tag, which is why wait tests this
	/// before fading.
	/// </summary>
	public GameObject go_Audio;
	
	public void Awake()
	{
		// The exhibition flag chooses which saved key to read. If that key is missing, turno keeps
		// whatever value the static already holds.
		if (Exhibition.exhibition == false && PlayerPrefs.HasKey("Round"))	turno = PlayerPrefs.GetInt("Round");
		if (Exhibition.exhibition && PlayerPrefs.HasKey("Roundexh"))	turno = PlayerPrefs.GetInt("Roundexh");
		
		go_Audio = GameObject.FindGameObjectWithTag("audio");
	}
	
	public IEnumerator Start()
	{
		

		// These statics belong to other classes and are not reset by a scene load, so the values
		// left by a previous match are cleared here. Points go back to "00", the game counts for
		// three sets and both sides go to zero, set 1 is marked current, the tiebreak is off, the
		// bounce and hit markers are cleared, and both serve flags are set.
		Score.onservice=true;
		Score.punto0="00";
		Score.punto1="00";
		Score.game11=0;
		Score.game21=0;
		Score.game31=0;
		Score.game10=0;
		Score.game20=0;
		Score.game30=0;
		Score.setn0=0;
		Score.setn1=0;
		Score.set01= true;
		Score.set02=false;
		Score.set03=false;
		Score.tiebreak=false;
		Dentro0.rimbalzo=0;
		Dentro1.rimbalzo=0;
		DentroS.rimbalzo=0;
		Interact.colpita0=false;
		Interact.colpita1=false;
		Servizio.serve=true;
		Servizio0.serve=true;
		DentroS.entrata=false;

		// Random.Range with ints excludes the upper bound, so each round draws from a band of ten
		// indices. For example, turno 1 gives 41 to 50 and turno 5 gives 1 to 10, so later rounds
		// draw lower indices. With turno 0 or 6 the band is 51 to 60 or -9 to 0, no branch
		// matches, and "Opponent" keeps its previous value.
		opponentnum=Random.Range (51-turno*10,51-turno*10+10);
		// A stored "Player" of 1 selects this list. Any other value selects the second list,
		// including a missing key, because GetInt then returns 0.
		if (PlayerPrefs.GetInt("Player")==1)
		{	
			if (opponentnum==1) PlayerPrefs.SetString("Opponent","R. Federer");
			if (opponentnum==2) PlayerPrefs.SetString("Opponent","R. Nadal");
			if (opponentnum==3) PlayerPrefs.SetString("Opponent","N. Djokovic");
			if (opponentnum==4) PlayerPrefs.SetString("Opponent","A. Murray");
			if (opponentnum==5) PlayerPrefs.SetString("Opponent","J. Del Potro");
			if (opponentnum==6) PlayerPrefs.SetString("Opponent","D. Ferrer");
			if (opponentnum==7) PlayerPrefs.SetString("Opponent","T. Berdych");
			if (opponentnum==8) PlayerPrefs.SetString("Opponent","S. Wawrinka");
			if (opponentnum==9) PlayerPrefs.SetString("Opponent","J. Tsonga");
			if (opponentnum==10) PlayerPrefs.SetString("Opponent","M. Raonic");
			if (opponentnum==11) PlayerPrefs.SetString("Opponent","T. Haas");
			if (opponentnum==12) PlayerPrefs.SetString("Opponent","N. Almagro");
			if (opponentnum==13) PlayerPrefs.SetString("Opponent","J. Janowicz");
			if (opponentnum==14) PlayerPrefs.SetString("Opponent","M. Youzhny");
			if (opponentnum==15) PlayerPrefs.SetString("Opponent","J. Isner");
			if (opponentnum==16) PlayerPrefs.SetString("Opponent","G. Simon");
			if (opponentnum==17) PlayerPrefs.SetString("Opponent","F. Fognini");
			if (opponentnum==18) PlayerPrefs.SetString("Opponent","K. Nishikori");
			if (opponentnum==19) PlayerPrefs.SetString("Opponent","T. Robredo");
			if (opponentnum==20) PlayerPrefs.SetString("Opponent","K. Anderson");
			if (opponentnum==21) PlayerPrefs.SetString("Opponent","G. Dimitrov");
			if (opponentnum==22) PlayerPrefs.SetString("Opponent","F. Volandri");
			if (opponentnum==23) PlayerPrefs.SetString("Opponent","E. Gulbis");
			if (opponentnum==24) PlayerPrefs.SetString("Opponent","A. Seppi");
			if (opponentnum==25) PlayerPrefs.SetString("Opponent","R. Gasquet");
			if (opponentnum==26) PlayerPrefs.SetString("Opponent","B. Paire");
			if (opponentnum==27) PlayerPrefs.SetString("Opponent","J. Melzer");
			if (opponentnum==28) PlayerPrefs.SetString("Opponent","J. Tipsarevic");
			if (opponentnum==29) PlayerPrefs.SetString("Opponent","F. Lopez");
			if (opponentnum==30) PlayerPrefs.SetString("Opponent","D. Tursunov");
			if (opponentnum==31) PlayerPrefs.SetString("Opponent","G. Monfils");
			if (opponentnum==32) PlayerPrefs.SetString("Opponent","V. Pospisil");
			if (opponentnum==33) PlayerPrefs.SetString("Opponent","J. Chardy");
			if (opponentnum==34) PlayerPrefs.SetString("Opponent","F. Verdasco");
			if (opponentnum==35) PlayerPrefs.SetString("Opponent","J. Benetteau");
			if (opponentnum==36) PlayerPrefs.SetString("Opponent","I. Dodig");
			if (opponentnum==37) PlayerPrefs.SetString("Opponent","S. Querrey");
			if (opponentnum==38) PlayerPrefs.SetString("Opponent","J. Nieminen");
			if (opponentnum==39) PlayerPrefs.SetString("Opponent","M. Granollers");
			if (opponentnum==40) PlayerPrefs.SetString("Opponent","J. Monaco");
			if (opponentnum==41) PlayerPrefs.SetString("Opponent","M. Cilic");
			if (opponentnum==42) PlayerPrefs.SetString("Opponent","C. Berlocq");
			if (opponentnum==43) PlayerPrefs.SetString("Opponent","F. Mayer");
			if (opponentnum==44) PlayerPrefs.SetString("Opponent","L. Rosol");
			if (opponentnum==45) PlayerPrefs.SetString("Opponent","D. Istomin");
			if (opponentnum==46) PlayerPrefs.SetString("Opponent","R. Stepanek");
			if (opponentnum==47) PlayerPrefs.SetString("Opponent","J. Sousa");
			if (opponentnum==48) PlayerPrefs.SetString("Opponent","R. Haase");
			if (opponentnum==49) PlayerPrefs.SetString("Opponent","M. Llodra");
			if (opponentnum==50) PlayerPrefs.SetString("Opponent","A. Dolgopolov");
			
		}
		else	{
			// Uses the same index-to-name scheme as the first list, covering 1 to 50 with a
			// separate set of names.
			if (opponentnum==1) PlayerPrefs.SetString("Opponent","S. Williams");
			if (opponentnum==2) PlayerPrefs.SetString("Opponent","V. Azarenka");
			if (opponentnum==3) PlayerPrefs.SetString("Opponent","N. Li");
			if (opponentnum==4) PlayerPrefs.SetString("Opponent","M. Sharapova");
			if (opponentnum==5) PlayerPrefs.SetString("Opponent","A. Radwanska");
			if (opponentnum==6) PlayerPrefs.SetString("Opponent","P. Kvitova");
			if (opponentnum==7) PlayerPrefs.SetString("Opponent","S. Errani");
			if (opponentnum==8) PlayerPrefs.SetString("Opponent","J. Jankovic");
			if (opponentnum==9) PlayerPrefs.SetString("Opponent","A. Kerber");
			if (opponentnum==10) PlayerPrefs.SetString("Opponent","C. Wozniacki");
			if (opponentnum==11) PlayerPrefs.SetString("Opponent","S. Stephens");
			if (opponentnum==12) PlayerPrefs.SetString("Opponent","M. Bartoli");
			if (opponentnum==13) PlayerPrefs.SetString("Opponent","R. Vinci");
			if (opponentnum==14) PlayerPrefs.SetString("Opponent","S. Halep");
			if (opponentnum==15) PlayerPrefs.SetString("Opponent","S. Lisicki");
			if (opponentnum==16) PlayerPrefs.SetString("Opponent","A. Ivanovic");
			if (opponentnum==17) PlayerPrefs.SetString("Opponent","C. Navarro");
			if (opponentnum==18) PlayerPrefs.SetString("Opponent","M. Kirilenko");
			if (opponentnum==19) PlayerPrefs.SetString("Opponent","S. Stosur");
			if (opponentnum==20) PlayerPrefs.SetString("Opponent","K. Flipkens");
			if (opponentnum==21) PlayerPrefs.SetString("Opponent","S. Kuznetsova");
			if (opponentnum==22) PlayerPrefs.SetString("Opponent","S. Cirstea");
			if (opponentnum==23) PlayerPrefs.SetString("Opponent","D. Cibulkova");
			if (opponentnum==24) PlayerPrefs.SetString("Opponent","E. Makarova");
			if (opponentnum==25) PlayerPrefs.SetString("Opponent","E. Vesnina");
			if (opponentnum==26) PlayerPrefs.SetString("Opponent","C. Giorgi");
			if (opponentnum==27) PlayerPrefs.SetString("Opponent","A. Cornet");
			if (opponentnum==28) PlayerPrefs.SetString("Opponent","J. Hampton");
			if (opponentnum==29) PlayerPrefs.SetString("Opponent","L. Safarova");
			if (opponentnum==30) PlayerPrefs.SetString("Opponent","K. Kanepi");
			if (opponentnum==31) PlayerPrefs.SetString("Opponent","F. Pennetta");
			if (opponentnum==32) PlayerPrefs.SetString("Opponent","E. Bouchard");
			if (opponentnum==33) PlayerPrefs.SetString("Opponent","D. Hantuchova");
			if (opponentnum==34) PlayerPrefs.SetString("Opponent","M. Barthel");
			if (opponentnum==35) PlayerPrefs.SetString("Opponent","K. Zakopalova");
			if (opponentnum==36) PlayerPrefs.SetString("Opponent","B. Jovanovski");
			if (opponentnum==37) PlayerPrefs.SetString("Opponent","M. Keys");
			if (opponentnum==38) PlayerPrefs.SetString("Opponent","M. Rybarikova");
			if (opponentnum==39) PlayerPrefs.SetString("Opponent","A. Petkovic");
			if (opponentnum==40) PlayerPrefs.SetString("Opponent","E. Svitolina");
			if (opponentnum==41) PlayerPrefs.SetString("Opponent","K. Knapp");
			if (opponentnum==42) PlayerPrefs.SetString("Opponent","F. Schiavone");
			if (opponentnum==43) PlayerPrefs.SetString("Opponent","U. Radwanska");
			if (opponentnum==44) PlayerPrefs.SetString("Opponent","S. Voegele");
			if (opponentnum==45) PlayerPrefs.SetString("Opponent","S. Peng");
			if (opponentnum==46) PlayerPrefs.SetString("Opponent","L. Robson");
			if (opponentnum==47) PlayerPrefs.SetString("Opponent","K. Mladenovic");
			if (opponentnum==48) PlayerPrefs.SetString("Opponent","V. Williams");
			if (opponentnum==49) PlayerPrefs.SetString("Opponent","R. Oprandi");
			if (opponentnum==50) PlayerPrefs.SetString("Opponent","J. Zheng");
			
		}

		// The two-second pause comes before the load starts, so the reset and the stored opponent
		// name are in place before loading begins.
		yield return new WaitForSeconds(2);
		

		// With activation disabled, the async load waits near completion (progress 0.9) and does
		// not switch scenes until allowSceneActivation is set true.
		op = Application.LoadLevelAsync("Tennis Single Serve1p");
		op.allowSceneActivation = false;
		// Start ends after launching wait, and the hand-off to the match scene is left to wait.
		StartCoroutine(wait());
		
		
	}
	
	
	public IEnumerator wait ()
	{
		// Measured from the moment the load began, so the scene cannot switch sooner than about
		// 8.8 seconds after Start, plus the fade time.
		yield return new WaitForSeconds(6.8f);
		if (go_Audio)
		{
			// Each frame moves the volume a fraction 1.5 × deltaTime of the way to zero, which is
			// an exponential decay. At 60 fps that fraction is 0.025, so a volume of 1.0 drops to
			// 0.975 after one frame and reaches 0.1 after roughly 1.5 seconds. Mathf.Lerp clamps t
			// to 1, so a very long frame drops the volume straight to zero.
			while(go_Audio.audio.volume>0.1f)
			{
				go_Audio.audio.volume = Mathf.Lerp(go_Audio.audio.volume, 0, 1.5f*Time.deltaTime);
				
				yield return null;
			}
			// Removes the faded audio object before the new scene activates. Clearing the field
			// then makes any later test of it false.
			Destroy(go_Audio);
			go_Audio=null;
		}
		// Runs whether or not an audio object was found, so the scene switch never depends on the
		// music.
		op.allowSceneActivation = true;
		
	}
	
	/// <summary>
	/// Empty body: calling it has no effect.
	/// </summary>
	public void Main () {

	}
}
