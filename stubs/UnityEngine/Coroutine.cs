// Stand-in for Unity's UnityEngine.Coroutine (no Unity runs here): a routine the Engine stand-in resumes
// once its WaitForSeconds has passed, or at the next frame.
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal float wakeTime;
		private readonly IEnumerator routine;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal void MoveNext()
		{
			if (!routine.MoveNext())
			{
				Engine.coroutines.Remove(this);
				return;
			}
			wakeTime = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : Engine.FrameTime);
		}
	}
}
