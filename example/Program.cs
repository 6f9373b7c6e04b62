// Starts the game as Unity would on a phone (see Scene), then reads one command a line: tap NAME, type FIELD TEXT
// or back. Before the first command and after each, it runs one second of frames and prints the visible screen.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		var scene = new Scene();
		scene.Run();
		Console.Write(scene.Show());
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2);
			string argument = words.Length > 1 ? words[1] : "";
			string[] field = argument.Split(' ', 2);
			bool done = true;
			switch (words[0])
			{
				case "tap":
					done = scene.Tap(argument);
					break;
				case "type":
					done = scene.Type(field[0], field.Length > 1 ? field[1] : "");
					break;
				case "back":
					scene.Back();
					break;
				default:
					Console.WriteLine("commands: tap NAME, type FIELD TEXT, back");
					continue;
			}
			if (!done)
			{
				Console.WriteLine("no visible, clickable button or field: " + argument);
				continue;
			}
			scene.Run();
			if (!Application.quit)
			{
				Console.Write(scene.Show());
			}
		}
	}
}
