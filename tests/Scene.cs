// Test helpers: a player's input on a GUI button, through the input stand-in.
using UnityEngine;

public static class Scene
{
	// a mouse press, then its release, over the button
	public static void Click(GameObject button)
	{
		Input.SetMouse(Match.Centre(button), true);
		Host.Frame();
		Input.SetMouse(Match.Centre(button), false);
		Host.Frame();
	}

	// a touch that ends on the button
	public static void Tap(GameObject button)
	{
		Input.AddTouch(Match.Centre(button), TouchPhase.Ended);
		Host.Frame();
	}
}

public static class Play
{
	// the match level, its statics as a new match has them (toss without waiting, easy, round 1, one set)
	public static void NewMatch(string level = "Tennis Single Serve1p")
	{
		Score.ResetScore();
		Interact.colpita0 = Interact.colpita1 = false;
		AI.inTrigger = false;
		Joystick1.pressed = Joystick1.increasing = false;
		Joystick1.thePower = 0;
		Joystick1.swipeangle = Vector2.zero;
		Onas.qt = false;
		Labeldifficulty.difficulty = 0;
		Labelsets.sets = 1;
		Round.turno = 1;
		Servizio0.lunch = true;
		Match.Build(level);
		Host.Frame();
	}
}
