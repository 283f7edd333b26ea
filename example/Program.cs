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
		Match.Toss();
		Host.Run(1.6f);
		Match.Contact(Match.player1);
		Console.WriteLine("serve: ball velocity " + Match.ball.rigidbody.velocity + " toward InS");

		Host.Run(1f);
		Match.Contact(Match.ins);
		Match.Contact(Match.in1);
		Match.Contact(Match.in1);
		ScoreBoardBH board = Match.scBoard.GetComponent<ScoreBoardBH>();
		Console.WriteLine("next level: " + Match.NextLevel());
		Console.WriteLine("scoreboard: " + board.name1.text + " " + board.games1.text + " " + board.points1.text
			+ " | opponent " + board.games0.text + " " + board.points0.text);
		Environment.Exit(Host.errors.Count == 0 ? 0 : 1);
	}
}
