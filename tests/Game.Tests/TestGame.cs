using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the example host does: the engine is shared, so tests run one at a time.
/// </summary>
internal static class TestGame
{
	/// <summary>The server stand-in listens at a free port of this machine, so a test run beside
	/// the example does not meet a busy port.</summary>
	static TestGame()
	{
		var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		probe.Start();
		The.config.lobbyServerAddress = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
	}

	/// <summary>A fresh start from the Loader scene, with no saved prefs.</summary>
	internal static void Start(bool withServer = true)
	{
		Engine.Reset();
		Engine.PrefsPath = null;
		The.gameKind = GameKind.Dev;
		Host.Start(withServer);
	}

	/// <summary>Runs host commands, one a line, and returns what the game printed.</summary>
	internal static string Run(string commands)
	{
		return Printed(delegate
		{
			foreach (string line in commands.Split('\n'))
				Host.Execute(line);
		});
	}

	/// <summary>What the game printed while the action ran.</summary>
	internal static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
