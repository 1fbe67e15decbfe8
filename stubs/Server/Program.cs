// The game server stand-in run on its own: `dotnet run --project stubs/Server -- PORT` (0 for a free
// port) serves until Enter is pressed.
using System;

namespace ServerStandIn
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			var server = new LobbyServer(args.Length > 0 ? int.Parse(args[0]) : 0);
			Console.WriteLine("Lobby server stand-in listening on " + server.Address);
			Console.ReadLine();
			server.Stop();
		}
	}
}
