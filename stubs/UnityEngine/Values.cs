// A stand-in for the Unity engine: its plain values, and the time between frames.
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

		public static float Distance(Vector3 a, Vector3 b)
		{
			return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var distance = Distance(current, target);
			if(distance <= maxDistanceDelta)
				return target;
			var part = maxDistanceDelta / distance;
			return new Vector3(current.x + (target.x - current.x) * part, current.y + (target.y - current.y) * part, current.z + (target.z - current.z) * part);
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x}, {y}, {z})");
		}
	}

	public struct Quaternion
	{
		/// <summary>
		/// This is all zeros here, unlike Unity's identity, which has w = 1.
		/// </summary>
		public static Quaternion identity = new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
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

	public struct Bounds
	{
		public Vector3 center;
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at one sixtieth of a second; in Unity, deltaTime varies from frame to frame.
		/// </summary>
		public const float deltaTime = 1f / 60;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
