// Stand-in for UnityEngine's physics, rendering, sound and GUI types. There is no physics engine,
// renderer or sound device: the host sends the collision messages, art is blank and sound is a
// console line.
using System;

namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce(Vector3 force) {
			velocity += force * Time.fixedDeltaTime;
		}
	}

	public class Collider : Component {
		public Rigidbody attachedRigidbody => rigidbody;
	}

	public class Collision {
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics {
		/// <summary>No physics engine runs here, so a ray hits nothing.</summary>
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance) {
			return new RaycastHit[0];
		}
	}

	public class Texture : Object {
	}

	/// <summary>Blank placeholder art.</summary>
	public class Texture2D : Texture {
		public Texture2D(int width, int height) {
		}
	}

	public class Material {
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Camera : Component {
	}

	public class GUITexture : Component {
		public Texture texture;
	}

	public class GUIText : Component {
		public string text;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Console.WriteLine("sound: " + gameObject.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Console.WriteLine("sound: " + clip?.name + " at " + position);
		}
	}

	public class GUIStyle {
	}

	/// <summary>Draws nothing: records the texts shown in this frame and answers the host's click.</summary>
	public static class GUI {
		public static void BeginGroup(Rect position) {
		}

		public static void EndGroup() {
		}

		public static void Box(Rect position, string text, GUIStyle style) {
			Engine.shown.Add(text);
		}

		public static bool Button(Rect position, string text) {
			Engine.shown.Add(text);
			return text == Engine.clicked;
		}
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type requiredComponent) {
		}
	}
}
