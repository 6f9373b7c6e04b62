// Small working replacement for Prime31 StateKit's SKStateMachine<T>: states by their type, one current.
using System;
using System.Collections.Generic;

namespace Prime31.StateKit
{
	/// <summary>
	/// Registers one state per type, all sharing one context; changeState swaps the current state
	/// by its type.
	/// </summary>
	public class SKStateMachine<T>
	{
		private readonly T context;
		private readonly Dictionary<Type, SKState<T>> states = new Dictionary<Type, SKState<T>>();

		public SKStateMachine(T context, SKState<T> initialState)
		{
			this.context = context;
			addState(initialState);
			currentState = initialState;
		}

		public SKState<T> currentState { get; private set; }

		public void addState(SKState<T> state)
		{
			state.setContext(context);
			states[state.GetType()] = state;
		}

		public void update(float deltaTime)
		{
			currentState.update(deltaTime);
		}

		public R changeState<R>() where R : SKState<T>
		{
			currentState = states[typeof(R)];
			return (R)currentState;
		}
	}
}
