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
		Player.buildScene = Scenes.Build;
		Player.log = line => { };
		Player.scene.Clear();
		Player.drawn.Clear();
		Player.level = "";
		Player.quit = false;
		Player.frameCount = 0;
		foreach (var (field, value) in statics)
			field.SetValue(null, value);
	}

	/// <summary>The scripts' static fields as the game loads them.</summary>
	static readonly (FieldInfo, object)[] statics = typeof(Shop).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Select(f => (f, f.GetValue(null))).ToArray();

	protected static float Pref(string key) { return PlayerPrefs.GetFloat(key); }
	protected static void Set(string key, float value) { PlayerPrefs.SetFloat(key, value); }
	protected static string Scene { get { return Application.loadedLevelName; } }
	protected static GameObject Find(string name) { return Player.scene.FirstOrDefault(o => o.name == name); }
	protected static string Wears(string name) { return Find(name).GetComponent<Renderer>().material.textures["_MainTex"].name; }

	/// <summary>The first ship, as the Ship spawner places it.</summary>
	protected static GameObject Ship { get { return Find("ship1(Clone)"); } }

	/// <summary>Puts the ship at that z and runs the two frames in which every script sees it there.</summary>
	protected static void MoveShipTo(float z)
	{
		Vector3 p = Ship.transform.position;
		Ship.transform.position = new Vector3(p.x, p.y, z);
		Run("frames 2");
	}

	/// <summary>The texts drawn with that style in the last pass.</summary>
	protected static string[] Texts(string style) { return Player.drawn.Where(d => d.style == style).Select(d => d.text).ToArray(); }
	protected static bool Button(string style) { return Player.drawn.Any(d => d.kind == "Button" && d.style == style); }

	/// <summary>Loads the scene, taps the button, and says which scene that loaded.</summary>
	protected static string Tapped(string scene, string button)
	{
		Run("load " + scene, "frames 1", "tap " + button);
		return Scene;
	}

	/// <summary>Typed commands, as the example host takes them.</summary>
	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}
}
