// Stand-in for Unity's UnityEngine.Input (no Unity runs here): a button the host presses is down for the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		private static HashSet<string> pressed = new HashSet<string>();
		private static HashSet<string> down = new HashSet<string>();

		public static bool GetButtonDown(string buttonName)
		{
			return down.Contains(buttonName);
		}

		public static void Press(string buttonName)
		{
			pressed.Add(buttonName);
		}

		internal static void NextFrame()
		{
			down = pressed;
			pressed = new HashSet<string>();
		}

		internal static void Reset()
		{
			pressed.Clear();
			down.Clear();
		}
	}
}
