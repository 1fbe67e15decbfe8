/*
 * Tests the world map, level unlocking and level numbering. Progress is arranged directly on
 * The.progress through StartWith. The tests then read the map buttons' icon sprites and popup text
 * from "show" output, or call ProgressLogic, LevelRequirements and CampaignLevelIndex directly.
 * The numbering data has four levels in the first campaign and two in the second, numbered 1 to 6.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The world map, level numbering and unlocking, and the water tile.
/// </summary>
public class MapTests
{
	/// <summary>
	/// The property is re-read on every use, so it sees the CampaignProgress that StartWith puts in
	/// place.
	/// </summary>
	private static CampaignProgress First
	{
		get { return The.progress.GetCampaignProgress(Campaign.FirstCampaign); }
	}

	/// <summary>Starts on the map with a fresh first campaign: the levels listed completed (with
	/// the stars given for each) and unlocked, the next level unlocked.</summary>
	private static void StartWith(params int[] completedStars)
	{
		TestGame.Start();
		TestGame.Run("wait 3");
		// A new CampaignProgress drops whatever the start had unlocked, so only the steps that
		// follow count.
		The.progress.ProgressByCampaign[Campaign.FirstCampaign] = new CampaignProgress();
		First.UnlockLevel(1);
		for (int i = 0; i < completedStars.Length; i++)
		{
			First.UnlockLevel(i + 1);
			First.levelProgress[i + 1].state = LevelStatus.Completed;
			First.levelProgress[i + 1].stars = completedStars[i];
			// A completion two hours (7200 seconds) ago is what the hours requirement measures: a
			// need of 1 hour fits and 3 hours does not.
			First.levelProgress[i + 1].completionTime = Utils.GetUnixTime() - 7200;
		}
		// Level 3 carries requirements, so after two completed levels it is left locked and
		// ProgressLogic reports RequirementsNotMet or RequirementsMet instead of Unlocked. When
		// three levels are given, the loop above unlocks it anyway.
		if (completedStars.Length + 1 != 3)
		{
			First.UnlockLevel(completedStars.Length + 1);
		}
	}

	private static string Icon(string button)
	{
		return TestGame.Run("show " + button + "/Icon");
	}

	[Fact]
	public void TheMapAfterTheStartShowsLevelOneCurrentAndTheRestLocked()
	{
		TestGame.Start();
		TestGame.Run("wait 3");
		Assert.Contains("sprite=LevelMapCurrent]", Icon("LevelButton1-1"));
		Assert.Contains("sprite=LevelMapRequirementsLocked]", Icon("LevelButton1-3"));
		foreach (string locked in new[] { "LevelButton1-2", "LevelButton1-4", "LevelButton2-1", "LevelButton2-2" })
		{
			Assert.Contains("sprite=LevelMapLocked]", Icon(locked));
		}
		Assert.Contains("ShopButton [SpriteRenderer sprite=ShopButton hidden]", TestGame.Run("show ShopButton"));
		// Neither a locked level nor the hidden shop button loads a scene.
		Assert.DoesNotContain("Loading scene", TestGame.Run("click LevelButton1-2\nclick ShopButton"));
		Assert.Contains("Loading scene Game", TestGame.Run("click LevelButton1-1"));
		Assert.Equal(1, The.levelAbstract.Index);
	}

	[Fact]
	public void ACompletedLevelShowsItsStarsAndTheShopOpensFromItsLevel()
	{
		StartWith(2);
		First.levelProgress[1].MaxScores = 4500;
		TestGame.Run("load WorldMap\nwait 1");
		Assert.Contains("sprite=LevelMapDone]", Icon("LevelButton1-1"));
		Assert.Contains("Stars [SpriteRenderer sprite=StarMap2]", TestGame.Run("show LevelButton1-1"));
		Assert.Contains("sprite=LevelMapCurrent]", Icon("LevelButton1-2"));
		Assert.Contains("ShopButton [SpriteRenderer sprite=ShopButton]", TestGame.Run("show ShopButton"));
		TestGame.Run("click ShopButton");
		Assert.True(IngamePopup.PopupsShown());
		Assert.Contains("purchase_55_rubies", TestGame.Run("show BuyScreenNew"));
	}

	[Fact]
	public void ALevelWithAnUnmetRequirementShowsItsButtonUntilTheRequirementIsMet()
	{
		StartWith(1, 0);
		TestGame.Run("load WorldMap\nwait 1");
		Assert.Contains("sprite=LevelMapRequirementsCurrentLocked]", Icon("LevelButton1-3"));
		string popup = TestGame.Run("click LevelButton1-3\nshow LevelUnlockPopup");
		// Level 1 with 1 star and level 2 with 0 stars give 1 of the 2 stars that level 3 needs.
		Assert.Contains("Stars\n    Label [UILabel \"Stars: 1/2\"]", popup);
		foreach (string hidden in new[] { "Artifact", "Friends", "Keys", "Ruby", "Time", "Vip" })
		{
			Assert.Contains(hidden + " (inactive)", popup);
		}
		// While the unlock popup is open, a click on another level loads nothing.
		Assert.DoesNotContain("Loading scene", TestGame.Run("click LevelButton1-1"));
		TestGame.Run("click LevelUnlockPopup/Close");

		// One bonus star brings the total to 1 + 0 + 1 = 2, which meets the requirement.
		The.progress.bonusStars = 1;
		TestGame.Run("load WorldMap\nwait 1");
		Assert.Contains("sprite=LevelMapRequirementsCurrentMet]", Icon("LevelButton1-3"));
		Assert.Contains("Loading scene Game", TestGame.Run("click LevelButton1-3"));
		// Opening level 3 once its requirement is met also unlocks it.
		Assert.True(First.IsLevelUnlocked(3));
		TestGame.Run("load WorldMap\nwait 1");
		Assert.Contains("sprite=LevelMapRequirementsMetUnlocked]", Icon("LevelButton1-3"));
	}

	/// <summary>
	/// Level 3 stays Locked until level 2 is completed. After that its state depends on stars: 1 +
	/// 0 = 1 is too few and 1 + 1 = 2 is enough. Once it is unlocked by a third completion, it is
	/// no longer the current level.
	/// </summary>
	[Theory]
	[InlineData(2, new int[0], UnlockState.Locked, false)]
	[InlineData(2, new[] { 0 }, UnlockState.Unlocked, true)]
	[InlineData(3, new[] { 3 }, UnlockState.Locked, false)]
	[InlineData(3, new[] { 1, 0 }, UnlockState.RequirementsNotMet, true)]
	[InlineData(3, new[] { 1, 1 }, UnlockState.RequirementsMet, true)]
	[InlineData(3, new[] { 1, 1, 0 }, UnlockState.RequirementsMetUnlocked, false)]
	public void UnlockStateFollowsTheLevelBeforeAndTheRequirements(int level, int[] completedStars, UnlockState expected, bool current)
	{
		StartWith(completedStars);
		LevelConfigAbstract config = The.campaigns.GetLevelByIndex(Campaign.FirstCampaign, level, true);
		Assert.Equal(expected, ProgressLogic.GetLevelUnlockState(config));
		Assert.Equal(current, ProgressLogic.IsLevelCurrent(config));
	}

	[Theory]
	[InlineData("stars", 3, true)]
	[InlineData("stars", 4, false)]
	[InlineData("ruby", 0, true)]
	[InlineData("ruby", 1, false)]
	[InlineData("keys", 2, true)]
	[InlineData("keys", 3, false)]
	[InlineData("hours", 1, true)]
	[InlineData("hours", 3, false)]
	[InlineData("", 0, true)]
	public void EachRequirementKindFitsWhatThePlayerHas(string kind, int need, bool fits)
	{
		StartWith(0);
		// The player holds 3 bonus stars plus 0 from level 1, 2 friend keys for level 2 in
		// PlayerPrefs, and a level 1 completion two hours old.
		The.progress.bonusStars = 3;
		PlayerPrefs.SetInt("FriendsKeys_FirstCampaign_2", 2);
		// The ruby need is added to the rubies already held, so 0 asks for exactly that amount and
		// 1 asks for one more, whatever the starting amount.
		var requirements = LevelRequirements.Deserialize(kind == "" ? "{}"
			: "{\"" + kind + "\": " + (kind == "ruby" ? Wealth.Get(WealthType.RUBIES) + need : need) + "}");
		Assert.Equal(fits, requirements.Fits(Campaign.FirstCampaign, 2));
	}

	[Fact]
	public void TimeDoesNotFitWhileTheLevelBeforeIsNotCompleted()
	{
		StartWith();
		// With level 1 not completed, there is no completion time to count hours from.
		Assert.False(new LevelRequirements { hours = 1 }.Fits(Campaign.FirstCampaign, 2));
	}

	[Theory]
	[InlineData(1, Campaign.FirstCampaign, 1)]
	[InlineData(4, Campaign.FirstCampaign, 4)]
	[InlineData(5, Campaign.SecondCampaign, 1)]
	public void LevelNumbersConvertBothWays(int number, Campaign campaign, int index)
	{
		// Numbers 1 to 4 are the first campaign's levels and 5 onward are the second's, so number
		// 5 is SecondCampaign level 1.
		CampaignLevelIndex level = CampaignLevelIndex.GetCampaignLevelIndex(number);
		Assert.Equal(campaign, level.campaign);
		Assert.Equal(index, level.levelIndex);
		Assert.Equal(number, CampaignLevelIndex.GetLevelNumber(campaign, index));
	}

	[Fact]
	public void NumberingPastTheLastLevelHasNoLevel()
	{
		// With six levels in all, number 7 has no level. ConstructCorrectLevelIndex rolls
		// FirstCampaign 5 over to SecondCampaign 1, and GetPrevLevelIndex steps back across
		// campaigns; past either end they give null or 0.
		Assert.Null(CampaignLevelIndex.GetCampaignLevelIndex(7));
		Assert.Equal(0, CampaignLevelIndex.GetLevelNumber(Campaign.FirstCampaign, 5));
		Assert.Null(CampaignLevelIndex.ConstructCorrectLevelIndex(Campaign.SecondCampaign, 3));
		Assert.Equal("SecondCampaign - #1", CampaignLevelIndex.ConstructCorrectLevelIndex(Campaign.FirstCampaign, 5).ToString());
		Assert.Equal("FirstCampaign - #4", CampaignLevelIndex.GetPrevLevelIndex(Campaign.SecondCampaign, 1).ToString());
		Assert.Null(CampaignLevelIndex.GetPrevLevelIndex(Campaign.FirstCampaign, 1));
	}

	[Fact]
	public void TheLoaderButtonsAreNumberedAndOpenTheirLevel()
	{
		TestGame.Start();
		string loaders = TestGame.Run("wait 3\nshow LevelLoaders");
		for (int number = 1; number <= 6; number++)
		{
			Assert.Contains("LevelLoader [UILabel \"" + number + "\"]", loaders);
		}
		// Number 5 is still locked, so its click opens the unlock popup, which is closed before
		// the next click.
		Assert.Contains("Show level locked Popup", TestGame.Run("click LevelLoader#5"));
		TestGame.Run("click LevelUnlockPopup/Close");
		Assert.Contains("Loading scene Game", TestGame.Run("click LevelLoader#1"));
	}

	[Fact]
	public void The2DMapOpensTheLevelUnderTheMouse()
	{
		TestGame.Start();
		TestGame.Run("wait 3\nset CampaignMap CampaignMapUnity.mapVolume _2D");
		// The mouse is placed at (5, 0), off the button, and then at (0.2, 0.1), on it; only the
		// second click opens the level.
		Assert.DoesNotContain("Loading scene", TestGame.Run("drag LevelButton1-1 5 0\nclick LevelButton1-1"));
		Assert.Contains("Loading scene Game", TestGame.Run("drag LevelButton1-1 0.2 0.1\nclick LevelButton1-1"));
	}

	[Theory]
	[InlineData("Vip", "Purchase of premium_account refused")]
	[InlineData("Stars", "Loading scene Game")]
	[InlineData("Buy", "Unlocked")]
	public void TheForcedCampaignUnlockPopupTakesEachButtonsAction(string panel, string expected)
	{
		TestGame.Start();
		TestGame.Run("wait 3\npopup CampaignUnlockPopup");
		// Each panel's button runs its own action, and every one of them closes the popup.
		Assert.Contains(expected, TestGame.Run("click CampaignUnlockPopup/" + panel + "/Button"));
		Assert.False(IngamePopup.PopupsShown());
	}

	[Fact]
	public void TheWaterTileHandsEachRenderToItsReflectionAndWater()
	{
		TestGame.Start();
		Assert.Contains("Water [PlanarReflection tile=WaterTile camera=Main Camera] [WaterBase tile=WaterTile camera=Main Camera]",
			TestGame.Run("wait 3\nshow Water"));
	}
}
