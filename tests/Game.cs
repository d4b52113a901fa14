using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, as they do in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a new install: no saved prefs, an empty scene, the scripts' statics
/// as they are when the game loads.</summary>
public abstract class Game
{
	protected Game()
	{
		Player.prefs.Clear();
		Player.Load("");
		Player.log = line => { };
		foreach (Type t in typeof(Shop).Assembly.GetTypes())
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			t.TypeInitializer?.Invoke(null, null);
		}
	}

	protected static float Pref(string key) { return PlayerPrefs.GetFloat(key); }

	protected static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Player.Frame();
	}

	/// <summary>Taps the nth button drawn with that style in the last pass, and runs a frame.</summary>
	protected static void Tap(string style, int nth = 1)
	{
		Player.Tap(Player.drawn.Where(d => d.kind == "Button" && d.style == style).ElementAt(nth - 1).rect.center);
		Player.Frame();
	}
}
