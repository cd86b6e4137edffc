// Stand-in for Unity's Application, Time, Input, Screen (800 x 480), Camera, Debug and PlayerPrefs (kept in a file).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { Android }

	public enum KeyCode { Escape }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string persistentDataPath { get; internal set; }

		public static void LoadLevel(int index) { PlayerLoop.pendingLevel = index; }
		public static void Quit() { PlayerLoop.quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("url: " + url); }

		public static void CaptureScreenshot(string filename)
		{
			// The saved PNG is a blank 800 by 480 image written at once, unlike Unity, which
			// captures what is on screen.
			byte[] image = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false).EncodeToPNG();
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), image);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts exactly a thirtieth of a second, unlike Unity, where frame time
		/// varies.
		/// </summary>
		public static float deltaTime { get { return 1f / 30f; } }
	}

	public static class Input
	{
		internal static KeyCode? down;
		internal static bool mouseDown, mouseUp;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode code) { return down == code; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		internal static void NextFrame() { down = null; mouseDown = mouseUp = false; }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
		public static bool showCursor { get; set; }
	}

	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3((p.x - Screen.width / 2) / 100f, (p.y - Screen.height / 2) / 100f, p.z); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x * 100f + Screen.width / 2, p.y * 100f + Screen.height / 2, p.z); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log: " + message); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs = new Dictionary<string, string>();

		static string file { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		internal static void Open()
		{
			prefs.Clear();
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				int tab = line.IndexOf('\t');
				prefs[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return prefs.ContainsKey(key) && int.TryParse(prefs[key], out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		public static void SetString(string key, string value)
		{
			// Each set rewrites the whole file at once, unlike Unity, which keeps changes in
			// memory until PlayerPrefs.Save or quitting.
			prefs[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pref in prefs) lines.Add(pref.Key + "\t" + pref.Value);
			File.WriteAllLines(file, lines);
		}
	}
}
