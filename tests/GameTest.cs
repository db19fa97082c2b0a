using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep static state: tests run one at a time, each from a clean one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	// AppController as the game starts, taken before any test runs.
	static readonly FieldInfo[] shared = typeof(AppController).GetFields(BindingFlags.Public | BindingFlags.Static);
	static readonly object[] initial = shared.Select(f => f.GetValue(null) is int[] a ? a.Clone() : f.GetValue(null)).ToArray();

	protected GameTest()
	{
		Host.Reset();
		Host.deviceRoot = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests-device");
		if (System.IO.Directory.Exists(Host.deviceRoot)) System.IO.Directory.Delete(Host.deviceRoot, true);
		for (int i = 0; i < shared.Length; i++)
			shared[i].SetValue(null, initial[i] is int[] a ? a.Clone() : initial[i]);
	}

	/// <summary>The click sounds that Utility plays, as every scene with buttons holds them.</summary>
	protected static void Clicks()
	{
		Thing("Click0", 0, -9).AddComponent<AudioSource>();
		Thing("Click1", 0, -9).AddComponent<AudioSource>();
	}

	protected static GameObject Thing(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		return MainMenu.Thing(name, x, y, parent);
	}

	protected static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		return MainMenu.Button(name, x, y, parent);
	}

	protected static void Tap(GameObject target)
	{
		Host.Step(Host.TouchAt(target.transform.position, TouchPhase.Began));
	}

	/// <summary>A drag by touch 0: it begins on the first point, moves through the rest and ends on the last.</summary>
	protected static void Drag(params Vector3[] points)
	{
		Host.Step(Host.TouchAt(points[0], TouchPhase.Began));
		for (int i = 1; i < points.Length; i++) Host.Step(Host.TouchAt(points[i], TouchPhase.Moved));
		Host.Step(Host.TouchAt(points[points.Length - 1], TouchPhase.Ended));
	}

	protected static void Run(float seconds)
	{
		for (float t = 0; t < seconds - 1e-4f; t += Time.deltaTime) Host.Step();
	}

	protected static bool Playing(string name)
	{
		return GameObject.Find(name).audio.isPlaying;
	}
}
