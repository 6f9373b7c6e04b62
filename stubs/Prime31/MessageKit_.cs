// Small working replacement for Prime31 MessageKit<T>: messages with one argument.
using System;

namespace Prime31.MessageKit
{
	/// <summary>
	/// Stores one-argument observers in MessageKit's table under the type Action&lt;U&gt;.
	/// </summary>
	public static class MessageKit<U>
	{
		public static void addObserver(int messageType, Action<U> handler)
		{
			MessageKit.Add(messageType, handler);
		}

		public static void removeObserver(int messageType, Action<U> handler)
		{
			MessageKit.Remove(messageType, handler);
		}

		public static void post(int messageType, U param)
		{
			foreach (Action<U> observer in MessageKit.Observers(typeof(Action<U>), messageType))
			{
				observer(param);
			}
		}
	}
}
