// Stand-in for the Unity engine: the value types and static services the game's scripts call.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		// Equal when closer than 1e-5, as Unity compares vectors.
		public static bool operator == (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
		}

		public static bool operator != (Vector3 a, Vector3 b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return other is Vector3 && this == (Vector3)other;
		}

		public override int GetHashCode () {
			return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode ();
		}

		// Moves current towards target by at most maxDistanceDelta, landing on it exactly.
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float Distance = (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
			if (Distance <= maxDistanceDelta || Distance == 0) {
				return target;
			}
			float k = maxDistanceDelta / Distance;
			return new Vector3 (current.x + d.x * k, current.y + d.y * k, current.z + d.z * k);
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity = new Quaternion (0, 0, 0, 1);

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		// Rotation by z, then x, then y degrees.
		public static Quaternion Euler (float x, float y, float z) {
			return Axis (0, y) * Axis (1, x) * Axis (2, z);
		}

		static Quaternion Axis (int axis, float degrees) {
			float Half = degrees * (float)Math.PI / 360f;
			float s = (float)Math.Sin (Half);
			return new Quaternion (axis == 1 ? s : 0, axis == 0 ? s : 0, axis == 2 ? s : 0, (float)Math.Cos (Half));
		}

		// Interpolates the components by t (clamped to 0..1) and normalizes the result.
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			Quaternion q = new Quaternion (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float Length = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return Length == 0 ? identity : new Quaternion (q.x / Length, q.y / Length, q.z / Length, q.w / Length);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return "(" + x + "," + y + "," + width + "," + height + ")";
		}
	}

	public struct Color {
		public float r, g, b, a;
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;

		public static int RoundToInt (float f) {
			return (int)Math.Round (f);
		}
	}

	public static class Random {
		static System.Random Generator = new System.Random ();

		public static void InitState (int seed) {
			Generator = new System.Random (seed);
		}

		// max is left out; with max below min the range runs the other way.
		public static int Range (int min, int max) {
			return min <= max ? (min == max ? min : Generator.Next (min, max)) : Generator.Next (max + 1, min + 1);
		}

		/// <summary>
		/// NextDouble never reaches 1, so this stub never returns max, unlike Unity, where the
		/// float Range includes max.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (float)Generator.NextDouble () * (max - min);
		}
	}

	public static class Time {
		/// <summary>
		/// A fixed 0.02 in this stub, while Unity measures each frame's real duration.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Screen {
		public static int width = 1280, height = 720;

		/// <summary>
		/// The fullscreen argument is ignored in this stub, and the new size applies at once; Unity
		/// switches the window mode and applies the resolution after the current frame.
		/// </summary>
		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input {
		internal static KeyCode Key_Down;
		internal static Touch[] Touches = new Touch[0];

		public static bool GetKeyDown (KeyCode key) {
			return key == Key_Down;
		}

		public static int touchCount {
			get { return Touches.Length; }
		}

		public static Touch[] touches {
			get { return Touches; }
		}
	}

	public static class Application {
		// Set by player/ (in Unity, the folder the platform gives the game).
		public static string persistentDataPath = "";

		// No store is opened here: the address is printed.
		public static void OpenURL (string url) {
			Engine.Log.Add ("OpenURL: " + url);
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}
}
