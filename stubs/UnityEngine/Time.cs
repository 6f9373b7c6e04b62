// Stand-in for Unity's UnityEngine.Time (no Unity runs here): game time, advanced by Engine.RunFrame.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;

		internal static void Reset()
		{
			deltaTime = time = 0;
			timeScale = 1;
		}
	}
}
