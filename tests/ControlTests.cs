/*
 * Drives the match's on-screen controls and its shot and pause scripts through the host's Input.
 * Each test resets the host and builds only the objects a script looks up, or a whole match
 * through Play.NewMatch. It then feeds mouse or touch input, runs frames and checks the statics
 * the scripts publish. Touches and button edges given to Input last one frame, so each input is
 * followed by Host.Frame or Host.Run before any check. The statics are set by hand first because
 * they keep their values from one test to the next.
 */
using UnityEngine;
using Xunit;

// the hit button: power while held, the swipe's direction
public class Joystick1Tests
{
	/// <summary>
	/// Resets the host and the two statics the assertions read, which would otherwise hold the last
	/// test's values. The button is 100 by 100 pixels at (900, 100), so its centre is (950, 150).
	/// </summary>
	static GameObject Button()
	{
		Host.Reset("Tennis Single Serve1p");
		Joystick1.thePower = 0;
		Joystick1.swipeangle = Vector2.zero;
		GameObject button = Match.Button("joystickbutton", "joystickbutton", 900, 100);
		button.AddComponent<Joystick1>();
		return button;
	}

	[Fact]
	public void Power_RisesWhileHeldUpTo100_AndStaysAfterRelease()
	{
		GameObject button = Button();
		// Pressing raises the one-frame down edge and keeps the button held through every frame
		// Host.Run plays. The range 45 to 55 at half a second and 100 a second later expect a rise
		// of about 100 a second, capped at 100.
		Input.SetMouse(Match.Centre(button), true);
		Host.Run(0.5f);
		Assert.True(Joystick1.pressed && Joystick1.increasing);
		Assert.InRange(Joystick1.thePower, 45, 55);
		Assert.Equal(Joystick1.thePower, EnergyBar.valuer);
		Host.Run(1);
		Assert.Equal(100, Joystick1.thePower);
		// Release raises the up edge for the next frame only; the power reached while held must be
		// kept, not reset.
		Input.SetMouse(Match.Centre(button), false);
		Host.Frame();
		Assert.False(Joystick1.pressed || Joystick1.increasing);
		Assert.Equal(100, Joystick1.thePower);
	}

	[Fact]
	public void Press_OffTheButtonIsNotAPress()
	{
		Button();
		// (10, 10) lies outside the button's rectangle, which runs from (900, 100) to (1000, 200),
		// so neither the mouse press nor the touch may count.
		Input.SetMouse(new Vector2(10, 10), true);
		Input.AddTouch(new Vector2(10, 10), TouchPhase.Began);
		Host.Frame();
		Assert.False(Joystick1.pressed);
	}

	[Fact]
	public void Swipe_LeavesItsDirection_ATapDoesNot()
	{
		GameObject button = Button();
		Vector2 centre = Match.Centre(button);
		// A Began then an Ended at the same point is a tap: with no movement, swipeangle has to
		// stay zero.
		Input.AddTouch(centre, TouchPhase.Began);
		Host.Frame();
		Assert.True(Joystick1.pressed);
		Input.AddTouch(centre, TouchPhase.Ended);
		Host.Frame();
		Assert.Equal(Vector3.zero, Joystick1.swipeangle);
		Input.AddTouch(centre, TouchPhase.Began);
		Host.Frame();
		// The finger moves 80 pixels straight up over two frames. The expected (0, 1, 0) is that
		// offset (0, 80) at unit length, and the swipe's end also clears pressed.
		Input.AddTouch(centre + new Vector2(0, 40), TouchPhase.Moved);
		Host.Frame();
		Input.AddTouch(centre + new Vector2(0, 80), TouchPhase.Ended);
		Host.Frame();
		Assert.Equal(new Vector3(0, 1, 0), Joystick1.swipeangle);
		Assert.False(Joystick1.pressed);
	}
}

// the movement pad: the offset from its centre over its radius, held in the unit circle
public class JoystickCircleTests
{
	/// <summary>
	/// One frame runs before any touch is given, so the pad has started before it is used.
	/// </summary>
	static JoystickCircle Pad()
	{
		Host.Reset("Tennis Single Serve1p");
		JoystickCircle pad = Match.Make("joysticksingle", "joysticksingle").AddComponent<JoystickCircle>();
		Host.Frame();
		return pad;
	}

