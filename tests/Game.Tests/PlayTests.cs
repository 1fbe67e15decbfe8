using System.Linq;
using Xunit;

/// <summary>
/// Playing a level: the game scene, the card rules, decorations and the end of a level.
/// </summary>
public class PlayTests
{
	/// <summary>
	/// Plays a level made of cards ("value x [json fields]" separated by ';', all in one row and face
	/// up unless a field says otherwise) and a deck, then runs the commands ('|' between them) and
	/// shows the game.
	/// </summary>
	private static string Play(string cards, string deck, string commands, string goals = "'needScores':true,'TargetScore':99999")
	{
		string board = string.Join(",", cards.Split(';').Select(card =>
		{
			string[] parts = card.Trim().Split(new[] { ' ' }, 3);
			return "{'position':[" + parts[1] + ",0,0],'value':'" + parts[0] + "','visible':true" + (parts.Length > 2 ? "," + parts[2] : "") + "}";
		}));
		string deckValues = string.Join(",", deck.Split(' ').Select(value => "'" + value + "'"));
		LevelConfig level = LevelConfig.Deserialize(("{" + goals + ",'starScores':[100,200,300],'deck':[" + deckValues + "],'board':[" + board + "]}").Replace('\'', '"'));
		level.Campaign = Campaign.FirstCampaign;
		level.Index = 1;
		TestGame.Start();
		TestGame.Run("wait 3");
		The.levelAbstract = level;
		return TestGame.Run("load Game\nwait 1\n" + commands.Replace('|', '\n') + "\nshow Game");
	}

	[Fact]
	public void ALevelOpenedFromTheMapIsLostThenWonByClicks()
	{
		TestGame.Start();
		string lost = TestGame.Run("wait 3\nclick LevelButton1-1\nwait 1\nclick Deck\nwait 1\nclick Deck\nwait 1\nclick Deck\nwait 1");
		Assert.Contains("Level FirstCampaign 1 lost: MovesOut", lost);
		Assert.Contains("Loading scene WorldMap", lost);
		Assert.False(The.progress.GetCampaignProgress(Campaign.FirstCampaign).IsLevelUnlocked(2));

		string won = TestGame.Run("click LevelButton1-1\nwait 1\nshow Game\nclick _7\nclick _8Gold\nclick _9\nclick _10\nclick Jack\nclick Queen\nclick King\nclick Ace\nclick _2\nwait 1");
		Assert.Contains("_7 [SpriteRenderer", won);
		Assert.Contains("_9Hidden [SpriteRenderer", won);
		Assert.Contains("Top [UILabel \"_6\"]", won);
		Assert.Contains("Level FirstCampaign 1 won with score 5550", won);
		Assert.Contains("Reporting score 5550", won);
		LevelProgress progress = The.progress.GetCampaignProgress(Campaign.FirstCampaign).levelProgress[1];
		Assert.Equal(LevelStatus.Completed, progress.state);
		Assert.Equal(5550, progress.MaxScores);
		Assert.Equal(3, progress.stars);
		Assert.True(The.progress.GetCampaignProgress(Campaign.FirstCampaign).IsLevelUnlocked(2));
	}

