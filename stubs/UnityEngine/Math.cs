// Stand-in for Unity's engine API: vectors, rotations and colours, as src/ uses them.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);
		/// <summary>
		/// A zero vector gives NaN parts here, unlike Unity, which returns the zero vector when the
		/// magnitude is too small to divide by.
		/// </summary>
		internal Vector3 normalized => this * (1 / magnitude);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
		internal static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01 (t);

		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		internal static Quaternion identity => new Quaternion (0, 0, 0, 1);

		internal static Quaternion AngleAxis (float angle, Vector3 axis) {
			axis = axis.normalized;
			float half = angle * MathF.PI / 360, s = MathF.Sin (half);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, MathF.Cos (half));
		}

		// Unity's order: z first, then x, then y.
		internal static Quaternion Euler (Vector3 e) =>
			AngleAxis (e.y, Vector3.up) * AngleAxis (e.x, new Vector3 (1, 0, 0)) * AngleAxis (e.z, Vector3.forward);

		internal static Quaternion Inverse (Quaternion q) => new Quaternion (-q.x, -q.y, -q.z, q.w);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = 2 * Cross (u, v);
			return v + q.w * t + Cross (u, t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		// Component-wise along the shorter way round, then normalised.
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp01 (t);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			var q = new Quaternion (a.x + (s * b.x - a.x) * t, a.y + (s * b.y - a.y) * t, a.z + (s * b.z - a.z) * t, a.w + (s * b.w - a.w) * t);
			float n = MathF.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public override string ToString () => $"({x:F3}, {y:F3}, {z:F3}, {w:F3})";
	}

	public static class Mathf {
		internal static float Clamp01 (float t) => Math.Clamp (t, 0f, 1f);

		public static float Lerp (float a, float b, float t) => a + (b - a) * Clamp01 (t);
	}

	/// <summary>
	/// ToString prints the record's field list here, unlike Unity's Color32, which prints RGBA with
	/// the four values, so the colour text from Game.Show differs.
	/// </summary>
	public record struct Color32 (byte r, byte g, byte b, byte a);
}

// A namespace in metadata needs a type, so that src/'s using line finds it.
namespace UnityEngine.UI {
	static class Namespace {
	}
}
