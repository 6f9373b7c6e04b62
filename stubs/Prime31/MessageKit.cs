// Small working replacement for Prime31 MessageKit: observers of int message keys. An observer may leave while a
// message is posted. MessageKit<T> keeps its observers here too, by their delegate type.
using System;
using System.Collections.Generic;

namespace Prime31.MessageKit
{
	public static class MessageKit
	{
		private static readonly Dictionary<(Type, int), List<Delegate>> observers = new Dictionary<(Type, int), List<Delegate>>();

		public static void addObserver(int messageType, Action handler)
		{
			Add(messageType, handler);
		}

		public static void removeObserver(int messageType, Action handler)
		{
			Remove(messageType, handler);
		}

		public static void post(int messageType)
		{
			foreach (Action observer in Observers(typeof(Action), messageType))
			{
				observer();
			}
		}

		internal static void Add(int messageType, Delegate handler)
		{
			if (!observers.TryGetValue((handler.GetType(), messageType), out List<Delegate> list))
			{
				observers[(handler.GetType(), messageType)] = list = new List<Delegate>();
			}
			list.Add(handler);
		}

		internal static void Remove(int messageType, Delegate handler)
		{
			if (observers.TryGetValue((handler.GetType(), messageType), out List<Delegate> list))
			{
				list.Remove(handler);
			}
		}

		internal static Delegate[] Observers(Type handlerType, int messageType)
		{
			return observers.TryGetValue((handlerType, messageType), out List<Delegate> list) ? list.ToArray() : new Delegate[0];
		}

		internal static void Clear()
		{
			observers.Clear();
		}
	}
}
