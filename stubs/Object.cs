// Stand-in for UnityEngine's Object, GameObject, Component, MonoBehaviour and Transform: a plain
// scene list of GameObjects holding components, with messages sent by reflection as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		internal static List<(Object target, float time)> dueDestroys = new List<(Object, float)>();

		internal virtual bool alive => !destroyed;

		public static implicit operator bool(Object obj) {
			return obj != null && obj.alive;
		}

		public static void Destroy(Object obj) {
			obj.destroyed = true;
			if (obj is GameObject gameObject)
				GameObject.scene.Remove(gameObject);
		}

		public static void Destroy(Object obj, float t) {
			dueDestroys.Add((obj, Time.time + t));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name) { tag = source.tag };
			// Index 0 is the Transform, which the new GameObject already has.
			for (int i = 1; i < source.components.Count; i++) {
				Component component = (Component)source.components[i].MemberwiseClone();
				component.gameObject = copy;
				if (component is MonoBehaviour behaviour)
					behaviour.started = false;
				copy.components.Add(component);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SendMessage("Awake");
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}
	}

	public class GameObject : Object {
		/// <summary>The live scene: every GameObject made by the host or Instantiate and not destroyed.</summary>
		public static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		/// <summary>Adds a component; Awake is sent at once while the object is in the scene.</summary>
		public T AddComponent<T>() where T : Component, new() {
			Time.constructing = true;
			T component;
			try {
				component = new T { gameObject = this };
			}
			finally {
				Time.constructing = false;
			}
			components.Add(component);
			if (scene.Contains(this))
				Call(component, "Awake", null);
			return component;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public bool CompareTag(string tag) {
			return this.tag == tag;
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return scene.Find(g => g.tag == tag);
		}

		/// <summary>Calls the method of that name, private ones too, on each behaviour of this object.</summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour && component.alive)
					Call(component, methodName, value);
		}

		internal static void Call(Component component, string methodName, object value) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent(typeof(Renderer)) as Renderer;
		public Rigidbody rigidbody => GetComponent(typeof(Rigidbody)) as Rigidbody;
		public Collider collider => GetComponent(typeof(Collider)) as Collider;
		public AudioSource audio => GetComponent(typeof(AudioSource)) as AudioSource;
		public GUITexture guiTexture => GetComponent(typeof(GUITexture)) as GUITexture;

		internal override bool alive => !destroyed && gameObject.alive;

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		public bool CompareTag(string tag) {
			return gameObject.CompareTag(tag);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 right {
			get { return rotation * Vector3.right; }
			set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
		}

		public Vector3 up {
			get { return rotation * Vector3.up; }
			set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		/// <summary>Turns by angle degrees about axis, taken in this transform's own space.</summary>
		public void Rotate(Vector3 axis, float angle) {
			rotation = rotation * Quaternion.AngleAxis(angle, axis);
		}

		/// <summary>The child of that name, or null.</summary>
		public Transform Find(string name) {
			return GameObject.scene.Find(g => g.transform.parent == this && g.name == name)?.transform;
		}
	}
}
