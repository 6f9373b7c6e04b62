// Stand-in for Unity's UnityEngine.Screen (no Unity runs here): a phone, 720x1280 at 320 dpi, unless the host sets another.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width, height;
		public static float dpi;

		static Screen()
		{
			Reset();
		}

		internal static void Reset()
		{
			width = 720;
			height = 1280;
			dpi = 320;
		}
	}
}
