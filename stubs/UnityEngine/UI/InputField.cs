// Stand-in for Unity's UnityEngine.UI.InputField (no Unity runs here): setting a different text raises onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class InputField : Component
	{
		public UnityEvent<string> onValueChanged = new UnityEvent<string>();
		private string value = "";

		public string text
		{
			get
			{
				return value;
			}
			set
			{
				if (this.value != value)
				{
					this.value = value;
					onValueChanged.Invoke(value);
				}
			}
		}
	}
}
