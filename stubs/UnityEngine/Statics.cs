// Stand-in for the Unity 4 engine's static services: Application (scene loads, URLs and quitting
// are handed to Host), PlayerPrefs (in memory), Time, Input, Debug, Random and Mathf.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>
		/// Any name is accepted. At frame end Host clears the scene and sets loadedLevelName even
		/// for a scene with no builder, where Unity refuses a scene missing from the build.
		/// </summary>
		public static void LoadLevel(string name) {
			Host.level = name;
		}
		public static void OpenURL(string url) {
			Debug.Log("OpenURL " + url);
			Host.urls.Add(url);
		}
		public static void Quit() {
			Debug.Log("Quit");
			Host.quit = true;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) {
			return GetInt(key, 0);
		}
		public static int GetInt(string key, int defaultValue) {
			return ints.ContainsKey(key) ? ints[key] : defaultValue;
		}
		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
		public static void DeleteAll() {
			ints.Clear();
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
	}

	public static class Input {
		public static bool GetKeyDown(KeyCode key) {
			return Host.keys.Contains(key);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Mathf {
		public static int Max(int a, int b) {
			return System.Math.Max(a, b);
		}
	}
}
