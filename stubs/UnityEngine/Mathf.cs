// Stand-in for Unity's UnityEngine.Mathf (no Unity runs here).
using System;

namespace UnityEngine
{
	/// <summary>
	/// Forwards each helper to System.Math or MathF.
	/// </summary>
	public static class Mathf
	{
		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static float Clamp01(float value)
		{
			return Math.Clamp(value, 0f, 1f);
		}

		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}

		public static float Sqrt(float f)
		{
			return MathF.Sqrt(f);
		}
	}
}
