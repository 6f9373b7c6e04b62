// Stand-in for Unity's UnityEngine.WaitForSeconds (no Unity runs here).
namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
