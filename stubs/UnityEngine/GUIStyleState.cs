// Stand-in for Unity's UnityEngine.GUIStyleState (no Unity runs here).
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor;
	}
}
