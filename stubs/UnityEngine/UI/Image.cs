// Stand-in for Unity's UnityEngine.UI.Image (no Unity runs here).
namespace UnityEngine.UI
{
	public class Image : Graphic
	{
		public Sprite sprite;
	}
}
