// Stand-in for the Google Play Games plugin: only the members the game calls. Activate makes the
// platform the social service (UnityEngine.Social's stand-in signs in and records reports); its UI
// calls print what the screen would show.
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; private set; }

		public static PlayGamesPlatform Activate()
		{
			if (Instance == null)
				Instance = new PlayGamesPlatform();
			return Instance;
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Play Games shows achievements: " + Social.achievements.Count + " unlocked");
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			long best;
			Debug.Log("Play Games shows leaderboard " + leaderboardId + (Social.scores.TryGetValue(leaderboardId, out best) ? ", best score " + best : ", no score yet"));
		}
	}
}
