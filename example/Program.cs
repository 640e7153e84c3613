using System;
using UnityEngine;

/// <summary>
/// Starts the game in the Start scene and reads one command a line until quit or the end of
/// input. "old" as the first argument starts with the older start component.
/// </summary>
static class Program
{
	static void Main(string[] args)
	{
		Host.Start(args.Length > 0 && args[0] == "old");
		while (Application.loadedLevel == 0 && !Engine.quitRequested)
		{
			Console.WriteLine(Host.Look());
			Host.Run(1);
		}
		Console.WriteLine(Host.Settle());
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Console.WriteLine(Host.Command(line));
		}
	}
}
