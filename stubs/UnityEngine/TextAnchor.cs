// Stand-in for Unity's UnityEngine.TextAnchor (no Unity runs here).
namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft
	}
}
