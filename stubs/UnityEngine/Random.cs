// Stand-in for Unity's UnityEngine.Random (no Unity runs here).
namespace UnityEngine
{
	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int minInclusive, int maxExclusive)
		{
			return random.Next(minInclusive, maxExclusive);
		}
	}
}
