/*
 * Tests the progress JSON kept under the "progress" key in PlayerPrefs. A save is written after
 * Start and before the first wait, so the Loader reads it, and the tests then inspect
 * The.progress. A version 0 save is migrated to version 1 at load without the server. The step to
 * version 2 waits for the server and takes its stars only for levels that have none of their own.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Saved progress: kept in PlayerPrefs, loaded at start with its migrations.
/// </summary>
public class ProgressTests
{
	private static LevelProgress Level(Campaign campaign, int index)
	{
		LevelProgress level;
		// TryGetValue leaves null for a level with no entry, so a chained property access on the
		// result throws instead of returning a default.
		The.progress.GetCampaignProgress(campaign).levelProgress.TryGetValue(index, out level);
		return level;
	}

	/// <summary>A start with this progress saved (none for null), run for a second.</summary>
	private static string StartWith(string progress)
	{
		TestGame.Start();
		// Start clears the saved prefs, so the save is written after it and before the wait in
		// which the Loader reads it.
		if (progress != null)
			PlayerPrefs.SetString("progress", progress);
		return TestGame.Run("wait 1");
	}

	[Fact]
	public void ProgressSavedInOneRunIsLoadedInTheNext()
	{
		StartWith(null);
		Level(Campaign.FirstCampaign, 1).state = LevelStatus.Completed;
		Level(Campaign.FirstCampaign, 1).stars = 3;
		((Progress)The.progress).gold = 1200;
		The.progress.Boosters[SpellKind.Joker] = 0;
		Prefs.SaveProgress();

		// The saved string is read as the argument before StartWith calls Start, which clears it,
		// and is then written back.
		StartWith(PlayerPrefs.GetString("progress"));
		Assert.Equal(LevelStatus.Completed, Level(Campaign.FirstCampaign, 1).state);
		Assert.Equal(3, Level(Campaign.FirstCampaign, 1).stars);
		// Completing level 1 leaves level 2 Unlocked after the reload.
		Assert.Equal(LevelStatus.Unlocked, Level(Campaign.FirstCampaign, 2).state);
		Assert.Equal(1200, ((Progress)The.progress).gold);
		Assert.Equal(0, (int)The.progress.Boosters[SpellKind.Joker]);
		Assert.Equal(ProgressAbstract.CurrentSaveFormat, The.progress.SaveVersion);
	}

	[Fact]
	public void AVersion0SaveIsMigratedAndGetsStarsFromItsScores()
	{
		TestGame.Run("server stop");
		// With the server stopped and the start made without it, the version 0 save can only be
		// migrated to version 1 at load.
		TestGame.Start(false);
		// Without a SaveVersion the save reads as version 0. Levels with MaxScores come out
		// Completed, and level 3, which has no score, does not.
		PlayerPrefs.SetString("progress", "{\"ProgressByCampaign\":{\"FirstCampaign\":{\"maxUnlockedLevelIndex\":4,\"levelProgress\":{" +
			"\"1\":{\"MaxScores\":900},\"2\":{\"MaxScores\":1500},\"3\":{},\"4\":{\"MaxScores\":2000}}}}}");
		TestGame.Run("wait 2");
		Assert.Equal(1, The.progress.SaveVersion);
		Assert.Equal(LevelStatus.Completed, Level(Campaign.FirstCampaign, 2).state);
		// Level 3 has requirements, so completing level 2 leaves it as it was: below the max index.
		Assert.Equal(LevelStatus.Unlocked, Level(Campaign.FirstCampaign, 3).state);
		Assert.Equal(LevelStatus.Completed, Level(Campaign.FirstCampaign, 4).state);
		Assert.True(The.progress.GetCampaignProgress(Campaign.SecondCampaign).IsLevelUnlocked(1));

		// Once the server is back and given time, the step to version 2 gives level 2 stars worked
		// out from its kept score of 1500.
		TestGame.Run("server start\nwait 60");
		Assert.Equal(2, The.progress.SaveVersion);
		Assert.Equal(ProgressLogic.GetStars(Campaign.FirstCampaign, 2, 1500), Level(Campaign.FirstCampaign, 2).stars);
	}

	[Fact]
	public void AVersion1SaveTakesTheStarsTheServerHoldsOnlyForLevelsWithoutStars()
	{
		TestGame.Start();
		// The server holds 3 stars for level 1, 0 for level 2 and 3 for level 3, plus entries for
		// other campaigns.
		ServerHost.Server.SetStars(GlobalSetup.deviceID, "FirstCampaign", 1, 3);
		ServerHost.Server.SetStars(GlobalSetup.deviceID, "FirstCampaign", 2, 0);
		ServerHost.Server.SetStars(GlobalSetup.deviceID, "FirstCampaign", 3, 3);
		ServerHost.Server.SetStars(GlobalSetup.deviceID, "ThirteenthCampaign", 1, 3);
		ServerHost.Server.SetStars(GlobalSetup.deviceID, "FourteenthCampaign", 1, 3);
		StartWith("{\"SaveVersion\":1,\"ProgressByCampaign\":{\"FirstCampaign\":{\"levelProgress\":{" +
			"\"1\":{\"state\":\"Completed\",\"MaxScores\":10},\"2\":{\"state\":\"Completed\",\"MaxScores\":1500}," +
			"\"3\":{\"state\":\"Completed\",\"MaxScores\":10,\"stars\":1}}}}}");
		Assert.Equal(2, The.progress.SaveVersion);
		// Level 1 had no stars and takes the server's 3. Level 2's server value is 0, so its stars
		// come from its 1500 score. Level 3 keeps its own 1 over the server's 3.
		Assert.Equal(3, Level(Campaign.FirstCampaign, 1).stars);
		Assert.Equal(ProgressLogic.GetStars(Campaign.FirstCampaign, 2, 1500), Level(Campaign.FirstCampaign, 2).stars);
		Assert.Equal(1, Level(Campaign.FirstCampaign, 3).stars);
	}

	[Theory]
	[InlineData(-1, true)]
	[InlineData(0.5, false)]
	[InlineData(7.5, true)]
	public void AFriendCanBeInvitedAgainOnlyAfterTheInvitePeriod(double daysAgo, bool canInvite)
	{
		StartWith(null);
		// A negative age records no invitation. An invitation 0.5 days ago is still inside the
		// invite period, while one 7.5 days ago is past it.
		if (daysAgo >= 0)
			The.progress.InvitedFriends["friend"] = new FriendInvitation { invitedOn = DateTime.Now.AddDays(-daysAgo).Ticks };
		Assert.Equal(canInvite, The.progress.CanInvite("friend"));
	}
}
