// The host's part of the stand-in, not Unity's API: runs frames as the engine's player loop would,
// and holds the input, clicks and scene clearing that the example and the tests drive.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		internal static string clicked;
		/// <summary>The texts that GUI boxes and buttons showed in the last frame.</summary>
		public static List<string> shown = new List<string>();

		/// <summary>A GameObject outside the scene, as a prefab is: no messages reach it until it is instantiated.</summary>
		public static GameObject Prefab(string name) {
			GameObject prefab = new GameObject(name);
			GameObject.scene.Remove(prefab);
			return prefab;
		}

		public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

		public static void SetButton(string buttonName, bool down) {
			if (down)
				Input.buttons.Add(buttonName);
			else
				Input.buttons.Remove(buttonName);
		}

		/// <summary>The key is down for the next frame only.</summary>
		public static void PressKey(KeyCode key) => Input.keysDown.Add(key);

		/// <summary>The GUI button with that text is clicked in the next frame.</summary>
		public static void Click(string buttonText) => clicked = buttonText;

		public static void Frame() {
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started)) {
				behaviour.started = true;
				GameObject.Call(behaviour, "Start", null);
			}
			if (Time.timeScale > 0) {
				Send("FixedUpdate");
				foreach (Rigidbody body in GameObject.scene.Select(g => g.GetComponent(typeof(Rigidbody))).OfType<Rigidbody>())
					body.transform.position += body.velocity * Time.fixedDeltaTime;
			}
			Send("Update");
			shown.Clear();
			Send("OnGUI");
			foreach (var due in Object.dueDestroys.Where(d => d.time <= Time.time).ToArray()) {
				Object.dueDestroys.Remove(due);
				Object.Destroy(due.target);
			}
			Input.keysDown.Clear();
			clicked = null;
		}

		public static void Frames(int count) {
			for (int i = 0; i < count; i++)
				Frame();
		}

		/// <summary>Empties the scene and resets time, input and the loaded level.</summary>
		public static void Clear() {
			GameObject.scene.Clear();
			Object.dueDestroys.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			Input.axes.Clear();
			Input.buttons.Clear();
			Input.keysDown.Clear();
			clicked = null;
			shown.Clear();
			Application.loadedLevelName = null;
			Application.loadedLevel = 0;
			Screen.lockCursor = false;
		}

		static IEnumerable<MonoBehaviour> Behaviours() {
			return GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
		}

		static void Send(string methodName) {
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.alive))
				GameObject.Call(behaviour, methodName, null);
		}
	}
}
