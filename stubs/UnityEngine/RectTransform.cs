// Stand-in for Unity's UnityEngine.RectTransform (no Unity runs here): every object's transform.
namespace UnityEngine
{
	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }

		public Vector2 sizeDelta { get; set; }
	}
}
