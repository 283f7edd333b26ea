// The start: the host's part of Unity for one point of a match, played through the real scripts. It builds
// the level, lets the intro end, presses and releases the hit button, delivers the ball's contacts as the
// physics would, runs the frames that follow and prints what the scripts made of it.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Match.Build();
		Host.Run(0.5f);
		Match.intro.animation.Stop();
		Host.Run(0.5f);

		Input.SetMouse(Match.Centre(Match.joystickButton), true);
		Host.Run(0.3f);
		Input.SetMouse(Match.Centre(Match.joystickButton), false);
		Host.Run(1.6f);
		Collider ball = Match.ball.collider;
		Match.player1.SendMessage("OnTriggerEnter", ball);
		Host.Frame();
		Console.WriteLine("serve: ball velocity " + Match.ball.rigidbody.velocity + " toward InS");

		Host.Run(1f);
		Match.ins.SendMessage("OnTriggerEnter", ball);
		Host.Run(0.2f);
		Match.in1.SendMessage("OnTriggerEnter", ball);
		Host.Run(0.2f);
		Match.in1.SendMessage("OnTriggerEnter", ball);
		ScoreBoardBH board = Match.scBoard.GetComponent<ScoreBoardBH>();
		string level = Application.loadedLevelName;
		while (Application.loadedLevelName == level) Host.Frame();
		Console.WriteLine("scoreboard: " + board.name1.text + " " + board.games1.text + " " + board.points1.text
			+ " | opponent " + board.games0.text + " " + board.points0.text);
		Console.WriteLine("next level: " + Application.loadedLevelName);
		Environment.Exit(Host.errors.Count == 0 ? 0 : 1);
	}
}
