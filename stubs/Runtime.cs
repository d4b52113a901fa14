// Stand-in for the Unity engine's input, immediate-mode GUI, screen, time, saved preferences and
// application calls that the scripts make. The device parts (vibration, unloading assets) only print
// or do nothing; the rest keeps real state for the player loop in Player.cs.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape, LeftArrow, RightArrow, UpArrow, Space }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		/// <summary>Screen pixels, y growing upward.</summary>
		public Vector2 position;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Player.keys.Contains(key); }
		public static Touch[] touches { get { return Player.touches; } }
		public static int touchCount { get { return Player.touches.Length; } }
		public static Touch GetTouch(int index) { return Player.touches[index]; }
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>One control drawn in an OnGUI pass; rects are GUI pixels, y growing downward.</summary>
	public class Drawn
	{
		public string kind, style, text;
		public Rect rect;
		public override string ToString() { return kind + " " + style + " \"" + text + "\" " + rect; }
	}

	public static class GUI
	{
		public static Color color = Color.white;

		static void Draw(string kind, Rect rect, string text, GUIStyle style)
		{
			Player.drawing.Add(new Drawn { kind = kind, style = style.name, text = text, rect = rect });
		}

		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text, style); }

		public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, text, style); }

		/// <summary>True when the pending tap lies in the rect; the tap is then used up.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", position, text, style);
			if (Player.tap is Vector2 tap && position.Contains(tap))
			{
				Player.tap = null;
				return true;
			}
			return false;
		}
	}

	/// <summary>The portrait phone the scripts' layout assumes.</summary>
	public static class Screen
	{
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}

	public static class Time
	{
		/// <summary>Fixed frame time: the game asks for 60 frames a second.</summary>
		public static float deltaTime { get { return 1f / 60; } }
		public static float time { get { return Player.frameCount * deltaTime; } }
	}

	public static class PlayerPrefs
	{
		public static float GetFloat(string key) { return Player.prefs.TryGetValue(key, out float v) ? v : 0; }
		public static void SetFloat(string key, float value) { Player.prefs[key] = value; }
		public static bool HasKey(string key) { return Player.prefs.ContainsKey(key); }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string loadedLevelName { get { return Player.level; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Player.pendingLevel = name; }

		public static void Quit() { Player.quit = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Player.log(message?.ToString()); }
	}

	public static class Resources
	{
		/// <summary>Nothing is loaded from disk here, so there is nothing to unload.</summary>
		public static void UnloadUnusedAssets() { }
	}

	/// <summary>The vibration motor is a device: the call is printed.</summary>
	public static class Handheld
	{
		public static void Vibrate() { Player.log("(vibrate)"); }
	}
}
