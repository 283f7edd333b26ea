// Stand-in for the Unity engine's services, which these machines lack: levels, time, saved prefs, logging,
// the input device, the screen, gravity and the legacy network. Host-facing members are marked as such.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape }
	public enum WrapMode { Default, Once, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		public bool allowSceneActivation = true;
	}

	public static class Application
	{
		static string pendingLevel;
		static readonly List<KeyValuePair<AsyncOperation, string>> loading = new List<KeyValuePair<AsyncOperation, string>>();

		// host-facing set: the level the host has built
		public static string loadedLevelName { get; set; }
		public static int targetFrameRate { get; set; }
		// host-facing: Quit was called
		public static bool quitRequested { get; private set; }

		// the level loads at the end of the frame
		public static void LoadLevel(string name) { pendingLevel = name; }

		// the level loads at the end of a frame in which its activation is allowed
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			loading.Add(new KeyValuePair<AsyncOperation, string>(op, name));
			return op;
		}

		public static void Quit() { quitRequested = true; }

		internal static string TakePendingLevel()
		{
			string level = pendingLevel;
			int ready = loading.FindIndex(l => l.Key.allowSceneActivation);
			if (level == null && ready >= 0) level = loading[ready].Value;
			if (level != null) loading.Clear();
			pendingLevel = null;
			return level;
		}

		internal static void Reset(string level)
		{
			loadedLevelName = level;
			pendingLevel = null;
			loading.Clear();
			quitRequested = false;
			targetFrameRate = 0;
		}
	}

	// the saved prefs, in memory for the process
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static string GetString(string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteKey(string key) { prefs.Remove(key); }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale { get; set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }

		internal static void Advance(float seconds)
		{
			frameCount++;
			deltaTime = seconds * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			deltaTime = 0;
			timeScale = 1;
			time = 0;
			frameCount = 0;
		}
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	// the input device: the host sets what the next frame sees; one-frame events end with the frame
	public static class Input
	{
		static readonly List<Touch> frameTouches = new List<Touch>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static bool held, down, up;

		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return frameTouches.Count; } }
		public static Touch[] touches { get { return frameTouches.ToArray(); } }

		public static Touch GetTouch(int index) { return frameTouches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

		// host-facing: a touch for the next frame
		public static void AddTouch(Vector2 position, TouchPhase phase, int fingerId = 0)
		{
			frameTouches.Add(new Touch { fingerId = fingerId, position = position, phase = phase });
		}

		// host-facing: the mouse's place and its left button, held or not
		public static void SetMouse(Vector3 position, bool pressed)
		{
			mousePosition = position;
			down |= pressed && !held;
			up |= held && !pressed;
			held = pressed;
		}

		// host-facing: a key pressed in the next frame
		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		// host-facing: an axis's value until it is set again
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		internal static void EndFrame()
		{
			frameTouches.Clear();
			keysDown.Clear();
			down = up = false;
		}

		internal static void ResetHeld()
		{
			held = false;
			axes.Clear();
			mousePosition = Vector3.zero;
		}
	}

	public static class Screen
	{
		// host-facing set
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
	}

	public static class Physics
	{
		public static Vector3 gravity { get { return new Vector3(0, -9.81f, 0); } }
	}

	public struct NetworkPlayer
	{
	}

	// the legacy network: no peers here; the host sets this machine's role
	public static class Network
	{
		public static bool isServer { get; set; }
		public static bool isClient { get; set; }

		public static void RemoveRPCs(NetworkPlayer player, int group) { }
		public static void DestroyPlayerObjects(NetworkPlayer player) { }
		public static void Destroy(GameObject go) { Object.Destroy(go); }

		public static void Disconnect(int timeout)
		{
			isServer = false;
			isClient = false;
		}
	}
}
