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
