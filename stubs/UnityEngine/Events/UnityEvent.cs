// Stand-in for Unity's UnityEngine.Events.UnityEvent (no Unity runs here).
using System;

namespace UnityEngine.Events
{
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(Action call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (Action listener in listeners.ToArray())
			{
				listener();
			}
		}
	}
}
