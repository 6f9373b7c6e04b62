// Stand-in for Unity's UnityEngine.UI.Graphic (no Unity runs here): nothing is drawn; the host reads color and sprite.
namespace UnityEngine.UI
{
	public class Graphic : Component
	{
		public Color color = Color.white;

		public RectTransform rectTransform
		{
			get { return (RectTransform)transform; }
		}
	}
}
