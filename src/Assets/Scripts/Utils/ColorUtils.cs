using UnityEngine;

public static class ColorUtils
{
	public static Color SetA(Color color, float a)
	{
		color.a = a;

		return color;
	}

	public static Color SetR(Color color, float r)
	{
		color.r = r;

		return color;
	}

	public static Color SetG(Color color, float g)
	{
		color.g = g;

		return color;
	}

	public static Color SetB(Color color, float b)
	{
		color.b = b;

		return color;
	}
}
