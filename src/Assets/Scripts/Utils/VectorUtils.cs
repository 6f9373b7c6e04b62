/*
 * Extension that returns the vector with its x set to a new value.
 */
using UnityEngine;

public static class VectorUtils
{
	public static Vector2 SetX(this Vector2 vector, float x)
	{
		vector.x = x;

		return vector;
	}
}
