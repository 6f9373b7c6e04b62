// Stand-in for Unity's UnityEngine.Application (no Unity runs here): OpenURL and Quit print what a phone would do;
// Quit also ends the host's loop. persistentDataPath is settable by the host.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string persistentDataPath;
		public static bool quit;

		static Application()
		{
			Reset();
		}

		public static string streamingAssetsPath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			quit = true;
		}

		internal static void Reset()
		{
			persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Hangman");
			quit = false;
		}
	}
}
