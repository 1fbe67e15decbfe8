// Stand-in for the Google Play Games plugin: only the members the game calls.
namespace GooglePlayGames
{
	public class PlayGamesLocalUser
	{
		public class PlayerStats
		{
		}
	}
}
