// Stand-in for the Unity engine: vectors, quaternions, colours, rectangles, Mathf and Random.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		public override string ToString()
		{
			return string.Format("({0:0.0}, {1:0.0})", x, y);
		}
	}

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

		public Vector3(float x, float y) : this(x, y, 0f)
		{
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 one
		{
			get { return new Vector3(1f, 1f, 1f); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// Components are compared exactly, so vectors that differ only by rounding count as
		/// different, where Unity's Vector3 == counts two vectors as equal when the squared length
		/// of their difference is below a small epsilon.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			return a.x == b.x && a.y == b.y && a.z == b.z;
		}

		public static bool operator !=(Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Vector3 && this == (Vector3)other;
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString()
		{
			return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}

		public static Quaternion Euler(Vector3 euler)
		{
			return Euler(euler.x, euler.y, euler.z);
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			double rx = x * Math.PI / 360.0, ry = y * Math.PI / 360.0, rz = z * Math.PI / 360.0;
			double cx = Math.Cos(rx), sx = Math.Sin(rx), cy = Math.Cos(ry), sy = Math.Sin(ry), cz = Math.Cos(rz), sz = Math.Sin(rz);
			return new Quaternion(
				(float)(sx * cy * cz + cx * sy * sz),
				(float)(cx * sy * cz - sx * cy * sz),
				(float)(cx * cy * sz - sx * sy * cz),
				(float)(cx * cy * cz + sx * sy * sz));
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			var q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return length > 0f ? new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length) : identity;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1f, 1f, 1f, 1f); }
		}

		public static Color black
		{
			get { return new Color(0f, 0f, 0f, 1f); }
		}

		public static Color gray
		{
			get { return new Color(0.5f, 0.5f, 0.5f, 1f); }
		}

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public override string ToString()
		{
			return string.Format("RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180.0 / Math.PI);

		public static float Asin(float f)
		{
			return (float)Math.Asin(f);
		}

		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static float Clamp01(float value)
		{
			return value < 0f ? 0f : (value > 1f ? 1f : value);
		}

		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}

		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}

		/// <summary>
		/// An empty argument list throws IndexOutOfRangeException here, while Unity's Mathf.Max
		/// returns 0 when given no values.
		/// </summary>
		public static float Max(params float[] values)
		{
			float result = values[0];
			foreach (float value in values)
				result = Math.Max(result, value);
			return result;
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}

		public static float Pow(float f, float p)
		{
			return (float)Math.Pow(f, p);
		}

		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f, MidpointRounding.ToEven);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp01(t);
		}
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 1, here and again in Engine.Reset, so every run draws the same numbers,
		/// where Unity's Random starts from a different seed in each run.
		/// </summary>
		internal static System.Random generator = new System.Random(1);

		/// <summary>An int from min up to, but not including, max.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		public static float value
		{
			get { return (float)generator.NextDouble(); }
		}
	}
}
