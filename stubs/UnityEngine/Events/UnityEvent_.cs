// Stand-in for Unity's UnityEngine.Events.UnityEvent<T0> (no Unity runs here).
using System;

namespace UnityEngine.Events
{
	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(Action<T0> call)
		{
			listeners.Add(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (Action<T0> listener in listeners.ToArray())
			{
				listener(arg0);
			}
		}
	}
}
