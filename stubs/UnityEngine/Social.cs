// Stand-in for the Unity engine's social platform (Game Center / Google Play sign-in, leaderboards
// and achievements). No service is reached: the local user signs in at once, reports are recorded
// and answered, and what a platform screen would show is printed.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string id { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public enum TimeScope
	{
		Today,
		Week,
		AllTime,
	}

	internal class LocalUser : ILocalUser
	{
		public bool authenticated { get; internal set; }

		public string id
		{
			get { return authenticated ? "local-player" : string.Empty; }
		}

		public void Authenticate(Action<bool> callback)
		{
			authenticated = Social.signInAllowed;
			callback(authenticated);
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform
	{
		public static void ShowDefaultAchievementCompletionBanner(bool value)
		{
		}

		public static void ShowLeaderboardUI(string leaderboardID, TimeScope timeScope)
		{
			Debug.Log("Game Center shows leaderboard " + leaderboardID + " (" + timeScope + ")");
		}

		public static void ResetAllAchievements(Action<bool> callback)
		{
			Social.achievements.Clear();
			callback(true);
		}
	}
}

namespace UnityEngine
{
	public static class Social
	{
		/// <summary>Whether the local user's sign-in succeeds; a test may refuse it.</summary>
		public static bool signInAllowed = true;
		/// <summary>What was reported: best score per leaderboard and progress per achievement.</summary>
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		private static LocalUser user = new LocalUser();

		public static ILocalUser localUser
		{
			get { return user; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			long best;
			if (!scores.TryGetValue(board, out best) || score > best)
				scores[board] = score;
			callback(user.authenticated);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements[achievementID] = progress;
			callback(user.authenticated);
		}

		public static void ShowAchievementsUI()
		{
			Debug.Log("Achievements screen: " + achievements.Count + " reported");
		}

		internal static void Reset()
		{
			user = new LocalUser();
			scores.Clear();
			achievements.Clear();
			signInAllowed = true;
		}
	}
}
