// Stand-in for the Unity engine's player loop, which these machines lack. Host-facing: the program that
// plays the part of Unity builds objects, calls Frame to run one frame, and Reset to start afresh.
// A frame: Time advances; Start once for each enabled script not yet started; Update; coroutines resume;
// LateUpdate; then the end of the frame: deferred destroys, a pending level load, one-frame input cleared.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal int resumeFrame;
		internal float resumeTime;
		internal bool done;
	}

	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();

		// exceptions thrown by the scripts: logged and kept, as Unity logs them and goes on
		public static readonly List<Exception> errors = new List<Exception>();

		public static void Reset(string level)
		{
			foreach (GameObject go in objects.ToArray()) DestroyNow(go);
			objects.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			errors.Clear();
			Time.Reset();
			Input.EndFrame();
			Input.ResetHeld();
			Network.Disconnect(0);
			PlayerPrefs.DeleteAll();
			Application.Reset(level);
		}

		// runs one frame of the given real length
		public static void Frame(float seconds = 0.02f)
		{
			// Unlike Unity's frame, this one never calls FixedUpdate or OnGUI and runs no physics,
			// so contacts arrive only when the host sends them.
			Time.Advance(seconds);
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts)
				if (Live(script) && !script.started)
				{
					script.started = true;
					Invoke(script, "Start", null, false);
				}
			foreach (MonoBehaviour script in scripts)
				if (Live(script) && script.started) Invoke(script, "Update", null, false);
			foreach (Coroutine routine in coroutines.ToArray())
			{
				if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy) routine.done = true;
				if (!routine.done && routine.resumeFrame <= Time.frameCount && routine.resumeTime <= Time.time)
					Step(routine);
			}
			foreach (MonoBehaviour script in scripts)
				if (Live(script) && script.started) Invoke(script, "LateUpdate", null, false);
			EndFrame();
		}

		// runs frames of the given length for the given real time
		public static void Run(float seconds, float frame = 0.02f)
		{
			for (float t = 0; t < seconds - frame / 2; t += frame) Frame(frame);
		}

		static void EndFrame()
		{
			foreach (Object obj in destroyQueue.ToArray())
			{
				if (obj is GameObject go) DestroyNow(go);
				else if (obj is Component c && !c.destroyed)
				{
					c.owner.components.Remove(c);
					c.destroyed = true;
				}
				else obj.destroyed = true;
			}
			destroyQueue.Clear();
			string level = Application.TakePendingLevel();
			if (level != null)
			{
				foreach (GameObject go in objects.ToArray())
					if (!go.keptOnLoad && go.transform.parent == null) DestroyNow(go);
				Application.loadedLevelName = level;
			}
			coroutines.RemoveAll(r => r.done || r.owner.destroyed);
			Input.EndFrame();
		}

		static void DestroyNow(GameObject go)
		{
			foreach (GameObject member in Family(go))
			{
				member.destroyed = true;
				foreach (Component c in member.components) c.destroyed = true;
				objects.Remove(member);
			}
			go.transform.parent = null;
		}

		internal static List<GameObject> Active() { return objects.FindAll(go => go.activeInHierarchy); }

		// the object and all below it
		internal static List<GameObject> Family(GameObject go)
		{
			List<GameObject> family = new List<GameObject> { go };
			for (int i = 0; i < family.Count; i++)
				foreach (Transform child in family[i].transform.children) family.Add(child.gameObject);
			return family;
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components) if (c is MonoBehaviour m) scripts.Add(m);
			return scripts;
		}

		static bool Live(MonoBehaviour script) { return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy; }

		internal static void Awake(Component component)
		{
			if (component is MonoBehaviour script && !script.awoken)
			{
				script.awoken = true;
				Invoke(script, "Awake", null, false);
			}
		}

		internal static void AwakeAll(GameObject go)
		{
			foreach (GameObject member in Family(go))
				if (member.activeInHierarchy)
					foreach (Component c in member.components.ToArray()) Awake(c);
		}

		// SendMessage and BroadcastMessage: every script of the objects, any access level, with or without the value
		internal static void Send(IEnumerable<GameObject> targets, string methodName, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			foreach (GameObject go in targets)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour script && !script.destroyed)
						received |= Invoke(script, methodName, value, hasValue);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		static MethodInfo Find(Type type, string methodName, object value, bool hasValue)
		{
			MethodInfo bare = null;
			for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != methodName) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0 && bare == null) bare = m;
					if (hasValue && ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value)))
						return m;
				}
			return bare;
		}

		static bool Invoke(MonoBehaviour script, string methodName, object value, bool hasValue)
		{
			MethodInfo method = Find(script.GetType(), methodName, value, hasValue);
			if (method == null) return false;
			try
			{
				object result = method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator routine) StartCoroutine(script, routine);
			}
			catch (TargetInvocationException e) { Fail(e.InnerException); }
			return true;
		}

		static void Fail(Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine(e);
		}

		// runs the routine at once up to its first yield
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner };
			coroutine.stack.Push(routine);
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		static void Step(Coroutine coroutine)
		{
			while (coroutine.stack.Count > 0)
			{
				IEnumerator top = coroutine.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Fail(e); more = false; coroutine.stack.Clear(); }
				if (!more)
				{
					if (coroutine.stack.Count > 0) coroutine.stack.Pop();
					continue;
				}
				object yielded = top.Current;
				// Only an IEnumerator is waited on to the end. In Unity, yielding the Coroutine
				// that StartCoroutine returns waits for that routine to finish; here that handle,
				// like any other value, just resumes the routine next frame.
				if (yielded is IEnumerator nested)
				{
					coroutine.stack.Push(nested);
					continue;
				}
				coroutine.resumeFrame = Time.frameCount + 1;
				coroutine.resumeTime = yielded is WaitForSeconds wait ? Time.time + wait.seconds : 0;
				return;
			}
			coroutine.done = true;
		}
	}
}