	[Theory]
	// A card one apart from the top plays and scores 50, then 100 for the next in the streak.
	[InlineData("_7 0; _8 2; King 4", "_6 _2", "click _7|click _8", "Top [UILabel \"_8\"]|Scores [UILabel \"150/|Streak [UILabel \"2\"]")]
	// A card two apart, or one under another card, is refused.
	[InlineData("_8 0; _7 2 'visible':false; _2 2 'position':[2,0,1]", "_6 _2", "click _8|click _7Hidden", "Top [UILabel \"_6\"]|Scores [UILabel \"0/|Streak [UILabel \"0\"]")]
	// Ace and 2 are neighbours; a joker plays on anything and takes anything.
	[InlineData("Ace 0; Joker 2; _9 4; _5 6", "_2 _3", "click Ace|click Joker|click _9", "Top [UILabel \"_9\"]|Streak [UILabel \"3\"]")]
	// Gold adds 1000, blue 500 and a rotating card 200.
	[InlineData("_7 0 'gold':true; _8 2 'blue':true; _9 4 'rotate':1; King 6", "_6 _2", "click _7Gold|click _8Blue|click _9Rotate1", "Scores [UILabel \"2050/|Top [UILabel \"_9Rotate1\"]")]
	// A deck play takes the next card and breaks the streak.
	[InlineData("_7 0; King 2", "_6 _2 _3", "click _7|click Deck", "Top [UILabel \"_2\"]|Streak [UILabel \"0\"]|Deck [UILabel \"1\"]")]
	// The stash takes the top, the deck refills it; while that card moves input is locked; a second
	// tap puts the stashed card back.
	[InlineData("King 0", "_6 _2 _3", "click Stash|click Deck", "Stash [UILabel \"_6\"]|Top [UILabel \"_2\"]|Deck [UILabel \"1\"]")]
	[InlineData("King 0", "_6 _2 _3", "click Stash|wait 1|click Stash", "Stash [UILabel \"\"]|Top [UILabel \"_6\"]|Deck [UILabel \"1\"]")]
	// A key opens the locks of its colour only.
	[InlineData("_7 0 'key':'_1'; _8 2 'locks':'_1'; _9 4 'locks':'_2'", "_6 _2", "click _7|click _8|click _9", "Top [UILabel \"_8\"]|Lock2")]
	// Green cards count down the vines of their colour, which fall with the last one.
	[InlineData("_7 0 'green':true; _9 2 'lians':true; _2 4 'lians':true,'liansColor':1; _8 6 'green':true", "_6 _5", "click _7Green|show Game|click _8Green|click _9", "Lians1 [SpriteRenderer sprite=Lians1] [Animator count=1]|Top [UILabel \"_9\"]|_2Lians")]
	// A board play takes a leaf from every card, a deck play gives one back up to the first count.
	[InlineData("_7 0; _9 2 'leafs':2", "_6 _2 _3", "click _7|show Game|click Deck", "_9Leafs1|_9Leafs2 [|Leafs [SpriteRenderer sprite=Leafs] [Animator count=2]")]
	// A deck play turns rotating cards, Ace on to 2.
	[InlineData("Queen 0 'rotate':-1; Ace 2 'rotate':1", "_6 _9 _3", "click Deck", "JackRotate-1|_2Rotate1|Top [UILabel \"_9\"]")]
	// The first click on a mummy card that could play frees it; the next plays it.
	[InlineData("_7 0 'mummy':true; King 2", "_6 _2", "click _7Mummy|wait 1|show Game|click _7", "Top [UILabel \"_6\"]\n|Sound: mummyRemoved|Top [UILabel \"_7\"]")]
	public void CardRules(string cards, string deck, string commands, string expected)
	{
		string output = Play(cards, deck, commands);
		foreach (string text in expected.Split('|'))
		{
			Assert.Contains(text, output);
		}
	}

	[Theory]
	// The board is cleared with the score reached: won, cards left in the deck add 300 each.
	[InlineData("_7 0", "_6 _2", "click _7", "'needScores':true,'TargetScore':50", "won with score 350")]
	// Cleared short of the score: lost.
	[InlineData("_7 0", "_6 _2", "click _7", "'needScores':true,'TargetScore':100", "lost: MovesOut")]
	// No deck, no stash and nothing that fits.
	[InlineData("_9 0", "_6 _2", "click Deck", "'needScores':true,'TargetScore':10", "lost: MovesOut")]
	// The streak can no longer reach its goal.
	[InlineData("_7 0; _8 2; _9 4", "_6 _2 _3", "click _7|click Deck", "'NeedCardsInRow':3", "lost: CardsInRow")]
	[InlineData("_7 0; King 2", "_6 _2", "wait 11", "'needScores':true,'TargetScore':10,'TimeLimit':10", "lost: TimeOut")]
	// Down to the cards the level leaves on the board.
	[InlineData("_7 0; King 2; Ace 4", "_6 _2", "click _7", "'needRemainingBoardCards':2", "won with score 950")]
	public void TheLevelEnds(string cards, string deck, string commands, string goals, string expected)
	{
		string output = Play(cards, deck, commands, goals);
		Assert.Contains(expected, output);
		Assert.Contains("Loading scene WorldMap", output);
	}

