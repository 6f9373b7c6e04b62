// Small working replacement for Prime31 StateKit's SKState<T>: a state of an SKStateMachine<T>.
namespace Prime31.StateKit
{
	public abstract class SKState<T>
	{
		protected T _context;

		internal void setContext(T context)
		{
			_context = context;
		}

		public abstract void update(float deltaTime);
	}
}
