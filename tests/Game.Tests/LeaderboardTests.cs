using UnityEngine;
using Xunit;

/// <summary>
/// Leaderboards and achievements (job 9) through the service the loader sets up.
/// </summary>
public class LeaderboardTests
{
	[Theory]
	[InlineData("FirstCampaign", 4, "lb_first_4")]
	[InlineData("SecondCampaign", 1, "lb_second_1")]
	public void AScoreGoesToTheLevelsLeaderboardFromTheMap(string campaign, int index, string leaderboard)
	{
		TestGame.Start();
		TestGame.Run("wait 1");
		LeaderboardAchievementService.PublishScore(campaign, index, 1234);
		Assert.Equal(1234, Social.scores[leaderboard]);
	}

	[Fact]
	public void ALevelMissingFromTheMapAsksGooglePlusForItsLeaderboard()
	{
		TestGame.Start();
		TestGame.Run("wait 1");
		string name = GooglePlus.GetLeaderboardName(2, "SecondCampaign");
		Assert.Equal(name, LeaderboardAchievementService.instance.GetLeaderboardId("SecondCampaign", 2));
		LeaderboardAchievementService.PublishScore("SecondCampaign", 2, 500);
		Assert.Equal(name != string.Empty, Social.scores.ContainsKey(name));
	}

	[Fact]
	public void TheMenuShowsTheLevelsLeaderboardAndTheUnlockedAchievements()
	{
		TestGame.Start();
		TestGame.Run("wait 1");
		LeaderboardAchievementService.PublishScore("FirstCampaign", 1, 1234);
		LeaderboardAchievementService.UnlockAchievement("SecondCampaign", 2);
		Assert.Equal(100.0, Social.achievements["ach_second_2"]);
		string output = TestGame.Run("load Menu\nwait 0.1\nclick Leaderboards\nclick AchievementsButton");
		Assert.Contains("Play Games shows leaderboard lb_first_1, best score 1234", output);
		Assert.Contains("Play Games shows achievements: 1 unlocked", output);
	}

	[Fact]
	public void NotSignedInNothingIsReportedAndTheButtonsHide()
	{
		TestGame.Start();
		Social.signInAllowed = false;
		TestGame.Run("wait 1");
		Assert.Contains("Not authenticated to report scores", Printed(() => LeaderboardAchievementService.PublishScore("FirstCampaign", 1, 1234)));
		Assert.Contains("Not authenticated to unlock achievements", Printed(() => LeaderboardAchievementService.UnlockAchievement("FirstCampaign", 1)));
		Assert.Empty(Social.scores);
		Assert.Empty(Social.achievements);
		string menu = TestGame.Run("load Menu\nwait 0.1\nshow");
		Assert.Contains("AchievementsButton (inactive)", menu);
		Assert.Contains("LeaderboardsButton (inactive)", menu);
	}

	private static string Printed(System.Action action)
	{
		System.IO.TextWriter console = System.Console.Out;
		var output = new System.IO.StringWriter();
		System.Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			System.Console.SetOut(console);
		}
		return output.ToString();
	}
}
