using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays Unity's part: starts in scene "Splash", then reads one command a line from standard input
/// and prints what happens. Scene changes and Debug.Log lines are printed as they happen.
/// </summary>
public static class Host
{
	public static void Main()
	{
		Player.buildScene = scene => { Console.WriteLine("scene " + scene); Scenes.Build(scene); };
		Player.log = line => Console.WriteLine("log " + line);
		Player.Load("Splash");
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null)
		{
			// A command that fails, a script's exception included, is printed and the game goes on, as in Unity.
			try { Run(line); }
			catch (Exception e) { Console.WriteLine("error " + e.Message); }
		}
	}

	/// <summary>Carries out one typed command.</summary>
	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		switch (w[0])
		{
			case "frames":
				for (int i = int.Parse(w[1]); i > 0 && !Player.quit; i--)
					Player.Frame();
				break;
			case "tap":
				Drawn button = Player.drawn.Where(d => d.kind == "Button" && d.style == w[1]).ElementAtOrDefault(w.Length > 2 ? int.Parse(w[2]) - 1 : 0);
				if (button == null)
				{
					Console.WriteLine("no such button in the last pass: " + line);
					return;
				}
				Player.Tap(button.rect.center);
				Step();
				break;
			case "key":
				Player.Press(Enum.Parse<KeyCode>(w[1]));
				Step();
				break;
			case "touch":
				Touches(Point(w, 1), Point(w, 1));
				break;
			case "swipe":
				Touches(Point(w, 1), Point(w, 3));
				break;
			case "hit":
				GameObject target = Player.scene.FirstOrDefault(o => o.name == w[1] || o.name == w[1] + "(Clone)");
				if (target == null)
				{
					Console.WriteLine("no such object: " + w[1]);
					return;
				}
				GameObject other = new GameObject(w[2]) { tag = w[2] };
				other.transform.position = target.transform.position;
				Player.SendAll(target, "OnTriggerEnter", other.AddComponent<Collider>());
				UnityEngine.Object.Destroy(other);
				Step();
				break;
			case "pause":
				foreach (GameObject o in Player.scene.ToList())
					Player.SendAll(o, "OnApplicationPause", true);
				Step();
				break;
			case "load":
				if (Scenes.Has(w[1]))
					Player.Load(w[1]);
				else
					Console.WriteLine("no such scene: " + w[1]);
				break;
			case "add":
				Scenes.Add(w[1]);
				break;
			case "show":
				Show();
				break;
			case "prefs":
				foreach (var p in Player.prefs.OrderBy(p => p.Key, StringComparer.Ordinal))
					Console.WriteLine("  " + p.Key + " = " + p.Value);
				break;
			case "quit":
				Player.quit = true;
				break;
			default:
				Console.WriteLine("commands: frames N, tap STYLE [N], key NAME, touch X Y, swipe X1 Y1 X2 Y2, hit OBJECT TAG, pause, load SCENE, add CLASS, show, prefs, quit");
				break;
		}
	}

	static Vector2 Point(string[] w, int at)
	{
		return new Vector2(float.Parse(w[at], CultureInfo.InvariantCulture), float.Parse(w[at + 1], CultureInfo.InvariantCulture));
	}

	/// <summary>A finger put down at one point and lifted at another, a frame for each phase.</summary>
	static void Touches(Vector2 from, Vector2 to)
	{
		Player.Touch(new Touch { phase = TouchPhase.Began, position = from });
		Player.Frame();
		if (from.x != to.x || from.y != to.y)
		{
			Player.Touch(new Touch { phase = TouchPhase.Moved, position = to });
			Player.Frame();
		}
		Player.Touch(new Touch { phase = TouchPhase.Ended, position = to });
		Step();
	}

	/// <summary>Runs the frame that takes the input, and one more when it loaded a scene, so that the new scene has drawn.</summary>
	static void Step()
	{
		Player.Frame();
		if (Player.drawn.Count == 0)
			Player.Frame();
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (Drawn d in Player.drawn)
			Console.WriteLine("  " + d);
		foreach (GameObject o in Player.scene)
		{
			string texture = o.GetComponent<Renderer>()?.material.textures.GetValueOrDefault("_MainTex")?.name;
			Camera camera = o.GetComponent<Camera>();
			Console.WriteLine("  object " + o.name + " at " + o.transform.position
				+ (texture != null ? " wearing " + texture : "") + (camera != null ? (camera.enabled ? " camera on" : " camera off") : ""));
		}
		AudioSource music = Player.scene.Select(o => o.GetComponent<AudioSource>()).FirstOrDefault(a => a != null && a.isPlaying);
		Console.WriteLine("  music " + (music != null ? music.clip.name : "off"));
	}
}
