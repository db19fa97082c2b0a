// Stand-in for the Unity engine: physics queries, camera, input, time, storage, the application
// and the Android bridge. There is no device: what the game asks of it is printed and kept in Host.log.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Physics2D
	{
		/// <summary>The first active, enabled collider whose box holds the point, on a layer in the mask.</summary>
		public static Collider2D OverlapPoint(Vector2 point, int layerMask = -1)
		{
			foreach (GameObject g in Host.world.ToArray())
			{
				Collider2D c = g.collider2D;
				if (c != null && (layerMask & (1 << g.layer)) != 0 && c.enabled && g.activeInHierarchy && c.bounds.Contains(point))
					return c;
			}
			return null;
		}
	}

	/// <summary>An orthographic camera at the origin over the whole Screen.</summary>
	public class Camera
	{
		public float orthographicSize = 5;

		public static Camera main { get; } = new Camera();

		float unitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return new Vector3((p.x - Screen.width / 2f) * unitsPerPixel, (p.y - Screen.height / 2f) * unitsPerPixel, 0);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			return new Vector3(p.x / unitsPerPixel + Screen.width / 2f, p.y / unitsPerPixel + Screen.height / 2f, 0);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>Holds the touches that Host.Step gives for the current frame.</summary>
	public static class Input
	{
		internal static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Vector3 mousePosition { get { return touches.Length > 0 ? touches[0].position : new Vector2(0, 0); } }
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float time { get; internal set; }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random(0);

		public static int Range(int min, int max) { return source.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
			Host.log.Add(message.ToString());
		}
	}

	/// <summary>Kept for the process.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void Save() { }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Four folders below Host.deviceRoot, as on a phone.</summary>
		public static string persistentDataPath { get { return Host.deviceRoot + "/Android/data/game/files"; } }

		/// <summary>Scenes are not written: the scene asked for is recorded.</summary>
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Debug.Log("LoadLevel " + index);
		}

		public static void Quit() { Debug.Log("Quit"); }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		/// <summary>Writes a blank PNG at persistentDataPath + the name, as Unity does on Android.</summary>
		public static void CaptureScreenshot(string filename)
		{
			string path = Path.GetFullPath(persistentDataPath + filename);
			File.WriteAllBytes(path, System.Convert.FromBase64String(
				"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGNgYGAAAAAEAAH2FzhVAAAAAElFTkSuQmCC"));
			Debug.Log("CaptureScreenshot " + path);
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	/// <summary>There is no screen: labels draw nothing.</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A Java object on the device: calls on it are printed and kept in Host.log.</summary>
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		/// <summary>Gives an object standing for the named static field.</summary>
		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}

		public void Call(string methodName, params object[] args) { Record(methodName, args); }
		public void CallStatic(string methodName, params object[] args) { Record(methodName, args); }

		void Record(string methodName, object[] args)
		{
			Debug.Log("Android " + className + "." + methodName + "(" + string.Join(", ", args.Select(a => a ?? "null")) + ")");
		}

		public override string ToString() { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
