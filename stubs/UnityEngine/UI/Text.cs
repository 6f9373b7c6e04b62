// Stand-in for Unity's UnityEngine.UI.Text (no Unity runs here): its preferred width grows with the text's length.
namespace UnityEngine.UI
{
	public class Text : Graphic
	{
		public string text = "";

		public float preferredWidth
		{
			get { return text.Length * 20f; }
		}
	}
}