	/// <summary>
	/// On the default 1024 by 768 screen this is (230.4, 172.8). The tests treat 0.225 of the
	/// height, 172.8 pixels, as the pad's radius.
	/// </summary>
	static Vector2 Centre() { return new Vector2(0.225f * Screen.width, 0.225f * Screen.height); }

	[Fact]
	public void Forward_HalfWayIsHalfForce()
	{
		JoystickCircle pad = Pad();
		// 0.1125 of the height is 86.4 pixels up, half of 172.8. The output is therefore (0, 0.5,
		// 0), with force 0.5 and angle 0, straight ahead.
		Input.AddTouch(Centre() + new Vector2(0, 0.1125f * Screen.height), TouchPhase.Began);
		Host.Frame();
		Assert.Equal(new Vector3(0, 0.5f, 0), JoystickCircle.outputXY);
		Assert.Equal(0.5f, pad.outputForce, 3);
		Assert.Equal(0, pad.outputAngleRad, 3);
	}

	[Fact]
	public void Backward_BeyondTheRimIsClampedAndRunsBack()
	{
		JoystickCircle pad = Pad();
		Input.AddTouch(Centre(), TouchPhase.Began);
		Host.Frame();
		// y = -2000 is far past the rim below the centre. The output is clamped to length 1, and
		// an angle of at least 2.15 radians marks a backward push.
		Input.AddTouch(new Vector2(Centre().x, -2000), TouchPhase.Moved);
		Host.Frame();
		Assert.Equal(new Vector3(0, -1, 0), JoystickCircle.outputXY);
		Assert.Equal(1, pad.outputForce, 3);
		Assert.True(Mathf.Abs(pad.outputAngleRad) >= 2.15f);
	}

	[Fact]
	public void DynamicLocation_CentresOnTheFirstPoint()
	{
		JoystickCircle pad = Pad();
		// With a dynamic location the first touch becomes the centre, so it gives no force. A
		// later point 172.8 pixels to its right is then a full push to the right.
		pad.isDynamicLocation = true;
		Vector2 first = new Vector2(50, 50);
		Input.AddTouch(first, TouchPhase.Began);
		Host.Frame();
		Assert.Equal(0, pad.outputForce, 3);
		Input.AddTouch(first + new Vector2(0.225f * Screen.height, 0), TouchPhase.Moved);
		Host.Frame();
		Assert.Equal(new Vector3(1, 0, 0), JoystickCircle.outputXY);
	}

	[Fact]
	public void NoTouchInItsArea_OrDisabled_IsZero()
	{
		JoystickCircle pad = Pad();
		// The top-right corner is outside the pad's area, so that touch is ignored. Disable must
		// zero both outputs even after a touch inside the pad.
		Input.AddTouch(new Vector2(Screen.width - 10, Screen.height - 10), TouchPhase.Began);
		Host.Frame();
		Assert.Equal(0, pad.outputForce);
		Input.AddTouch(Centre() + new Vector2(20, 0), TouchPhase.Began);
		Host.Frame();
		pad.Disable();
		Assert.Equal(Vector3.zero, JoystickCircle.outputXY);
		Assert.Equal(0, pad.outputForce);
		Assert.False(pad.enabled);
	}
}

// where the shots are aimed
public class ShotTests
{
	[Fact]
	public void Charge1_SwipeRightAimsLeftOfIn1()
	{
		// Plays the serve into the rally, then sets the hit flags by hand so player 1 is the one
		// due to hit. One frame with pressed on, then pressed off with a swipe to the right,
		// stands for a released swipe.
		Play.NewMatch();
		Match.Toss();
		Host.Frame();
		Match.Contact(Match.player1);
		Host.Run(1);
		Interact.colpita1 = false;
		Interact.colpita0 = true;
		Joystick1.pressed = true;
		Host.Frame();
		Joystick1.pressed = false;
		Joystick1.swipeangle = new Vector2(1, 0);
		Match.ball.transform.position = Match.player1.transform.position;
		Match.Contact(Match.player1);
		// A swipe right is expected to put the bounce 0.6 to 5.4 to the left of In1's x.
		Assert.InRange(Charge1.posizionerimbalzo.x, Match.in1.transform.position.x - 5.4f, Match.in1.transform.position.x - 0.6f);
	}

