// Stand-in for the Unity player loop, the part of the engine that runs the scripts. Not Unity API:
// the example host and the tests drive it. Each frame: Start for scripts not yet started, Update,
// LateUpdate, one OnGUI pass, pending destroys, then a pending level load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>The live objects of the current scene.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		/// <summary>Builds the objects of a newly loaded scene, given its name.</summary>
		public static Action<string> buildScene = name => { };
		/// <summary>Where Debug.Log lines go.</summary>
		public static Action<string> log = Console.WriteLine;
		/// <summary>The controls of the last OnGUI pass.</summary>
		public static List<Drawn> drawn = new List<Drawn>();
		public static readonly Dictionary<string, float> prefs = new Dictionary<string, float>();
		public static string level = "";
		public static bool quit;
		public static int frameCount;

		internal static List<Drawn> drawing = new List<Drawn>();
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Touch[] touches = new Touch[0];
		internal static Vector2? tap;
		internal static string pendingLevel;

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>A template object outside the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>Calls the script method of that name, public or private, if the component has one.</summary>
		public static void Send(Component c, string method, params object[] args)
		{
			if (!(c is MonoBehaviour))
				return;
			Type type = c.GetType();
			if (!methods.TryGetValue((type, method), out MethodInfo m))
				methods[(type, method)] = m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try { m.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		/// <summary>Sends the message to every script of the object.</summary>
		public static void SendAll(GameObject go, string method, params object[] args)
		{
			foreach (Component c in go.components.ToList())
				Send(c, method, args);
		}

		static List<MonoBehaviour> Scripts()
		{
			return scene.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
		}

		/// <summary>Input for the next frame only.</summary>
		public static void Press(KeyCode key) { keys.Add(key); }
		public static void Touch(params Touch[] now) { touches = now; }
		/// <summary>A tap at a GUI point, used by the first Button of the next OnGUI pass that holds it.</summary>
		public static void Tap(Vector2 point) { tap = point; }

		public static void Frame()
		{
			List<MonoBehaviour> starting;
			while ((starting = Scripts().Where(s => !s.started).ToList()).Count > 0)
				foreach (MonoBehaviour s in starting)
				{
					s.started = true;
					Send(s, "Start");
				}
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour s in scripts)
				Send(s, "Update");
			foreach (MonoBehaviour s in scripts)
				Send(s, "LateUpdate");
			drawing = new List<Drawn>();
			foreach (MonoBehaviour s in Scripts())
				Send(s, "OnGUI");
			drawn = drawing;
			tap = null;
			keys.Clear();
			touches = new Touch[0];
			scene.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			frameCount++;
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		/// <summary>Empties the scene and builds the named one.</summary>
		public static void Load(string name)
		{
			pendingLevel = null;
			scene.Clear();
			drawn = new List<Drawn>();
			level = name;
			buildScene(name);
		}
	}
}
