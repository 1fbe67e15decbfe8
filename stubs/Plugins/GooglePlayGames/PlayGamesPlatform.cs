// Stand-in for the Google Play Games plugin: only the members the game calls.
using System;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; private set; }

		public static PlayGamesPlatform Activate()
		{
			throw new NotImplementedException();
		}

		public void ShowAchievementsUI()
		{
			throw new NotImplementedException();
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			throw new NotImplementedException();
		}
	}
}
