// Stand-in for the Unity engine: input set by the host, the screen, time, the log, levels and saved settings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public enum KeyCode { Escape }

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static float horizontal;
		public static Touch[] touches;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount => touches.Length;

		internal static void Reset() {
			mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
			horizontal = 0;
			touches = new Touch[0];
			keysDown.Clear();
		}

		// Down during the next frame only.
		public static void PressKey(KeyCode key) {
			keysDown.Add(key);
		}

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Screen {
		public static int width = 540;
		/// <summary>
		/// Height is fixed at 960 and width is a settable field; Unity reports the real screen for
		/// both and neither can be set.
		/// </summary>
		public static int height => 960;
	}

	public static class Time {
		/// <summary>
		/// Fixed at 1/60 s for every frame, whereas Unity gives the measured length of the last
		/// frame.
		/// </summary>
		public static float deltaTime => 1f / 60;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		// The level loads at the end of the frame.
		public static void LoadLevel(string name) {
			if (Engine.scenes.ContainsKey(name)) {
				Engine.nextLevel = name;
			} else {
				Console.WriteLine("error: no scene " + name);
			}
		}

		// No browser here.
		public static void OpenURL(string url) {
			Console.WriteLine("url " + url);
		}
	}

	// Kept in a small text file, from PLAYERPREFS or else PlayerPrefs.txt, so that they outlive the game.
	public static class PlayerPrefs {
		static string path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";

		static Dictionary<string, string> Load() {
			return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		static void Save(string key, string value) {
			Dictionary<string, string> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static bool HasKey(string key) => Load().ContainsKey(key);
		public static int GetInt(string key) => Load().TryGetValue(key, out string value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
		public static float GetFloat(string key) => Load().TryGetValue(key, out string value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0;
		public static void SetInt(string key, int value) => Save(key, value.ToString(CultureInfo.InvariantCulture));
		public static void SetFloat(string key, float value) => Save(key, value.ToString(CultureInfo.InvariantCulture));
	}
}
