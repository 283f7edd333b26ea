/*
 * Checks Score's scoring by setting the static point counters, games or sets directly and running
 * one frame with the scoreboard's Score enabled, then reading Score's statics back. PointEndTests
 * instead plays ball contacts on court zones and checks which player's counter grew.
 * LoadLevelTests checks which serve level follows a point, given who serves, the starting level
 * and the tiebreak.
 */
using UnityEngine;
using Xunit;

// Score's rules: points, deuce and advantage, games, sets, the tiebreak and the match
public class ScoreTests
{
	static void Scoring()
	{
		Play.NewMatch();
		// Unity calls Update only on enabled behaviours, so Score is switched on before any frame
		// is expected to score.
		Match.scoreboard.GetComponent<Score>().enabled = true;
	}

	/// <summary>
	/// Writes both players' raw point counts and runs one frame, so Score turns them into display
	/// strings and settles games.
	/// </summary>
	static void Counters(int counter0, int counter1)
	{
		Dentro0.counter0 = counter0;
		Dentro1.counter1 = counter1;
		Host.Frame();
	}

	[Fact]
	public void Points_Are15_30_40()
	{
		Scoring();
		Counters(1, 2);
		Assert.Equal(("15", "30"), (Score.punto0, Score.punto1));
		Counters(3, 2);
		Assert.Equal(("40", "30"), (Score.punto0, Score.punto1));
	}

	[Fact]
	public void DeuceAndAdvantage_BothWays()
	{
		Scoring();
		Counters(4, 3);
		Assert.Equal(("AD", "40"), (Score.punto0, Score.punto1));
		// At 4-4 the counters are expected to fall back to 3-3, so deuce is held as 40-40 and the
		// counts stay small.
		Counters(4, 4);
		Assert.Equal((3, 3), (Dentro0.counter0, Dentro1.counter1));
		Counters(3, 4);
		Assert.Equal(("40", "AD"), (Score.punto0, Score.punto1));
		// Going from 3 to 5 is a two-point lead past 40, so player 1 takes the game; 5-3
		// afterwards gives player 0 a game too.
		Counters(3, 5);
		Assert.Equal(1, Score.game11);
		Counters(5, 3);
		Assert.Equal(1, Score.game10);
	}

	[Fact]
	public void Game_AtFourPointsByTwo_ChangesTheServe()
	{
		Scoring();
		Counters(4, 2);
		Assert.Equal(1, Score.game10);
		Assert.Equal(("00", "00"), (Score.punto0, Score.punto1));
		Assert.Equal((0, 0), (Dentro0.counter0, Dentro1.counter1));
		Assert.False(Score.onservice);
	}

	/// <summary>
	/// Sets here are short: 3-0 and 4-2 win the set, while 3-2 does not yet. set02 is expected true
	/// exactly when one set has been won.
	/// </summary>
	[Theory]
	[InlineData(3, 0, 1, 0)]
	[InlineData(1, 3, 0, 1)]
	[InlineData(4, 2, 1, 0)]
	[InlineData(2, 4, 0, 1)]
	[InlineData(3, 2, 0, 0)]
	public void Set_AtThreeGamesOrFourTwo(int games0, int games1, int sets0, int sets1)
	{
		Scoring();
		Score.game10 = games0;
		Score.game11 = games1;
		Host.Frame();
		Assert.Equal((sets0, sets1), (Score.setn0, Score.setn1));
		Assert.Equal(sets0 + sets1 == 1, Score.set02);
	}

	[Fact]
	public void Tiebreak_AtThreeAll_WonAtSevenByTwo()
	{
		Scoring();
		Score.game10 = 3;
		Score.game11 = 3;
		// At 3-3 in games a tiebreak begins, and its points show as numbers with a leading space.
		// 7-6 is not a two-point lead, so play goes on.
		Counters(7, 6);
		Assert.True(Score.tiebreak);
		Assert.Equal((" 7", " 6"), (Score.punto0, Score.punto1));
		// 8-6 is won by two, so player 1 takes the tiebreak as a fifth game, 4 to 3, and with it
		// the set.
		Counters(6, 8);
		Assert.False(Score.tiebreak);
		Assert.Equal((4, 1), (Score.game11, Score.setn1));
		Assert.True(Score.set02);
	}

