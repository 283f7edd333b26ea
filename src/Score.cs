/*
 * Keeps the whole match score in static fields that other scripts share. The point counters
 * Dentro0.counter0 and Dentro1.counter1 become point strings, then won games, won sets and finally
 * an enabled winner component. Each frame Update calls set1, set2 or set3 for the active set, or a
 * tiebreak method from 3-3 in games, then checks whether that set is closed and moves the set
 * flags on. Start runs as a coroutine: it waits briefly, plays the voice clip for the current
 * point score and shows the scoreboard. The state is static and outlives any one instance, so
 * ResetScore has to run before a new match.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Score : MonoBehaviour
{
	/// <summary>
	/// Games won per set and side: the first digit is the set (1 to 3) and the second is the side
	/// (0 or 1), so game10 counts side 0's games in set one.
	/// </summary>
	static public int game11 = 0;
	static public int game21 = 0;
	static public int game31 = 0;
	static public int game10 = 0;
	static public int game20 = 0;
	static public int game30 = 0;
	/// <summary>
	/// Sets won by side 0 and side 1; Update compares them with Labelsets.sets to decide the
	/// winner.
	/// </summary>
	static public int setn0 = 0;
	static public int setn1 = 0;
	/// <summary>
	/// Flipped by onserve after each game won in a set method and after the tiebreaks of sets one
	/// and two.
	/// </summary>
	static public bool onservice = true;
	/// <summary>
	/// Shown point values: "00", "15", "30", "40" or "AD", or during a tiebreak a space followed by
	/// the raw count.
	/// </summary>
	static public string punto0 = "00";
	static public string punto1 = "00";
	/// <summary>
	/// At most one set flag is true while a set is played; all three end false once set three
	/// closes.
	/// </summary>
	static public bool set01 = true;
	static public bool set02 = false;
	static public bool set03 = false;
	/// <summary>
	/// While true, Update skips set1/set2/set3 and calls the tiebreak method from its set block
	/// every frame instead.
	/// </summary>
	static public bool tiebreak = false;
	
	public GameObject fault;
	public GameObject text;//senza queste non funz
	public GameObject scoreboard;//senza queste non funz
	
	public string name1;
	
	public AudioSource quindicizero;
	public AudioSource trentazero;
	public AudioSource quarantazero;
	public AudioSource zeroquindici;
	public AudioSource zerotrenta;
	public AudioSource zeroquaranta;
	public AudioSource quindicipari;
	public AudioSource trentapari;
	public AudioSource quarantapari;
	public AudioSource quindicitrenta;
	public AudioSource trentaquindici;
	public AudioSource quindiciquaranta;
	public AudioSource quarantaquindici;
	public AudioSource trentaquaranta;
	public AudioSource quarantatrenta;
	public AudioSource vantaggioserv;
	public AudioSource vantaggioric;
	
	public ScoreBoardBH ScBoard;
	
	/// <summary>
	/// Returns every static score field to the start of a match and also zeroes the shared point
	/// counters, which set1 would otherwise turn straight back into a point score.
	/// </summary>
	static public void ResetScore()
	{
		onservice = true;
		punto0 = "00";
		punto1 = "00";
		game11 = 0;
		game21 = 0;
		game31 = 0;
		game10 = 0;
		game20 = 0;
		game30 = 0;
		setn0 = 0;
		setn1 = 0;
		set01 = true;
		set02 = false;
		set03 = false;
		tiebreak = false;
		Dentro0.counter0 = 0;
		Dentro1.counter1 = 0;
		Servizio.prima = true;
	}
	
	public IEnumerator Start()
	{
		ScBoard = (ScoreBoardBH)GameObject.Find("ScBoard").GetComponent(typeof(ScoreBoardBH));
		
		fault = GameObject.FindWithTag("Fault");
		// The score is read only after 0.3 s of scaled time and one more frame, so the values that
		// Update writes in those frames are the ones announced.
		yield return new WaitForSeconds(0.3f);
		yield return null;
		// Each pair of point strings matches at most one block. In the scenes Tennis Single
		// Serve1p and Tennis Single Serve1ps the clip for the mirrored score plays: punto0 "15"
		// with punto1 "00" plays zeroquindici there and quindicizero elsewhere. A score with no
		// block, such as 00-00, plays nothing.
		if(punto0 == "15" && punto1 == "00")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			zeroquindici.Play();
			else
			quindicizero.Play();
		}
		
		if(punto0 == "30" && punto1 == "00")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			zerotrenta.Play();
			else
			trentazero.Play();
		}
		if(punto0 == "40" && punto1 == "00")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			zeroquaranta.Play();
			else
			quarantazero.Play();
		}
		
		if(punto0 == "00" && punto1 == "15")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			quindicizero.Play();
			else
			zeroquindici.Play();
		}
		
		if(punto0 == "00" && punto1 == "30")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			trentazero.Play();
			else
			zerotrenta.Play();
		}
		if(punto0 == "00" && punto1 == "40")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			quarantazero.Play();
			else
			zeroquaranta.Play();
		}
		
		// Level scores need no scene check.
		if(punto0 == "15" && punto1 == "15")
		{
			quindicipari.Play();
		}
		if(punto0 == "30" && punto1 == "30")
		{
			trentapari.Play();
		}
		if(punto0 == "40" && punto1 == "40")
		{
			quarantapari.Play();
		}
		
		if(punto0 == "15" && punto1 == "30")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			trentaquindici.Play();
			else
			quindicitrenta.Play();
		}
		if(punto0 == "30" && punto1 == "15")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			quindicitrenta.Play();
			else
			trentaquindici.Play();
		}
		
		if(punto0 == "15" && punto1 == "40")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			quarantaquindici.Play();
			else
			quindiciquaranta.Play();
		}
		if(punto0 == "40" && punto1 == "15")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			quindiciquaranta.Play();
			else
			quarantaquindici.Play();
		}
		
		if(punto0 == "30" && punto1 == "40")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			quarantatrenta.Play();
			else
			trentaquaranta.Play();
		}
		if(punto0 == "40" && punto1 == "30")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			trentaquaranta.Play();
			else
			quarantatrenta.Play();
		}
		// Advantage to side 0 plays vantaggioserv outside the two mirrored scenes and vantaggioric
		// inside them.
		if(punto0 == "AD" && punto1 == "40")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			vantaggioric.Play();
			else
			vantaggioserv.Play();
		}
		
		if(punto0 == "40" && punto1 == "AD")
		{
			if(Application.loadedLevelName == "Tennis Single Serve1p" || Application.loadedLevelName == "Tennis Single Serve1ps")
			vantaggioserv.Play();
			else
			vantaggioric.Play();
		}
		
		ScBoard.Toggle(true, true);//mostra il tabellone
	}
	
	public void Update()
	{
		// One set won ends the match when Labelsets.sets is 1, and two sets when it is 3; the
		// winning side's component on the scoreboard is then enabled. These checks run every
		// frame, before the score update below.
		if(Labelsets.sets == 1 && setn1 == 1)
			((Winner1)scoreboard.GetComponent(typeof(Winner1))).enabled = true;
		if(Labelsets.sets == 3 && setn1 == 2)
			((Winner1)scoreboard.GetComponent(typeof(Winner1))).enabled = true;
		if(Labelsets.sets == 1 && setn0 == 1)
			((Winner0)scoreboard.GetComponent(typeof(Winner0))).enabled = true;
		if(Labelsets.sets == 3 && setn0 == 2)
			((Winner0)scoreboard.GetComponent(typeof(Winner0))).enabled = true;
		// At most one set method runs per frame, chosen by the set flag that is on; none runs
		// during a tiebreak or after set three.
		if(set01 && set02 == false && set03 == false && tiebreak == false)
			set1();
		
		if(set01 == false && set02 && set03 == false && tiebreak == false)	
			set2();
		
		if(set01 == false && set02 == false && set03 && tiebreak == false)
			set3();
		
		// Closes set one at 3-0, 3-1 or 4-2 in games, and from 3-3 a tiebreak decides. set1 has
		// already run this frame, so a game it just awarded is counted here in the same frame.
		if(set01)//chiudo set
		{
			if(game10 == 3 && game11 == 0)
			{
				setn0 = 1;
				set01 = false;
				set02 = true;
			}
			if(game10 == 3 && game11 == 1)
			{
				setn0 = 1;
				set01 = false;
				set02 = true;
			}
	
			if(game10 == 4 && game11 == 2)
			{
				setn0 = 1;
				set01 = false;
				set02 = true;
			}
			if(game11 == 3 && game10 == 0)
			{
				setn1 = 1;
				set01 = false;
				set02 = true;
			}
			if(game11 == 3 && game10 == 1)
			{
				setn1 = 1;
				set01 = false;
				set02 = true;
			}
			if(game11 == 4 && game10 == 2)
			{
				setn1 = 1;
				set01 = false;
				set02 = true;
			}
			// From the next frame set1 is skipped, and tiebreak1 is called here each frame until
			// it clears the flag.
			if(game10 == 3 && game11 == 3)
			{
				tiebreak = true;
				tiebreak1();
			}
		}
		if(set02)
		{
			if(game20 == 3 && game21 == 0)
			{
				// Raises the side's set total from 0 to 1 or from 1 to 2. For example, side 0 lost
				// set one, so setn0 is 0, and winning this set makes it 1.
				if(setn0 == 1)
				setn0 = 2;
				else setn0 = 1;
				
				set02 = false;
				set03 = true;
				
			}
			if(game20 == 3 && game21 == 1)
			{
				if(setn0 == 1)
				setn0 = 2;
				else setn0 = 1;
				set02 = false;
				set03 = true;
			}
			if(game20 == 4 && game21 == 2)
			{
				if(setn0 == 1)
				setn0 = 2;
				else setn0 = 1;
				set02 = false;
				set03 = true;
			}
			
			if(game21 == 3 && game20 == 0)
			{
				if(setn1 == 1)
				setn1 = 2;
				else setn1 = 1;
				set02 = false;
				set03 = true;
			}
			
			if(game21 == 3 && game20 == 1)
			{
				if(setn1 == 1)
				setn1 = 2;
				else setn1 = 1;
				set02 = false;
				set03 = true;
			}
			if(game21 == 4 && game20 == 2)
			{
				if(setn1 == 1)
				setn1 = 2;
				else setn1 = 1;
				set02 = false;
				set03 = true;
			}
			if(game20 == 3 && game21 == 3)
			{
				tiebreak = true;
				tiebreak2();
			}
		}
		if(set03)
		{
			// Same thresholds as before; closing set three clears set03 and starts no further set,
			// so per-frame scoring stops.
			if(game30 == 3 && game31 == 0)
			{
				if(setn0 == 1)
				setn0 = 2;
				else setn0 = 1;
				set03 = false;
			}
			if(game30 == 3 && game31 == 1)
			{
				if(setn0 == 1)
				setn0 = 2;
				else setn0 = 1;
				set03 = false;
			}
			if(game30 == 4 && game31 == 2)
			{
				if(setn0 == 1)
				setn0 = 2;
				else setn0 = 1;
				set03 = false;
			}
			
			if(game31 == 3 && game30 == 0)
			{
				if(setn1 == 1)
				setn1 = 2;
				else setn1 = 1;
				set03 = false;
			}
			
			if(game31 == 3 && game30 == 1)
			{
				if(setn1 == 1)
				setn1 = 2;
				else setn1 = 1;
				set03 = false;
			}
			if(game31 == 4 && game30 == 2)
			{
				if(setn1 == 1)
				setn1 = 2;
				else setn1 = 1;
				set03 = false;
			}
			if(game30 == 3 && game31 == 3)
			{
				tiebreak = true;
				tiebreak3();
			}
		}
	}
	
	/// <summary>
	/// Flips which side serves; each set method calls it whenever it awards a game.
	/// </summary>
	public void onserve()
	{
		if(onservice)
		{
			onservice = false;
		}
		else onservice = true;
	}	
	
	/// <summary>
	/// Turns the shared counters into point strings and awards games. Counts 1, 2 and 3 show 15, 30
	/// and 40, and a side reaching 4 wins the game at once if the other has 2 or less. From 3-3 the
	/// next point gives AD (4-3) and the leader's next point (5-3) wins the game. A 4-4 count is
	/// pushed back to 3-3, so 40-40 shows again on the next frame.
	/// </summary>
	public void set1()
	{
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		if(counter0 == 1)
		punto0 = "15";
		if(counter0 == 2)
		punto0 = "30";
		if(counter0 == 3)
		punto0 = "40";
		if(counter1 == 1)
		punto1 = "15";
		if(counter1 == 2)
		punto1 = "30";
		if(counter1 == 3)
		punto1 = "40";
		// Deuce: only the shared counters drop here. The local copies still hold 4-4 for the rest
		// of this call, so none of the checks below match.
		if(counter0 == 4 && counter1 == 4)
		{
			Dentro0.counter0 = 3;
			Dentro1.counter1 = 3;
		}
		if(counter0 == 4 && counter1 == 3)
		{
			punto0 = "AD";
		}
		
		if(counter1 == 4 && counter0 == 3)
		{
			punto1 = "AD";
		}
		
		// Game after advantage: counters and strings return to zero and the server changes.
		if(counter0 == 5 && counter1 == 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game10++;
			onserve();
			
		}
		
		if(counter1 == 5 && counter0 <= 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game11++;
			onserve();
		}
		
		// Straight win: from 40-30, side 0's next point makes the count 4-2 and the game goes to
		// side 0.
		if(counter0 == 4 && counter1 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game10++;
			onserve();
		}
		
		if(counter1 == 4 && counter0 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game11++;
			onserve();
		}
	}
			
	/// <summary>
	/// Same rules as set1, counting games in game20 and game21.
	/// </summary>
	public void set2()
	{
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		if(counter0 == 1)
		punto0 = "15";
		if(counter0 == 2)
		punto0 = "30";
		if(counter0 == 3)
		punto0 = "40";
		if(counter1 == 1)
		punto1 = "15";
		if(counter1 == 2)
		punto1 = "30";
		if(counter1 == 3)
		punto1 = "40";
		if(counter0 == 4 && counter1 == 4)
		{
			Dentro0.counter0 = 3;
			Dentro1.counter1 = 3;
		}
		if(counter0 == 4 && counter1 == 3)
		{
			punto0 = "AD";
		}
		
		if(counter1 == 4 && counter0 == 3)
		{
			punto1 = "AD";
		}
		
		if(counter0 == 5 && counter1 == 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game20++;
			onserve();
			
		}
		
		if(counter1 == 5 && counter0 <= 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game21++;
			onserve();
		}
		
		if(counter0 == 4 && counter1 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game20++;
			onserve();
		}
		
		if(counter1 == 4 && counter0 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game21++;
			onserve();
		}
	}	
	
	/// <summary>
	/// Same rules as set1, counting games in game30 and game31.
	/// </summary>
	public void set3()
	{
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		if(counter0 == 1)
		punto0 = "15";
		if(counter0 == 2)
		punto0 = "30";
		if(counter0 == 3)
		punto0 = "40";
		if(counter1 == 1)
		punto1 = "15";
		if(counter1 == 2)
		punto1 = "30";
		if(counter1 == 3)
		punto1 = "40";
		if(counter0 == 4 && counter1 == 4)
		{
			Dentro0.counter0 = 3;
			Dentro1.counter1 = 3;
		}
		if(counter0 == 4 && counter1 == 3)
		{
			punto0 = "AD";
		}
		
		if(counter1 == 4 && counter0 == 3)
		{
			punto1 = "AD";
		}
		
		if(counter0 == 5 && counter1 == 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game30++;
			onserve();
			
		}
		
		if(counter1 == 5 && counter0 <= 3)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game31++;
			onserve();
		}
		
		if(counter0 == 4 && counter1 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game30++;
			onserve();
		}
		
		if(counter1 == 4 && counter0 <= 2)
		{
			punto1 = "00";
			punto0 = "00";
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game31++;
			onserve();
		}
	}
	
	/// <summary>
	/// Tiebreak for set one. Points show as raw numbers, and the set goes to the first side with at
	/// least 7 points and a lead of 2: 7-5 or 9-7 wins, 7-6 goes on. The winner's games are set to
	/// 4, so the set reads 4-3; then the server changes and set two starts.
	/// </summary>
	public void tiebreak1()
	{
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		punto0 = " " + Dentro0.counter0;
		punto1 = " " + Dentro1.counter1;
		if(Dentro0.counter0 >= 7 && Dentro1.counter1 <= Dentro0.counter0 - 2)
			{
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game10 = 4;
			onserve();
			tiebreak = false;
			set01 = false;
			set02 = true;
			setn0 = 1;
			
		}
		
		if(Dentro1.counter1 >= 7 && Dentro0.counter0 <= Dentro1.counter1 - 2)
			{
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game11 = 4;
			onserve();
			tiebreak = false;
			set01 = false;
			set02 = true;
			setn1 = 1;
			
		}
	}
	
	/// <summary>
	/// Tiebreak for set two; the winner's set total goes up by one and set three starts.
	/// </summary>
	public void tiebreak2()
	{
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		punto0 = " " + Dentro0.counter0;
		punto1 = " " + Dentro1.counter1;
		if(Dentro0.counter0 >= 7 && Dentro1.counter1 <= Dentro0.counter0 - 2)
			{
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game20 = 4;
			onserve();
			tiebreak = false;
			set02 = false;
			set03 = true;
			if(setn0 == 1)
			setn0 = 2;
			else setn0 = 1;
			
		}
		
		if(Dentro1.counter1 >= 7 && Dentro0.counter0 <= Dentro1.counter1 - 2)
			{
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game21 = 4;
			onserve();
			tiebreak = false;
			set02 = false;
			set03 = true;
			if(setn1 == 1)
			setn1 = 2;
			else setn1 = 1;
			
		}
	}
	
	/// <summary>
	/// Tiebreak for set three; when it is won, set03 is cleared and onservice is left as it is.
	/// </summary>
	public void tiebreak3()
	{
		int counter0 = Dentro0.counter0;
		int counter1 = Dentro1.counter1;
		punto0 = " " + Dentro0.counter0;
		punto1 = " " + Dentro1.counter1;
		if(Dentro0.counter0 >= 7 && Dentro1.counter1 <= Dentro0.counter0 - 2)
			{
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game30 = 4;
			tiebreak = false;
			set03 = false;
			if(setn0 == 1)
			setn0 = 2;
			else setn0 = 1;
		}
		
		if(Dentro1.counter1 >= 7 && Dentro0.counter0 <= Dentro1.counter1 - 2)
			{
			punto1 = "00";
			punto0 = "00";
			counter0 = 0;
			counter1 = 0;
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			game31 = 4;
			tiebreak = false;
			set03 = false;
			if(setn1 == 1)
			setn1 = 2;
			else setn1 = 1;
			
		}
	}
}
