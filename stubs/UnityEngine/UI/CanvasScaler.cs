// Stand-in for Unity's UnityEngine.UI.CanvasScaler (no Unity runs here).
namespace UnityEngine.UI
{
	public class CanvasScaler : Component
	{
		public Vector2 referenceResolution = new Vector2(800, 600);
	}
}