	/// <summary>
	/// Over one set a single set wins the match. Over three sets 1-1 decides nothing and 0-2 goes
	/// to player 1.
	/// </summary>
	[Theory]
	[InlineData(1, 0, 1, false, true)]
	[InlineData(1, 1, 0, true, false)]
	[InlineData(3, 1, 1, false, false)]
	[InlineData(3, 0, 2, false, true)]
	public void Match_OverOneOrThreeSets(int sets, int sets0, int sets1, bool winner0, bool winner1)
	{
		Scoring();
		Labelsets.sets = sets;
		Score.setn0 = sets0;
		Score.setn1 = sets1;
		Host.Frame();
		Assert.Equal(winner0, Match.scoreboard.GetComponent<Winner0>().enabled);
		Assert.Equal(winner1, Match.scoreboard.GetComponent<Winner1>().enabled);
	}

	[Fact]
	public void Match_SecondSetWonTwoNilOverThreeSets()
	{
		Scoring();
		Labelsets.sets = 3;
		// setn0 at 1 with set02 true puts the match in its second set; game20 at 3 must then give
		// player 0 the set and the match within 0.04 seconds.
		Score.set01 = false;
		Score.set02 = true;
		Score.setn0 = 1;
		Score.game20 = 3;
		Host.Run(0.04f);
		Assert.Equal(2, Score.setn0);
		Assert.True(Match.scoreboard.GetComponent<Winner0>().enabled);
	}
}

// the point's end: a second bounce in a half, or the ball out
public class PointEndTests
{
	/// <summary>
	/// Each row gives who hit last, the zones the ball touches in order, and the points expected
	/// for each player; one In1 alone ends nothing.
	/// </summary>
	[Theory]
	[InlineData(true, "In1", 0, 0)]
	[InlineData(true, "In1 In1 In1", 0, 1)]
	[InlineData(false, "In0 In0", 1, 0)]
	[InlineData(true, "Out", 1, 0)]
	[InlineData(true, "In1 Out", 0, 1)]
	[InlineData(false, "Out", 0, 1)]
	[InlineData(false, "In0 Out", 1, 0)]
	public void GoesToTheRightPlayer(bool player1Hit, string contacts, int counter0, int counter1)
	{
		Play.NewMatch();
		Interact.colpita1 = player1Hit;
		Interact.colpita0 = !player1Hit;
		foreach (string zone in contacts.Split(' ')) Match.Contact(GameObject.Find(zone));
		Assert.Equal((counter0, counter1), (Dentro0.counter0, Dentro1.counter1));
		// Player 0's AI is expected to stay on only while no point has been decided.
		Assert.Equal(counter0 + counter1 == 0, Match.player0.GetComponent<AI>().enabled);
	}
}

// loadlevel: the next serve's level by who serves, the side, and the tiebreak's rotation
public class LoadLevelTests
{
	[Theory]
	[InlineData("Tennis Single Serve1ps", true, false, 0, 0, "In1 In1", "Tennis Single Serve1p")]
	[InlineData("Tennis Single Serve0p", false, false, 0, 0, "In0 In0", "Tennis Single Serve0ps")]
	[InlineData("Tennis Single Serve0ps", false, false, 0, 0, "Out", "Tennis Single Serve0p")]
	[InlineData("Tennis Single Serve1p", true, false, 0, 3, "In1 In1", "Tennis Single Serve0p")]
	[InlineData("Tennis Single Serve0ps", true, false, 0, 0, "In0 In0", "Tennis Single Serve1p")]
	[InlineData("Tennis Single Serve1p", true, true, 0, 0, "In1 In1", "Tennis Single Serve0ps")]
	[InlineData("Tennis Single Serve0p", false, true, 1, 0, "Out", "Tennis Single Serve1p")]
	[InlineData("Tennis Single Serve1p", true, true, 12, 12, "Out", "Tennis Single Serve0ps")]
	[InlineData("Tennis Single Serve0p", false, true, 12, 12, "In0 In0", "Tennis Single Serve1ps")]
	[InlineData("Tennis Single Serve1p", true, true, 13, 12, "In1 In1", "Tennis Single Serve0p")]
	public void NextServe(string level, bool onservice, bool tiebreak, int counter0, int counter1, string contacts, string next)
	{
		Play.NewMatch(level);
		Score.onservice = onservice;
		Score.tiebreak = tiebreak;
		// A tiebreak only happens at three games all, so the games are set to match the flag.
		Score.game10 = Score.game11 = tiebreak ? 3 : 0;
		Dentro0.counter0 = counter0;
		Dentro1.counter1 = counter1;
		Interact.colpita0 = true;
		foreach (string zone in contacts.Split(' ')) Match.Contact(GameObject.Find(zone));
		// The expected level depends on the starting level, onservice, the tiebreak and the
		// counters after the point, so the same contacts lead to different levels across rows.
		Assert.Equal(next, Match.NextLevel());
	}
}
