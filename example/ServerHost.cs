using System;
using ServerStandIn;
using UnityEngine;

/// <summary>The game server stand-in, started in this process at the address of ProjectConfig's
/// lobbyServerAddress.</summary>
public static class ServerHost
{
	/// <summary>The running server, or null.</summary>
	public static LobbyServer Server { get; private set; }

	/// <summary>Starts the server unless it runs; a busy port is logged and the game goes on
	/// without it. It knows the login "player" with the password "secret" and gives this device two
	/// friends.</summary>
	internal static void Start()
	{
		if (Server != null)
		{
			Debug.Log("Server already running at " + Server.Address);
			return;
		}
		try
		{
			Server = new LobbyServer(new Uri(The.config.lobbyServerAddress).Port);
		}
		catch (Exception e)
		{
			Debug.LogWarning("Server not started: " + e.Message);
			return;
		}
		Server.AddLogin("player", "secret");
		Server.AddFriend(GlobalSetup.deviceID, "anna", "Anna");
		Server.AddFriend(GlobalSetup.deviceID, "boris", "Boris");
		Debug.Log("Server started at " + Server.Address);
	}

	internal static void Stop()
	{
		if (Server == null)
			return;
		Server.Stop();
		Server = null;
		Debug.Log("Server stopped");
	}
}
