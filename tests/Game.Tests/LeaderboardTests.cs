/*
 * Checks how scores and achievements reach Social once the Loader has set up
 * LeaderboardAchievementService. A level's leaderboard id comes from a key-to-id map read by
 * DictionaryParser. A level absent from that map gets a name from GooglePlus.GetLeaderboardName
 * but no report. A refused sign-in stops both kinds of report and hides the menu buttons.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Leaderboards and achievements through the service the loader sets up.
/// </summary>
public class LeaderboardTests
{
	[Theory]
	[InlineData("FirstCampaign", 4, "lb_first_4")]
	public void AScoreGoesToTheLevelsLeaderboardFromTheMap(string campaign, int index, string leaderboard)
	{
		TestGame.Start();
		// The one-second run lets the Loader scene set up the service before anything is
		// published.
		TestGame.Run("wait 1");
		LeaderboardAchievementService.PublishScore(campaign, index, 1234);
		Assert.Equal(1234, Social.scores[leaderboard]);
	}

	[Fact]
	public void AMapLineWithAKeyAlreadyReadIsSkipped()
	{
		// The second line repeats the first key, so the first value is kept and the three lines
		// yield two entries.
		var map = DictionaryParser.Parse("LEAD_FIRSTCAMPAIGN4,lb_first_4\nLEAD_FIRSTCAMPAIGN4,lb_first_5\nLEAD_FIRSTCAMPAIGN5,lb_first_5");
		Assert.Equal(2, map.Count);
		Assert.Equal("lb_first_4", map["LEAD_FIRSTCAMPAIGN4"]);
	}

	[Fact]
	public void ALevelMissingFromTheMapAsksGooglePlusForItsLeaderboard()
	{
		TestGame.Start();
		TestGame.Run("wait 1");
		Assert.Equal(GooglePlus.GetLeaderboardName(2, "SecondCampaign"), LeaderboardAchievementService.instance.GetLeaderboardId("SecondCampaign", 2));
		// The service hands back the generated name, yet publishing for that level still prints
		// that no id was found.
		Assert.Contains("No id found for leaderboard", TestGame.Printed(() => LeaderboardAchievementService.PublishScore("SecondCampaign", 2, 500)));
	}

	[Fact]
	public void TheMenuShowsTheLevelsLeaderboardAndTheUnlockedAchievements()
	{
		TestGame.Start();
		TestGame.Run("wait 1");
		LeaderboardAchievementService.PublishScore("FirstCampaign", 1, 1234);
		LeaderboardAchievementService.UnlockAchievement("SecondCampaign", 2);
		// An unlocked achievement is recorded with a value of 100.0.
		Assert.Equal(100.0, Social.achievements["ach_second_2"]);
		string output = TestGame.Run("load Menu\nwait 0.1\nclick Leaderboards\nclick AchievementsButton");
		Assert.Contains("Play Games shows leaderboard lb_first_1, best score 1234", output);
		Assert.Contains("Play Games shows achievements: 1 unlocked", output);
	}

	[Fact]
	public void NotSignedInNothingIsReportedAndTheButtonsHide()
	{
		TestGame.Start();
		// Sign-in is refused before the first wait, so the Loader's sign-in attempt already fails.
		Social.signInAllowed = false;
		TestGame.Run("wait 1");
		Assert.Contains("Not authenticated to report scores", TestGame.Printed(() => LeaderboardAchievementService.PublishScore("FirstCampaign", 1, 1234)));
		Assert.Contains("Not authenticated to unlock achievements", TestGame.Printed(() => LeaderboardAchievementService.UnlockAchievement("FirstCampaign", 1)));
		Assert.Empty(Social.scores);
		Assert.Empty(Social.achievements);
		string menu = TestGame.Run("load Menu\nwait 0.1\nshow");
		Assert.Contains("AchievementsButton (inactive)", menu);
		Assert.Contains("LeaderboardsButton (inactive)", menu);
	}
}
