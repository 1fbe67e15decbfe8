using System;
using UnityEngine;

/// <summary>
/// The engine host: it plays Unity's part for the game. It registers the objects of each scene,
/// loads the Loader scene and then reads one command a line from standard input (see Host).
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Engine.PrefsPath = Array.IndexOf(args, "--prefs") >= 0 ? args[Array.IndexOf(args, "--prefs") + 1] : "example.prefs.json";
		Host.Start(Array.IndexOf(args, "--no-server") < 0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Host.Execute(line))
				break;
		}
		Host.Quit();
	}
}
