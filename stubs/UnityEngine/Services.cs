// Stand-in for the Unity engine's static services: Application, PlayerPrefs, Debug, Time, Screen,
// Input (with Touch, TouchPhase and KeyCode) and AudioListener. State lives in memory; the host side
// (Stubs.Host) feeds input, runs frames and carries out level loads.
using System.Collections.Generic;
using Stubs;

namespace UnityEngine
{
	public static class Application
	{
		internal static string pending;

		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>
		/// The load happens at the end of the frame (Stubs.Host).
		/// </summary>
		public static void LoadLevel(string name)
		{
			Host.Print("LoadLevel " + name);
			pending = name;
		}

		public static void OpenURL(string url) => Host.Print("OpenURL " + url);

		/// <summary>
		/// Every level is local, so all of it is there.
		/// </summary>
		public static float GetStreamProgressForLevel(string levelName) => 1;
	}

	/// <summary>
	/// Ints and strings in memory, one value a key; a missing key, or one stored as the other type,
	/// gives the default.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object value) && value is int ? (int)value : defaultValue;

		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object value) && value is string ? (string)value : defaultValue;

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetString(string key, string value) => values[key] = value;

		public static bool HasKey(string key) => values.ContainsKey(key);
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Print(message == null ? "Null" : message.ToString());

		public static void LogError(object message) => Host.Print("ERROR: " + message);
	}

	public static class Time
	{
		internal static double now;

		public static float timeScale = 1;

		/// <summary>
		/// Frames are 1/60 s of real time.
		/// </summary>
		public static float deltaTime => timeScale / 60f;
		public static float time => (float)now;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, RightControl }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
		public Vector2 position;
	}

	/// <summary>
	/// What the host set for the next frame holds for that frame alone.
	/// </summary>
	public static class Input
	{
		internal static List<Touch> nextTouches = new List<Touch>();
		internal static bool nextPress, nextHeld;
		internal static float nextAxis;
		internal static KeyCode nextKey;
		static Touch[] frameTouches = new Touch[0];
		static bool press, held;
		static float axis;
		static KeyCode key;

		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }
		public static Touch[] touches => (Touch[])frameTouches.Clone();

		public static bool GetMouseButtonDown(int button) => button == 0 && press;

		public static bool GetMouseButton(int button) => button == 0 && (press || held);

		public static float GetAxis(string axisName) => axisName == "Mouse X" ? axis : 0;

		public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == Input.key;

		internal static void NextFrame()
		{
			frameTouches = nextTouches.ToArray();
			press = nextPress;
			held = nextHeld;
			axis = nextAxis;
			key = nextKey;
			nextTouches.Clear();
			nextPress = nextHeld = false;
			nextAxis = 0;
			nextKey = KeyCode.None;
		}

		internal static void Reset()
		{
			NextFrame();
			NextFrame();
			mousePosition = acceleration = Vector3.zero;
		}
	}
}