	[Theory]
	[InlineData(0, 1, 0.2f, 1.2f, 2.3f)]
	[InlineData(1, 1, 1.2f, 2.2f, 2.8f)]
	[InlineData(2, 1, 2.2f, 3.2f, 3.3f)]
	[InlineData(2, 5, 3.0f, 4.0f, 3.7f)]
	public void AI_ShotWithinItsDifficultysRange(int difficulty, int round, float near, float far, float wide)
	{
		// Difficulty and round are statics the AI reads. With player 1's shot marked as hit, the
		// contact on player 0 makes the AI answer. Each of the 20 frames clears colpita0, and the
		// next pass expects it set again with a new bounce, so the random aim is sampled 20 times
		// within the row's bounds.
		Play.NewMatch();
		Labeldifficulty.difficulty = difficulty;
		Round.turno = round;
		Interact.colpita1 = true;
		Match.Contact(Match.player0);
		Vector3 in0 = Match.in0.transform.position;
		for (int i = 0; i < 20; i++)
		{
			Assert.True(Interact.colpita0);
			Assert.InRange(Charge1.posizionerimbalzo.z - in0.z, near, far);
			Assert.InRange(Charge1.posizionerimbalzo.x - in0.x, -wide, wide);
			Interact.colpita0 = false;
			Host.Frame();
		}
	}
}

// Stop, the match's pause button
public class StopTests
{
	[Fact]
	public void PausesKeepingTheBallsVelocity_AndResumes_ButNotDuringTheToss()
	{
		// Point "30" is what the board must show. With Onas selected the toss waits, and a Stop
		// click during it only slows time to 0.6 and leaves the tossed velocity.
		Play.NewMatch();
		Score.punto1 = "30";
		Stop.velocitapalla = Vector3.zero;
		Onas.selected = true;
		Match.Toss();
		Vector3 tossed = Match.ball.rigidbody.velocity;
		Scene.Click(Match.stop);
		Assert.Equal((0.6f, tossed), (Time.timeScale, Match.ball.rigidbody.velocity));
		Host.Run(1.5f);
		Assert.Equal(1, Time.timeScale);
		// A velocity set by hand must be stored by the pause, zeroed with timeScale 0, and given
		// back by the second click.
		Match.ball.rigidbody.velocity = new Vector3(1, 2, 3);
		Scene.Click(Match.stop);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(Vector3.zero, Match.ball.rigidbody.velocity);
		ScoreBoardBH board = Match.scBoard.GetComponent<ScoreBoardBH>();
		Assert.True(board.board.activeInHierarchy);
		Assert.Equal(("30", "Player 2"), (board.points1.text, board.name0.text));
		Scene.Click(Match.stop);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new Vector3(1, 2, 3), Match.ball.rigidbody.velocity);
		Assert.False(board.board.activeInHierarchy);
	}

	[Fact]
	public void WithoutAScoreboard_StillPauses()
	{
		// Only a ball, a HUD and the button are built, with no ScBoard, so pausing has to work
		// without a board and log no error.
		Host.Reset("Tennis Single Serve1p");
		Match.Make("Ball", "Ball").AddComponent<Rigidbody>().velocity = new Vector3(1, 0, 0);
		Match.Make("ScorePanel").AddComponent<HUDManager>();
		GameObject stop = Match.Button("Stop", "Untagged", 0, 0);
		stop.AddComponent<Stop>();
		Scene.Click(stop);
		Assert.Equal(0, Time.timeScale);
		Scene.Click(stop);
		Assert.Equal(new Vector3(1, 0, 0), GameObject.Find("Ball").rigidbody.velocity);
		Assert.Empty(Host.errors);
	}
}
