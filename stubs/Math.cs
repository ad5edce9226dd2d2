// Stand-in for UnityEngine's value types Vector2, Vector3, Quaternion, Color and Rect; the maths is
// handed on to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public float magnitude => ((N.Vector3)this).Length();
		public float sqrMagnitude => ((N.Vector3)this).LengthSquared();

		public void Normalize() {
			float length = magnitude;
			this = length > 1e-5f ? this / length : zero;
		}

		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => (N.Vector3)a + (N.Vector3)b;
		public static Vector3 operator -(Vector3 a, Vector3 b) => (N.Vector3)a - (N.Vector3)b;
		public static Vector3 operator *(Vector3 a, float d) => (N.Vector3)a * d;
		public static Vector3 operator *(float d, Vector3 a) => (N.Vector3)a * d;
		public static Vector3 operator /(Vector3 a, float d) => (N.Vector3)a / d;

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity => N.Quaternion.Identity;

		public static implicit operator N.Quaternion(Quaternion q) => new N.Quaternion(q.x, q.y, q.z, q.w);
		public static implicit operator Quaternion(N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
		public static Quaternion operator *(Quaternion a, Quaternion b) => (N.Quaternion)a * (N.Quaternion)b;
		public static Vector3 operator *(Quaternion q, Vector3 v) => N.Vector3.Transform(v, q);

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			return N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), angle * MathF.PI / 180);
		}

		/// <summary>The rotation whose forward (z) is forward and whose up leans to the world's up.</summary>
		public static Quaternion LookRotation(Vector3 forward) {
			return N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -(N.Vector3)forward, N.Vector3.UnitY));
		}

		/// <summary>The shortest rotation turning from onto to: the quaternion halfway to their product.</summary>
		public static Quaternion FromToRotation(Vector3 from, Vector3 to) {
			N.Vector3 a = N.Vector3.Normalize(from), b = N.Vector3.Normalize(to);
			N.Vector3 axis = N.Vector3.Cross(a, b);
			return N.Quaternion.Normalize(new N.Quaternion(axis, 1 + N.Vector3.Dot(a, b)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			return N.Quaternion.Slerp(a, b, Math.Clamp(t, 0, 1));
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color magenta => new Color(1, 0, 1, 1);
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
