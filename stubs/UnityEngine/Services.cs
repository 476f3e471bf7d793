// Stand-in for Unity's static services (Time, Screen, PlayerPrefs, Application, Debug, Handheld, Input, IMGUI):
// only the members the scripts use, plus the feeding and recording the host and the tests need.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scaled time: a timeScale of 0 freezes it.</summary>
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
		public static int sleepTimeout;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static void SetString(string key, string value) => values[key] = value;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void Save() { }
		public static void DeleteAll() => values.Clear();
	}

	public class AsyncOperation
	{
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		internal int level;
	}

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.WindowsEditor;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName => PlayerLoop.SceneName(loadedLevel);

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(int index) => PlayerLoop.pendingLevel = index;
		public static void LoadLevel(string name) => LoadLevel(PlayerLoop.SceneIndex(name));

		/// <summary>Half loaded at the end of this frame, loaded at the end of the next.</summary>
		public static AsyncOperation LoadLevelAsync(string name) => PlayerLoop.pendingAsync = new AsyncOperation { level = PlayerLoop.SceneIndex(name) };

		public static void Quit()
		{
			Console.WriteLine("[quit]");
			PlayerLoop.quit = true;
		}

		public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	/// <summary>The device's activity indicator: says what it shows.</summary>
	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) => style = value;
		public static void StartActivityIndicator() => Console.WriteLine("[device] activity indicator " + style);
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Fed by the host and the tests; what is pressed for one frame is cleared after it.</summary>
	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), once = new HashSet<KeyCode>();
		static bool mouseHeld, mouseOnce;
		internal static bool mousePressed;
		static readonly List<Touch> frameTouches = new List<Touch>();

		public static Vector3 mousePosition { get; private set; }
		public static Touch[] touches => frameTouches.ToArray();
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetButton(string buttonName) => buttonName == "Jump" && GetKey(KeyCode.Space);
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;

		public static void SetAxis(string axisName, float value) => axes[axisName] = value;
		public static void HoldKey(KeyCode key, bool hold)
		{
			if (hold && held.Add(key)) down.Add(key);
			if (!hold) held.Remove(key);
		}
		/// <summary>Pressed for the next frame only.</summary>
		public static void PressKey(KeyCode key)
		{
			HoldKey(key, true);
			once.Add(key);
		}
		/// <summary>The pointer, in GUI coordinates (origin top left).</summary>
		public static void MoveMouse(float x, float y) => mousePosition = new Vector3(x, Screen.height - y, 0);
		public static void MouseButton(bool hold)
		{
			mousePressed |= hold && !mouseHeld;
			mouseHeld = hold;
		}
		/// <summary>A left click at a GUI point, for the next frame only.</summary>
		public static void Click(float x, float y)
		{
			MoveMouse(x, y);
			MouseButton(true);
			mouseOnce = true;
		}
		/// <summary>A touch at a screen point (origin bottom left), for the next frame only.</summary>
		public static void AddTouch(int fingerId, TouchPhase phase, float x, float y) =>
			frameTouches.Add(new Touch { fingerId = fingerId, phase = phase, position = new Vector2(x, y) });

		internal static void EndFrame()
		{
			foreach (KeyCode k in once) held.Remove(k);
			once.Clear();
			down.Clear();
			if (mouseOnce) mouseHeld = mouseOnce = false;
			mousePressed = false;
			frameTouches.Clear();
		}

		internal static void Reset()
		{
			EndFrame();
			axes.Clear();
			held.Clear();
			mouseHeld = false;
		}
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class Event
	{
		public static Event current { get; } = new Event();
		/// <summary>The pointer in GUI coordinates.</summary>
		public Vector2 mousePosition => new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
	}

	/// <summary>Immediate-mode GUI: a button is true in the pass of the frame its rect was clicked, the first such
	/// button taking the click. What the last pass drew is kept in Drawn.</summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static List<string> Drawn { get; private set; } = new List<string>();
		static List<string> drawing = new List<string>();
		static bool clickPending;

		internal static void BeginPass()
		{
			drawing = new List<string>();
			clickPending = Input.mousePressed;
		}

		internal static void EndPass() => Drawn = drawing;

		public static void DrawTexture(Rect position, Texture image) => drawing.Add($"texture {image?.name} {position}");
		public static void Label(Rect position, string text, GUIStyle style) => drawing.Add($"label \"{text}\" style {style.name} {position}");
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawing.Add($"button \"{text}\" style {style.name} {position}");
			bool clicked = clickPending && position.Contains(Event.current.mousePosition);
			if (clicked) clickPending = false;
			return clicked;
		}
	}
}
