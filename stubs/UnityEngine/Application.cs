// Stand-in for Unity's engine (UnityEngine is not here and is not rebuilt): levels, the platform
// and saved preferences.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application {
		internal static int pending = -1;

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The game's device.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>
		/// The level loads at the end of this frame.
		/// </summary>
		public static void LoadLevel(int index) {
			pending = index;
		}

		public static void LoadLevel(string name) {
			LoadLevel(Array.IndexOf(Host.levels, name));
		}

		public static void Quit() {
			Console.WriteLine("Quit");
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static string GetString(string key) {
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static int GetInt(string key) {
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}
	}
}
