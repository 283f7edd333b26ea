/*
 * Plays a match built by Play.NewMatch or Match.Build through its serve, rally, point, score, win
 * and pause. The host delivers the ball's contacts through Match.Contact, as the physics would
 * report them. Each test reads the statics and components the scripts leave behind, and most also
 * check that Host.errors stayed empty.
 */
using UnityEngine;
using Xunit;

// the match: serve, rally, point, score, pause and camera
public class MatchTests
{
	[Fact]
	public void Serve_TossThenServeTowardInS()
	{
		Play.NewMatch();
		Match.Toss();
		// The toss's velocity is a fixed value and is compared exactly; after one more frame, the
		// contact on player 1 serves.
		Assert.Equal(new Vector3(0.2f, 6.5f, -0.5f), Match.ball.rigidbody.velocity);
		Assert.True(Match.ball.rigidbody.useGravity);
		Host.Frame();
		Match.Contact(Match.player1);
		Assert.True(Interact.colpita1);
		Vector3 v = Match.ball.rigidbody.velocity;
		Assert.True(v.z < -10 && v.y > 0, "served forward: " + v);
		// The serve is aimed 1.5 short of InS's z, which Match.Build's layout puts at -3 in a
		// Serve1 level, so -4.5.
		Assert.Equal(Match.ins.transform.position.z - 1.5f, Charge1.posizionerimbalzo.z, 3);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Serve_WithOnasTheTossWaits()
	{
		Play.NewMatch();
		Onas.selected = true;
		Match.Toss();
		Assert.False(Match.player1.GetComponent<Charge1>().enabled);
		// With Onas the receiver script stays off during the toss. It comes on within 1.5 seconds,
		// by which time Servizio.lancio is 3.
		Host.Run(1.5f);
		Assert.True(Match.player1.GetComponent<Charge1>().enabled);
		Assert.Equal(3, Servizio.lancio);
	}

	[Fact]
	public void Serve_OpponentLaunchesAndAIServesIntoInS_Player1ReturnsAndAIRunsToTheBounce()
	{
		Play.NewMatch("Tennis Single Serve0p");
		// In a Serve0 level player 0 serves, launching the ball within 0.4 seconds at an upward
		// speed of 8.5. The contact and trigger exit on player 0 stand for its hit. InS sits at z
		// = 3 here, so the aimed bounce is z = 5.
		Host.Run(0.4f);
		Assert.Equal(8.5f, Match.ball.rigidbody.velocity.y);
		Match.Contact(Match.player0);
		Match.player0.SendMessage("OnTriggerExit", Match.ball.collider);
		Assert.True(Interact.colpita0);
		Assert.Equal(Match.ins.transform.position.z + 2, Charge1.posizionerimbalzo.z, 3);
		Assert.True(Match.ball.rigidbody.velocity.z > 0);
		Match.Contact(Match.ins);
		// A bounce in InS after the AI's serve is expected to switch DentroS off.
		Assert.False(Match.ins.GetComponent<DentroS>().enabled);

		Match.intro.animation.Stop();
		Input.SetMouse(Match.Centre(Match.joystickButton), true);
		Host.Run(0.3f);
		// The ball is put on the player at (6, 0, 12) so the contact is a hit within reach, after
		// 0.3 seconds of holding the button for power.
		Match.ball.transform.position = Match.player1.transform.position = new Vector3(6, 0, 12);
		Match.Contact(Match.player1);
		Assert.True(Interact.colpita1);
		Assert.InRange(Charge1.posizionerimbalzo.z, Match.in1.transform.position.z - 3, Match.in1.transform.position.z);
		Assert.True(Match.ball.rigidbody.velocity.z < 0);
		// The AI's goal lies past the bounce, beyond it by a third of the bounce's x offset from
		// player 1. The check is that the AI closes in on that x and moves up in z, toward the
		// net.
		float aim = AI.posizionerimbalzo.x + (AI.posizionerimbalzo.x - AI.posizionepl1.x) / 3;
		Vector3 start = Match.player0.transform.position;
		Host.Run(0.5f);
		Vector3 now = Match.player0.transform.position;
		Assert.True(Mathf.Abs(now.x - aim) < Mathf.Abs(start.x - aim) && now.z > start.z, start + " -> " + now);
		Assert.Empty(Host.errors);
	}

	[Fact] // a first run, with no "Player" pref yet: the receiver animates the model, not its outfit
	public void Rally_WithoutPlayerPrefAnimatesTheModel()
	{
		Match.Build("Tennis Single Serve0p");
		Host.Frame();
		Assert.Equal("Male00", Match.player1.GetComponent<Charge1>().male00.name);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Rally_PlayerRunsAndReturnsTowardIn1()
	{
		Play.NewMatch();
		Match.Toss();
		Host.Frame();
		Match.Contact(Match.player1);
		Host.Run(1);
		Vector3 start = Match.player1.transform.position;
		// (200, 250) lies within the pad's radius of its centre (230.4, 172.8). Moving the touch
		// 100 pixels right must move player 1 in x.
		Input.AddTouch(new Vector2(200, 250), TouchPhase.Began);
		Host.Frame();
		Input.AddTouch(new Vector2(300, 250), TouchPhase.Moved);
		Host.Frame();
		Assert.True(Match.player1.transform.position.x != start.x, "the touch pad moves the player");

		Interact.colpita1 = false;
		Interact.colpita0 = true;
		Input.SetMouse(Match.Centre(Match.joystickButton), true);
		Host.Run(0.3f);
		Match.ball.transform.position = Match.player1.transform.position;
		Match.Contact(Match.player1);
		Assert.True(Interact.colpita1);
		Assert.InRange(Charge1.posizionerimbalzo.z, Match.in1.transform.position.z - 3, Match.in1.transform.position.z);
		Assert.True(Match.ball.rigidbody.velocity.z < 0);
	}

	[Fact]
	public void Point_SecondBounceInIn1GoesToPlayer1AndTheNextServe()
	{
		Play.NewMatch();
		// With player 1's shot marked as hit, a bounce in InS and then two in In1 end the point
		// for player 1. Charge1 goes off, and the next level must be "Tennis Single Serve1ps".
		Interact.colpita1 = true;
		Match.Contact(Match.ins);
		Match.Contact(Match.in1);
		Match.Contact(Match.in1);
		Assert.False(Match.player1.GetComponent<Charge1>().enabled);
		Assert.Equal("Tennis Single Serve1ps", Match.NextLevel());
		Assert.Equal("15", Score.punto1);
		Assert.Equal("00", Score.punto0);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Score_CallsThePointAloudAndShowsTheBoard()
	{
		Play.NewMatch();
		// Counters of 2 and 1 are expected to show as 30 and 15 on the board, with that score's
		// call played aloud.
		Dentro0.counter0 = 2;
		Dentro1.counter1 = 1;
		Score score = Match.scoreboard.GetComponent<Score>();
		score.enabled = true;
		Host.Run(0.5f);
		Assert.True(score.quindicitrenta.isPlaying);
		ScoreBoardBH board = Match.scBoard.GetComponent<ScoreBoardBH>();
		Assert.True(board.board.activeInHierarchy);
		Assert.Equal("30", board.points0.text);
		Assert.Equal("15", board.points1.text);
		Assert.Equal("Player 1", board.name1.text);
	}

	[Fact]
	public void Score_MatchWonShowsTheWinnerAndBackLeaves()
	{
		Play.NewMatch();
		PlayerPrefs.SetString("Name", "Ann");
		Match.scoreboard.GetComponent<Score>().enabled = true;
		// Setting setn1 to 1 while Score runs is expected to end the match for player 1, showing
		// the saved name Ann and playing the win sound.
		Score.setn1 = 1;
		Host.Run(0.1f);
		HUDManager hud = Match.scorePanel.GetComponent<HUDManager>();
		Assert.True(hud.winMSG.gameObject.activeInHierarchy);
		Assert.Equal("Ann", ((UILabel)hud.winMSG.GetComponentInChildren(typeof(UILabel))).text);
		Assert.True(Match.scoreboard.GetComponent<Winner1>().vittoria1.isPlaying);

		// Back gets its transition object and one frame to start before the click. The click must
		// clear setn1, hide the HUD and load the menu.
		GameObject back = Match.Button("Back", "Untagged", 0, 0);
		back.AddComponent<Back>().EMTransition = Match.Make("EMTransition");
		Host.Frame();
		Scene.Click(back);
		Assert.Equal(0, Score.setn1);
		Assert.False(hud.HUD.activeInHierarchy);
		Assert.Equal("Tennis Menu", Match.NextLevel());
	}

	[Fact]
	public void Pause_CyclesTheCameraWhilePaused()
	{
		Play.NewMatch();
		// A click anywhere, pressed then released, stops the intro film and enables Pause. A Pause
		// click while play runs must leave the camera at 0. Only after Stop does each click cycle
		// it 0, 1, 2 and back to 0, moving the camera to that view's place.
		PlayerPrefs.SetInt("Camera", 0);
		Input.SetMouse(Vector2.zero, true);
		Host.Frame();
		Input.SetMouse(Vector2.zero, false);
		Host.Run(0.04f);
		Assert.True(Cameramotion.stopfilm);
		Assert.True(Match.pause.GetComponent<Pause>().enabled);
		GameObject camera = GameObject.FindWithTag("MainCamera");
		Scene.Click(Match.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("Camera"));
		Scene.Click(Match.stop);
		Scene.Click(Match.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("Camera"));
		Assert.Equal(new Vector3(0, 0.7f, -0.5f), camera.transform.localPosition);
		Assert.Equal("Camera 2", Match.scorePanel.GetComponent<HUDManager>().cameraLabel.text);
		Scene.Click(Match.pause);
		Scene.Click(Match.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("Camera"));
		Assert.Equal(new Vector3(0, 1.2f, -2), camera.transform.localPosition);
	}
}
