using System;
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
		Player.buildScene = Scenes.Build;
		Player.log = line => { };
		Player.scene.Clear();
		foreach (Type t in typeof(Shop).Assembly.GetTypes())
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			t.TypeInitializer?.Invoke(null, null);
		}
	}

	protected static float Pref(string key) { return PlayerPrefs.GetFloat(key); }

	/// <summary>Typed commands, as the example host takes them.</summary>
	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}
}
