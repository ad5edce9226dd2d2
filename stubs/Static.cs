// Stand-in for UnityEngine's Time, Input, KeyCode, Screen and Application: plain state that the
// host (Engine) sets and the scripts read.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		static float now;
		internal static bool constructing;

		/// <summary>As the engine does, refuses a read from a component's constructor or field initializer.</summary>
		public static float time {
			get => constructing ? throw new InvalidOperationException("Time.time can't be read while a component is constructed; read it in Awake or Start.") : now;
			internal set => now = value;
		}
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1;
	}

	public enum KeyCode {
		Escape = 27
	}

	public static class Input {
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<string> buttons = new HashSet<string>();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}

	public static class Screen {
		public static int width => 1024;
		public static int height => 768;
		public static bool lockCursor { get; set; }
	}

	public static class Application {
		/// <summary>The running program's folder, where the game's data files are copied.</summary>
		public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>Scenes are not written here: records the level and says so; the current objects stay.</summary>
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Console.WriteLine("LoadLevel \"" + name + "\"");
		}

		public static void LoadLevel(int index) {
			loadedLevel = index;
			Console.WriteLine("LoadLevel " + index);
		}
	}
}
