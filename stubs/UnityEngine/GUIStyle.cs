// Stand-in for Unity's UnityEngine.GUIStyle (no Unity runs here).
namespace UnityEngine
{
	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}
}
