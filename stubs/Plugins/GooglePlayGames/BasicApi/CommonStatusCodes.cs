// Stand-in for the Google Play Games plugin: only the members the game calls.
namespace GooglePlayGames.BasicApi
{
	public enum CommonStatusCodes
	{
	}
}
