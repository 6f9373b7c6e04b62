// Stand-in for Unity's UnityEngine.MonoBehaviour (no Unity runs here): its messages (Awake, Start, Update, ...)
// are found by name, private ones of base classes included, and called by the Engine stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		internal bool awoken, started;

		/// <summary>
		/// Unlike Unity, there is no error when the GameObject is inactive; the routine still
		/// starts.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine(this, routine);
			Engine.coroutines.Add(coroutine);
			coroutine.MoveNext();
			return coroutine;
		}

		public void StopCoroutine(Coroutine routine)
		{
			Engine.coroutines.Remove(routine);
		}

		internal void Enable()
		{
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
			Call("OnEnable");
		}

		internal void Disable()
		{
			if (awoken)
			{
				Call("OnDisable");
				Engine.coroutines.RemoveAll(coroutine => coroutine.owner == this);
			}
		}

		internal object Call(string message)
		{
			if (!messages.TryGetValue((GetType(), message), out MethodInfo method))
			{
				for (Type type = GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				}
				messages[(GetType(), message)] = method;
			}
			// An exception in a message reaches the caller here; Unity logs it and carries on.
			return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal override Component Clone(GameObject owner)
		{
			var copy = (MonoBehaviour)base.Clone(owner);
			copy.awoken = copy.started = false;
			return copy;
		}
	}
}
