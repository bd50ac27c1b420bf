// Stand-in for UnityEngine's value types and static services: Vector2, Vector3, Mathf, Time, Random, Input, KeyCode.
// The clock, the random seed and the mouse are set by EngineHost (Engine.cs).
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y) : this(x, y, 0) { }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
		public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			return a + (b - a) * t;
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float dist = d.magnitude;
			if (dist <= maxDistanceDelta || dist == 0)
				return target;
			return current + d * (maxDistanceDelta / dist);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ")"; }
	}

	public static class Mathf
	{
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }

		public static float Clamp(float value, float min, float max)
		{
			if (value < min)
				return min;
			return value > max ? max : value;
		}

		public static bool Approximately(float a, float b)
		{
			return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8);
		}
	}

	public static class Time
	{
		internal static double now;
		internal static float frameDelta;
		public static float timeScale = 1;

		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return frameDelta; } }
		public static float fixedDeltaTime { get { return EngineHost.FrameTime; } }
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random(0);

		/// <summary>
		/// Unity seeds its own generator, so the same seed gives a different sequence of numbers
		/// here than in Unity.
		/// </summary>
		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		public static int Range(int minInclusive, int maxExclusive)
		{
			if (maxExclusive <= minInclusive)
				return minInclusive;
			return generator.Next(minInclusive, maxExclusive);
		}

		public static float Range(float minInclusive, float maxInclusive)
		{
			// Unity's float Range can return maxInclusive, but NextDouble stays below 1, so this
			// stub returns values from minInclusive up to, but not including, maxInclusive.
			return minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
		}
	}

	public enum KeyCode
	{
		Mouse0 = 323
	}

	public static class Input
	{
		internal static readonly bool[] held = new bool[3];
		internal static readonly bool[] down = new bool[3];
		internal static readonly bool[] up = new bool[3];
		internal static Vector3 lastMouse;
		public static Vector3 mousePosition;

		public static bool GetMouseButton(int button) { return held[button]; }
		public static bool GetMouseButtonDown(int button) { return down[button]; }
		public static bool GetMouseButtonUp(int button) { return up[button]; }
		public static bool GetKey(KeyCode key) { return held[key - KeyCode.Mouse0]; }
		public static bool GetKeyDown(KeyCode key) { return down[key - KeyCode.Mouse0]; }
		public static bool GetKeyUp(KeyCode key) { return up[key - KeyCode.Mouse0]; }

		public static float GetAxis(string axisName)
		{
			// Any axis name but "Mouse Y" gives 0 here, where Unity throws for an axis it has not
			// set up; "Mouse Y" is the change in mousePosition.y since lastMouse, times 0.1.
			return axisName == "Mouse Y" ? (mousePosition.y - lastMouse.y) * 0.1f : 0;
		}
	}
}
