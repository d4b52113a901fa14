/*
 * Builds scenes by name for the player loop. Build runs Add once for each script listed for the
 * scene. Add makes a live object, places and turns it, adds any engine components the script
 * needs, and then calls Attach. Attach creates the script by its type name and fills its null
 * public fields through Placeholder. Prefab fields get template objects outside the scene, and
 * some of those get scripts of their own through the same Attach.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scene table: the scripts each scene holds, one object a script, named after it. Art, sounds,
/// cameras and prefabs that no script looks into are blank placeholders named after their field.
/// </summary>
public static class Scenes
{
	static readonly string[] Play = { "Ship", "gamescreengui", "Audio", "Loading" };
	static readonly string[] Race = { "Cmovement", "Emovement", "Obstacle3", "Obstacle4", "Obstacle5", "Rotate", "swipedown", "Destroy", "testscript", "Tutorial", "shied2tut" };
	static readonly string[] Boss = { "CmovementSS", "EmovementSS" };
	static readonly string[] Preview = { "ShipShop", "RotateCam", "Loading" };

	/// <summary>
	/// Scene names are case-sensitive keys. Scenes.Has and Host's load command accept only these
	/// names and the ones the static constructor adds.
	/// </summary>
	static readonly Dictionary<string, string[]> table = new Dictionary<string, string[]>
	{
		["Splash"] = new[] { "FrameRate", "Splash" },
		["Homescreen"] = new[] { "Home", "Loading" },
		["Campaign"] = new[] { "Campaign", "Loading" },
		["Shop"] = new[] { "Shop", "Loading" },
		["ShipShop"] = new[] { "Ship1" }.Concat(Preview).ToArray(),
		["Ship2"] = new[] { "Ship2" }.Concat(Preview).ToArray(),
		["Ship3"] = new[] { "Ship3" }.Concat(Preview).ToArray(),
		["LevelComplete"] = new[] { "Levelcomplete", "Loading" },
		["Gameover"] = new[] { "Gameover", "Loading" },
		["Erunner"] = Play.Concat(new[] { "Erunner", "Cmovement", "shied2tut" }).ToArray(),
		["ErunnerSS"] = Play.Concat(new[] { "ErunnerSS", "CmovementSS", "Emovement", "EmovementSS", "shied2tut" }).ToArray(),
	};

	/// <summary>Where the track objects stand; the runners among them move along their y axis, turned toward -z.</summary>
	static readonly Dictionary<string, Vector3> placed = new Dictionary<string, Vector3>
	{
		["Emovement"] = new Vector3(0.66f, 0.2f, 14),
		["EmovementSS"] = new Vector3(0, 0.2f, 0),
		["Rotate"] = new Vector3(0, 0.175f, 0),
		["Obstacle5"] = new Vector3(0, 0.175f, -20),
		["swipedown"] = new Vector3(0, 0.175f, 10),
		["Destroy"] = new Vector3(0, 0.175f, 20),
	};
	static readonly string[] runners = { "Emovement", "EmovementSS", "Rotate" };

	static Scenes()
	{
		// Level1 to Level20 all hold the same Play and Race scripts, and Boss1 to Boss5 the same
		// Play and Boss scripts, so levels differ only by name.
		for (int i = 1; i <= 20; i++)
			table["Level" + i] = Play.Concat(Race).ToArray();
		for (int i = 1; i <= 5; i++)
			table["Boss" + i] = Play.Concat(Boss).ToArray();
	}

	public static bool Has(string scene) { return table.ContainsKey(scene); }

	public static void Build(string scene)
	{
		foreach (string script in table[scene])
			Add(script);
	}

	/// <summary>A new object in the current scene holding that script, its fields filled as a scene fills them.</summary>
	public static GameObject Add(string script)
	{
		GameObject go = new GameObject(script);
		if (placed.TryGetValue(script, out Vector3 position))
			go.transform.position = position;
		// Turning 270 degrees about x is what points the runners' local y axis the way the placed
		// comment describes.
		if (runners.Contains(script))
			go.transform.Rotate(270, 0, 0);
		// These components are added before Attach because adding the script runs its Awake at
		// once, and Awake may look them up with GetComponent.
		if (script == "Audio")
			go.AddComponent<AudioSource>();
		if (script == "ShipShop" || script == "swipedown")
			go.AddComponent<Renderer>();
		Attach(go, script);
		return go;
	}

	static void Attach(GameObject go, string script)
	{
		// The lookup throws when no type has that name, so "add Foo" fails with an error line that
		// Host prints.
		Type type = typeof(Shop).Assembly.GetType(script, true);
		Component c = go.AddComponent(type);
		// Only null fields are filled. GUIStyle fields were already set by AddComponent, value
		// fields such as floats are never null, and anything set by initializers or Awake is kept.
		foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.GetValue(c) == null)
				f.SetValue(c, Placeholder(f));
	}

	static object Placeholder(FieldInfo f)
	{
		if (f.FieldType == typeof(UnityEngine.Texture))
			return new UnityEngine.Texture { name = f.Name };
		if (f.FieldType == typeof(AudioClip))
			return new AudioClip { name = f.Name };
		if (f.FieldType == typeof(Camera))
			return new GameObject(f.Name).AddComponent<Camera>();
		if (f.FieldType != typeof(GameObject))
			return null;
		// The prefab is not live, so Attach on it runs no Awake, and it appears in the scene only
		// through Instantiate.
		GameObject prefab = Player.Prefab(f.Name);
		if (f.Name.StartsWith("track"))
			prefab.tag = f.Name == "track1" ? "track" : f.Name;
		else if (f.Name.StartsWith("oset"))
			prefab.tag = "oset";
		else if (f.Name.StartsWith("shield"))
			Attach(prefab, "Sheild");
		else if (f.DeclaringType == typeof(Ship) && f.Name != "ship")
			ShipModel(prefab);
		return prefab;
	}

	/// <summary>The ship prefabs the Ship spawner picks from; Boss and ErunnerSS scenes steer with MovementSS.</summary>
	static void ShipModel(GameObject prefab)
	{
		prefab.tag = "Player";
		prefab.AddComponent<Rigidbody>();
		prefab.AddComponent<Collider>();
		prefab.AddComponent<Renderer>().material.SetTexture("_MainTex", new UnityEngine.Texture { name = prefab.name });
		Attach(prefab, "Texture");
		Attach(prefab, "Pcollision");
		// Player.Load sets the level before building, so this reads the scene being built: loading
		// "Boss3" gives MovementSS.
		Attach(prefab, Application.loadedLevelName.StartsWith("Boss") || Application.loadedLevelName == "ErunnerSS" ? "MovementSS" : "Movement");
	}
}
