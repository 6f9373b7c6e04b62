/*
 * Extension methods that return a copy of a Color with one channel replaced. Color is a struct, so
 * the caller's value is left unchanged.
 */
using UnityEngine;

public static class ColorUtils
{
	public static Color SetA(this Color color, float a)
	{
		color.a = a;

		return color;
	}

	public static Color SetR(this Color color, float r)
	{
		color.r = r;

		return color;
	}

	public static Color SetG(this Color color, float g)
	{
		color.g = g;

		return color;
	}

	public static Color SetB(this Color color, float b)
	{
		color.b = b;

		return color;
	}
}
