// A stand-in for the Unity engine, written from the game's calls: the plain values.
namespace UnityEngine
{
	/// <summary>
	/// Plain value types for the game: vectors, rects, colors, touches and single-member enums.
	/// </summary>
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }

		public static Vector3 operator * (Vector3 v, float d)
		{
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}
	}

	public struct Quaternion
	{
		/// <summary>
		/// With no fields, identity here carries no rotation; Unity's identity is (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool contains (float px, float py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color (0, 0, 0, 1); } }

		public static Color grey { get { return new Color (0.5f, 0.5f, 0.5f, 1); } }
	}

	public static class Mathf
	{
		public static float Clamp01 (float value)
		{
			return value < 0 ? 0 : value > 1 ? 1 : value;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		// The upper bound is excluded.
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public enum Space
	{
		World
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase
	{
		Began
	}

	public enum KeyCode
	{
		Escape
	}
}
