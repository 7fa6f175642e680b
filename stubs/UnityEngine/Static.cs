// Stand-in for the Unity engine's static services: Time, Screen, Input, Application, PlayerPrefs, Debug,
// WaitForSeconds and the immediate-mode GUI, which records each call of the frame instead of drawing it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Unity's deltaTime is the measured length of the last frame; here it is always 0.02 s.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return (float)Engine.time; } }
		public static float timeSinceLevelLoad { get { return (float)(Engine.time - Engine.levelLoadTime); } }
	}

	public static class Screen
	{
		public static bool showCursor, lockCursor;

		/// <summary>
		/// Fixed at 1024 by 768, where Unity reports the real window size.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public static class Input
	{
		internal static HashSet<string> down = new HashSet<string>(), held = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }

		public static bool GetButton(string buttonName) { return held.Contains(buttonName) || down.Contains(buttonName); }

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0f; }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }

		public static void Quit() { Engine.quit = true; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, float> prefs = new Dictionary<string, float>();

		public static void SetInt(string key, int value) { prefs[key] = value; }

		public static int GetInt(string key) { return (int)GetFloat(key); }

		public static void SetFloat(string key, float value) { prefs[key] = value; }

		public static float GetFloat(string key) { return prefs.TryGetValue(key, out float value) ? value : 0f; }
	}

	public static class Debug
	{
		/// <summary>
		/// Unity's Debug.Log prints every call. Here a line already printed in this frame or the
		/// frame before is dropped.
		/// </summary>
		public static void Log(object message) { Engine.Log("" + message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIStyle
	{
		/// <summary>
		/// Unity looks the named style up in the current skin; here any name gives a new default
		/// style.
		/// </summary>
		public static implicit operator GUIStyle(string styleName) { return new GUIStyle(); }
	}

	public class GUISkin : Object
	{
		public GUISkin(string name) : base(name) { }

		public GUIStyle GetStyle(string styleName) { return new GUIStyle(); }
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static Color color;
		public static bool enabled;
		public static GUISkin skin;
		internal static List<string> calls = new List<string>();
		internal static string clicked;

		internal static void Begin()
		{
			calls.Clear();
			color = Color.white;
			enabled = true;
		}

		public static bool Button(Rect position, Texture image)
		{
			calls.Add("button " + image + (enabled ? "" : " (disabled)"));
			return enabled && image != null && image.name == clicked;
		}

		public static void Label(Rect position, string text) { calls.Add("label " + text); }

		public static void Label(Rect position, Texture image) { calls.Add("label " + image); }

		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }

		public static void Box(Rect position, string text) { calls.Add("box " + text); }

		public static void DrawTexture(Rect position, Texture image) { calls.Add("texture " + image); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { DrawTexture(position, image); }

		public static void BeginGroup(Rect position) { }

		public static void EndGroup() { }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			calls.Add("window " + text);
			func(id);
			return clientRect;
		}
	}
}
