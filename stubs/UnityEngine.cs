// A plain stand-in for the Unity engine: only what the demo and its example call.
using System;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}

	public class MonoBehaviour
	{
	}

	public class GameObject
	{
		public Transform transform = new Transform();
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
	}

	public class AudioSource
	{
		public GameObject gameObject = new GameObject();
		public float output;

		public void GetOutputData(float[] samples, int channel)
		{
			// Fills every sample with output, ignoring channel, unlike Unity, which copies samples
			// the source is playing.
			Array.Fill(samples, output);
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 one = new Vector3(1f, 1f, 1f);
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float d)
		{
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}

		public override string ToString()
		{
			return $"({x:F2}, {y:F2}, {z:F2})";
		}
	}

	public static class Time
	{
		/// <summary>
		/// Writable here; in Unity they are read-only.
		/// </summary>
		public static float deltaTime;
		public static float timeSinceLevelLoad;
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return MathF.Abs(f);
		}

		public static float Sqrt(float f)
		{
			return MathF.Sqrt(f);
		}

		public static float Sin(float f)
		{
			return MathF.Sin(f);
		}

		public static float Cos(float f)
		{
			return MathF.Cos(f);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + ((b - a) * Math.Clamp(t, 0f, 1f));
		}

		public static float PingPong(float t, float length)
		{
			float cycle = t - (MathF.Floor(t / (2f * length)) * 2f * length);
			return length - MathF.Abs(cycle - length);
		}
	}
}
