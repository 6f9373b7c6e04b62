// Stand-in for Unity's UnityEngine.Audio.AudioMixerSnapshot (no Unity runs here): TransitionTo prints the snapshot's name.
namespace UnityEngine.Audio
{
	public class AudioMixerSnapshot : Object
	{
		public void TransitionTo(float timeToReach)
		{
			System.Console.WriteLine("snapshot " + name);
		}
	}
}
