// Stand-in for Unity's UnityEngine.UI.Button (no Unity runs here): the host invokes onClick for a tap.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : Component
	{
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent();
	}
}
