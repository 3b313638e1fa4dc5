// Stands in for the Unity engine's value types and maths: Vector2, Vector3, Quaternion, Rect, Mathf
// and Random.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public float sqrMagnitude => x * x + y * y + z * z;

		/// <summary>
		/// Only an exact zero length gives zero here; Unity zeroes any vector shorter than a small
		/// epsilon.
		/// </summary>
		public void Normalize()
		{
			var length = (float)Math.Sqrt(sqrMagnitude);
			this = length > 0 ? this * (1 / length) : zero;
		}

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 up => new Vector2(0, 1);

		public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	/// <summary>
	/// Empty in this stub, unlike Unity's quaternion with x, y, z and w.
	/// </summary>
	public struct Quaternion
	{
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);

		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max) => min + (max - min) * random.Next(16777217) / 16777216f;

		/// <summary>The maximum excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
