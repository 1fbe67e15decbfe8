/// <summary>The game server stand-in, started in this process at the address of ProjectConfig's
/// lobbyServerAddress.</summary>
internal static class ServerHost
{
	internal static void Start()
	{
	}

	internal static void Stop()
	{
	}
}
