// Test helpers: a player's input on a GUI button, through the input stand-in, and the scene's parts.
using System;
using UnityEngine;

public static class Scene
{
	// a mouse press, then its release, over the button
	public static void Click(GameObject button)
	{
		// The press and the release each get a frame of their own, so a script that reads the
		// mouse once per frame sees the button held and then let go.
		Input.SetMouse(Match.Centre(button), true);
		Host.Frame();
		Input.SetMouse(Match.Centre(button), false);
		Host.Frame();
	}

	// a touch that ends on the button
	public static void Tap(GameObject button)
	{
		// A touch already in its Ended phase, so one frame is enough for a tap handler to fire.
		Input.AddTouch(Match.Centre(button), TouchPhase.Ended);
		Host.Frame();
	}
	// attaches a script given by its type
	public static MonoBehaviour Add(GameObject go, Type script)
	{
		// The script's type is known only at run time, so the generic AddComponent is closed over
		// it by reflection; the cast fails if the type is not a MonoBehaviour.
		return (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(go, null);
	}

	// the hidden fade that a level change shows
	public static GameObject Transition()
	{
		GameObject transition = Match.Make("EMTransition");
		// It starts inactive, so a test can tell that a script showed it.
		transition.SetActive(false);
		return transition;
	}

	// an object that is drawn, with a texture
	public static GameObject Model(string name, string tag = "Untagged")
	{
		GameObject go = Match.Make(name, tag);
		go.AddComponent<Renderer>();
		return go;
	}

	// the menus' music, which the levels fade out
	public static GameObject Music()
	{
		GameObject music = Match.Make("Music", "audio");
		music.AddComponent<AudioSource>();
		return music;
	}

	/// <summary>
	/// Null when the material has no main texture.
	/// </summary>
	public static string Texture(GameObject go) { return go.renderer.material.mainTexture?.name; }
}

public static class Play
{
	// the match level, its statics and prefs as a new match has them (toss without waiting, easy, round 1,
	// one set, the male player chosen)
	public static void NewMatch(string level = "Tennis Single Serve1p")
	{
		Score.ResetScore();
		Interact.colpita0 = Interact.colpita1 = false;
		AI.inTrigger = false;
		Joystick1.pressed = Joystick1.increasing = false;
		Joystick1.thePower = 0;
		Joystick1.swipeangle = Vector2.zero;
		Onas.selected = false;
		Labeldifficulty.difficulty = 0;
		Labelsets.sets = 1;
		Round.turno = 1;
		Servizio0.launch = true;
		Match.Build(level);
		PlayerPrefs.SetInt("Player", 1);
		Host.Frame();
	}
}
