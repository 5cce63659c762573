// Stand-in for the Unity engine: the engine's own part. It keeps the scene, runs frames (Awake,
// Start, FixedUpdate, Update, Invoke calls, coroutines), input, time, screen, application and the
// collisions the scripts ask to ignore. The host (the example, the tests) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		private class Pending
		{
			public MonoBehaviour owner;
			public string methodName;
			public IEnumerator routine;
			public double due;
			public int frame;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		private static readonly List<Pending> calls = new List<Pending>();
		private static readonly List<Pending> routines = new List<Pending>();
		private static double clock;
		private static int frameCount;

		/// <summary>Makes an object kept out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>Runs one frame of step seconds.</summary>
		public static void RunFrame(float step)
		{
			frameCount++;
			clock += step;
			Time.deltaTime = step;
			foreach (MonoBehaviour behaviour in Live())
				if (!behaviour.destroyed && !behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake", null);
				}
			foreach (MonoBehaviour behaviour in Live())
				if (Running(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour behaviour in Live())
					if (Running(behaviour) && behaviour.started)
						Call(behaviour, message, null);
			for (Pending call; (call = calls.FirstOrDefault(Due)) != null; )
			{
				calls.Remove(call);
				if (!call.owner.destroyed)
					Call(call.owner, call.methodName, null);
			}
			foreach (Pending routine in routines.ToArray())
				if (routine.owner.destroyed)
					routines.Remove(routine);
				else if (Due(routine) && routine.frame < frameCount)
					Step(routine);
			Input.downs.Clear();
		}

		/// <summary>Empties the scene and sets input, screen, application and physics back to their start.</summary>
		public static void Reset()
		{
			foreach (GameObject gameObject in scene.ToArray())
				Object.Destroy(gameObject);
			calls.Clear();
			routines.Clear();
			Input.axes.Clear();
			Input.held.Clear();
			Input.downs.Clear();
			Physics.ignored.Clear();
			Screen.lockCursor = false;
			Screen.showCursor = true;
			Application.loadedLevelName = null;
			Application.quitRequested = false;
			Application.openedURL = null;
		}

		internal static void Invoke(MonoBehaviour owner, string methodName, float delay)
		{
			calls.Add(new Pending { owner = owner, methodName = methodName, due = clock + delay });
		}

		/// <summary>Calls the behaviour's method by name; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null)
				return;
			object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
			IEnumerator routine = method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null) as IEnumerator;
			if (routine != null)
			{
				Pending pending = new Pending { owner = behaviour, routine = routine };
				routines.Add(pending);
				Step(pending);
			}
		}

		internal static void LoadLevel()
		{
			foreach (GameObject gameObject in scene.Where(found => found.transform.parent == null && !found.keepOnLoad).ToArray())
				Object.Destroy(gameObject);
		}

		private static void Step(Pending routine)
		{
			if (!routine.routine.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.routine.Current as WaitForSeconds;
			routine.due = clock + (wait == null ? 0 : wait.seconds);
			routine.frame = frameCount;
		}

		private static bool Due(Pending pending)
		{
			return pending.due <= clock + 1e-5;
		}

		private static IEnumerable<MonoBehaviour> Live()
		{
			return scene.Where(found => found.active).SelectMany(found => found.components.OfType<MonoBehaviour>()).ToArray();
		}

		private static bool Running(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.active;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; } = 1;
	}

	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> held = new HashSet<string>();
		internal static readonly HashSet<string> downs = new HashSet<string>();

		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}

		public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return downs.Contains(buttonName); }
		public static bool GetKeyDown(string name) { return downs.Contains(name); }

		/// <summary>The host moves an axis; it stays until set again.</summary>
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		/// <summary>The host holds a button down or lets it go.</summary>
		public static void Hold(string buttonName, bool down)
		{
			if (down)
				held.Add(buttonName);
			else
				held.Remove(buttonName);
		}

		/// <summary>The host presses a button or key: it is down in the next frame only.</summary>
		public static void Press(string name) { downs.Add(name); }
	}

	public static class Screen
	{
		public static bool lockCursor;
		public static bool showCursor = true;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>Set once a script has asked to quit.</summary>
		public static bool quitRequested { get; internal set; }
		/// <summary>The address a script asked to open last.</summary>
		public static string openedURL { get; internal set; }

		/// <summary>Keeps the DontDestroyOnLoad objects and takes every other one out of the scene.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Host.LoadLevel();
		}

		public static void Quit() { quitRequested = true; }
		public static void OpenURL(string url) { openedURL = url; }
	}

	public static class Physics
	{
		internal static readonly List<(Collider, Collider)> ignored = new List<(Collider, Collider)>();

		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			ignored.Add((collider1, collider2));
		}

		public static bool GetIgnoreCollision(Collider collider1, Collider collider2)
		{
			return ignored.Contains((collider1, collider2)) || ignored.Contains((collider2, collider1));
		}
	}
}
