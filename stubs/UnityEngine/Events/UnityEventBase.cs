// Stand-in for Unity's UnityEngine.Events.UnityEventBase (no Unity runs here): the listeners of an event;
// a cloned object's events call the clone's own components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
	public abstract class UnityEventBase
	{
		protected List<Delegate> listeners = new List<Delegate>();

		internal UnityEventBase Clone(Dictionary<Object, Object> copies)
		{
			var copy = (UnityEventBase)MemberwiseClone();
			copy.listeners = listeners.Select(listener => listener.Target is Object target && copies.ContainsKey(target)
				? Delegate.CreateDelegate(listener.GetType(), copies[target], listener.Method)
				: listener).ToList();
			return copy;
		}
	}
}