	[Fact]
	public void TheTimeCountsDownAndABoosterShowsItsPopupWhichStopsInput()
	{
		string output = Play("King 0", "_6 _2 _3", "wait 5|click 102BoosterJoker|show SpellPopup|click Deck", "'needScores':true,'TargetScore':10,'TimeLimit':75");
		Assert.Contains("Time [UILabel \"1:08\"]", output);
		Assert.Contains("Title [UILabel \"Joker\"]", output);
		Assert.Contains("  Count [UILabel \"5\"]", output);
		Assert.Contains("Deck [UILabel \"2\"]", output);
	}

	[Theory]
	[InlineData(SpellKind.Joker, "King 0", "Top [UILabel \"Joker\"]")]
	[InlineData(SpellKind.RemoveAllMummy, "_7 0 'mummy':true; King 2", "_7 [")]
	[InlineData(SpellKind.RemoveAllLians, "_7 0 'lians':true; _2 2 'green':true", "_7 [")]
	[InlineData(SpellKind.OpenAllLocks, "_7 0 'locks':'_1'; King 2", "_7 [")]
	[InlineData(SpellKind.RemoveAllLeafs, "_7 0 'leafs':2; King 2", "_7 [")]
	[InlineData(SpellKind.ShowAllBoardCards, "_7 0 'visible':false; King 2", "_7 [")]
	public void UsingABoosterSpendsOneAndCastsItsSpellOnTheBoard(SpellKind spell, string cards, string expected)
	{
		string output = Play(cards, "_6 _2 _3", "click " + (int)spell + "Booster" + spell + "|click SpellPopup/Use|show Game|click Deck");
		Assert.Contains(expected, output);
		Assert.Equal(The.spellSetup.GetInitialBoosters()[spell] - 1, GlobalLogic.GetBoosterCount(spell));
		Assert.Contains("Deck [UILabel \"1\"]", output);
	}

	[Fact]
	public void ABoosterAtZeroIsNotCast()
	{
		Play("_7 0 'mummy':true; King 2", "_6 _2", "");
		The.progress.Boosters[SpellKind.RemoveAllMummy] = 0;
		string output = TestGame.Run("click 200BoosterRemoveAllMummy\nclick SpellPopup/Use\nshow Game");
		Assert.Contains("_7Mummy [", output);
		Assert.Equal(0, GlobalLogic.GetBoosterCount(SpellKind.RemoveAllMummy));
	}

	[Fact]
	public void TheJokerIsClosedOnTheFirstCampaignsFirstLevelAndOpenOnTheSeconds()
	{
		TestGame.Start();
		string first = TestGame.Run("wait 3\nclick LevelButton1-1\nwait 1\nshow Boosters\nclick Joker\nclick SpellPopup/Use\nshow Top");
		Assert.Contains("Joker\n    Icon (inactive)", first);
		Assert.Contains("Top [UILabel \"_6\"]", first);
		Assert.Equal(The.spellSetup.GetInitialBoosters()[SpellKind.Joker], GlobalLogic.GetBoosterCount(SpellKind.Joker));
		The.scenesLogic.LoadGame(The.campaigns.GetLevelByIndex(Campaign.SecondCampaign, 1, true));
		Assert.Contains("102BoosterJoker", TestGame.Run("wait 1\nshow Boosters"));
	}
}
