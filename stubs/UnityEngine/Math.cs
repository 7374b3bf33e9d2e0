// Stand-in for the engine's value types: Vector2, Vector3, Quaternion, Color, Rect, Mathf, Random.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero => new Vector2(0f, 0f);

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
	}

	/// <summary>
	/// There is no == operator here, so vectors can't be compared with ==, unlike Unity, where
	/// Vector3 == tests approximate equality.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		/// <summary>
		/// Scale is internal in this stub, as are Quaternion.Euler, Inverse and normalized; in
		/// Unity they are public.
		/// </summary>
		internal static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		/// <summary>Turns about z, then x, then y, as the engine applies Euler angles.</summary>
		internal static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);

		static Quaternion Axis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * System.Math.PI / 360.0;
			float s = (float)System.Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)System.Math.Cos(half));
		}

		internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		internal Quaternion normalized
		{
			get
			{
				float n = (float)System.Math.Sqrt(x * x + y * y + z * z + w * w);
				return new Quaternion(x / n, y / n, z / n, w / n);
			}
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0f) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color operator +(Color x, Color y) => new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public static float Cos(float f) => (float)System.Math.Cos(f);
		public static float Sin(float f) => (float)System.Math.Sin(f);
	}

	public static class Random
	{
		/// <summary>
		/// The stub draws from System.Random, so a seed gives different numbers than Unity's own
		/// generator would for the same seed.
		/// </summary>
		static System.Random rng = new System.Random();

		/// <summary>Restarts the sequence, so a run can be repeated.</summary>
		public static int seed { set { rng = new System.Random(value); } }

		/// <summary>Whole numbers from min up to, but not including, max.</summary>
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);

		/// <summary>From min to max, both included.</summary>
		public static float Range(float min, float max) => min + (max - min) * (rng.Next(0, (1 << 24) + 1) / (float)(1 << 24));
	}
}
