// Stand-in for Unity's UnityEngine.Debug (no Unity runs here): prints to the console.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}
}
