// Stand-in for Unity's engine (UnityEngine is not here and is not rebuilt): vectors, rects,
// colours, time, the screen, input and random numbers.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static float Distance(Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + toTarget * (maxDistanceDelta / distance);
		}

		public override string ToString() {
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(float pointX, float pointY) {
			return pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;
		}

		public override string ToString() {
			return string.Format("({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public static Color red { get { return new Color { r = 1, a = 1 }; } }
	}

	public static class Time {
		/// <summary>
		/// Plain fields that Host.Step advances, unlike Unity, where these are read-only properties
		/// the engine sets.
		/// </summary>
		public static float time, deltaTime, timeSinceLevelLoad;
		public static float timeScale = 1;
		public static int frameCount;
	}

	/// <summary>
	/// The scripts' 800x480 design size; a host may set another.
	/// </summary>
	public static class Screen {
		/// <summary>
		/// A fixed 800x480 that a host may overwrite, unlike Unity, where width and height are
		/// read-only and give the real screen's size.
		/// </summary>
		public static int width = 800, height = 480;
	}

	/// <summary>
	/// Only Escape besides None, unlike Unity's full key list.
	/// </summary>
	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input {
		internal static KeyCode down;

		public static bool GetKeyDown(KeyCode key) {
			return key == down;
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// A float from min to max, both included.
		/// </summary>
		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}
}
