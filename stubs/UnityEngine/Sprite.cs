// Stand-in for Unity's UnityEngine.Sprite (no Unity runs here): a blank placeholder for the art, known by its name.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
