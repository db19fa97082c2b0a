// Stand-in for the Unity engine: the driver's side. Not a Unity API: it clears the world, steps
// frames with their touches as the engine's player loop does, and keeps what the game asked for.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> world = new List<GameObject>();
		internal static readonly List<Object> destroyed = new List<Object>();
		internal static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
		internal static bool sceneLoaded;

		/// <summary>Every object in the world, for the driver to read back.</summary>
		public static IReadOnlyList<GameObject> objects { get { return world; } }

		/// <summary>What Debug.Log printed: scene loads, URLs, quit, Android and ad calls.</summary>
		public static readonly List<string> log = new List<string>();

		/// <summary>The phone's shared storage; persistentDataPath lies four folders below it.</summary>
		public static string deviceRoot = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "device");

		/// <summary>Empties the world, the saved prefs, the log and the clock.</summary>
		public static void Reset()
		{
			ClearScene();
			PlayerPrefs.ints.Clear();
			log.Clear();
			Time.time = 0;
			Random.source = new System.Random(0);
			Application.loadedLevel = 0;
		}

		/// <summary>Empties the world for the next scene; prefs are kept. Objects made after it wake at the next Step.</summary>
		public static void ClearScene()
		{
			world.Clear();
			destroyed.Clear();
			invokes.Clear();
			routines.Clear();
			Input.touches = new Touch[0];
			sceneLoaded = false;
		}

		/// <summary>A touch at a world point, in screen pixels.</summary>
		public static Touch TouchAt(Vector3 point, TouchPhase phase)
		{
			Vector3 screen = Camera.main.WorldToScreenPoint(point);
			return new Touch { position = new Vector2(screen.x, screen.y), phase = phase };
		}

		/// <summary>One frame: Start, FixedUpdate, Update, due invokes and coroutines, OnGUI, then the frame's destroys.</summary>
		public static void Step(params Touch[] touches)
		{
			Input.touches = touches;
			if (!sceneLoaded)
			{
				sceneLoaded = true;
				foreach (GameObject g in world.ToArray())
					if (g.activeInHierarchy) Activate(g, false);
			}
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour m in Running())
				if (!m.started && m.enabled && m.gameObject.activeInHierarchy) { m.started = true; Call(m, "Start"); }
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour m in Running())
					if (m.started && m.enabled && m.gameObject.activeInHierarchy) Call(m, message);
			foreach (var due in invokes.Where(i => i.at <= Time.time + 1e-4f).ToArray())
			{
				invokes.Remove(due);
				Call(due.owner, due.method);
			}
			foreach (var due in routines.Where(r => r.at <= Time.time + 1e-4f).ToArray())
			{
				routines.Remove(due);
				if (due.owner.gameObject.activeInHierarchy) Resume(due.owner, due.routine);
			}
			foreach (MonoBehaviour m in Running()) Call(m, "OnGUI");
			foreach (Object o in destroyed.ToArray()) Remove(o);
			destroyed.Clear();
		}

		static List<MonoBehaviour> Running()
		{
			return world.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.enabled).ToList();
		}

		static void Remove(Object o)
		{
			var g = (GameObject)o;
			foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
			g.transform.parent = null;
			world.Remove(g);
			invokes.RemoveAll(i => i.owner.gameObject == g);
			routines.RemoveAll(r => r.owner.gameObject == g);
		}

		/// <summary>Awake (once) and OnEnable for the scripts of an object and its active children.</summary>
		internal static void Activate(GameObject g, bool children = true)
		{
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour m) Wake(m);
			if (children)
				foreach (Transform child in g.transform.children.ToArray())
					if (child.gameObject.activeSelf) Activate(child.gameObject);
		}

		internal static void Wake(MonoBehaviour m)
		{
			if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
			if (m.enabled) Call(m, "OnEnable");
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
			routines.Add((owner, routine, Time.time + wait));
		}

		/// <summary>Calls a script's method by name, private too; false when it has none.</summary>
		internal static bool Call(MonoBehaviour m, string name, object value = null)
		{
			var key = (m.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return false;
			method.Invoke(m, method.GetParameters().Length == 0 ? null : new[] { value });
			return true;
		}

		internal static IEnumerable<FieldInfo> Fields(System.Type type)
		{
			for (; type != null; type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}
}
