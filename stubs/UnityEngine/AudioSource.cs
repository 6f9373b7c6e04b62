// Stand-in for Unity's UnityEngine.AudioSource (no Unity runs here): Play prints the sound's object name.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public void Play()
		{
			System.Console.WriteLine("play " + gameObject.name);
		}
	}
}
