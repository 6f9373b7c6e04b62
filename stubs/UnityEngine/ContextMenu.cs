// Stand-in for Unity's UnityEngine.ContextMenu (no Unity runs here): marks an editor command, never called here.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Method)]
	public class ContextMenu : Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}
}
