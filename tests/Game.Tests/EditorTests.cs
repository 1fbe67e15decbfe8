/*
 * Drives the level editor on level 1 of the first campaign through host commands, then checks the
 * printed board and deck dumps or the live level data. Every test goes through Edit, which sets
 * EditorSolitaire fields such as the brush before the clicks and drags that apply them. The.level
 * and The.levelAbstract are shared statics, so these tests depend on running one at a time.
 */
using Xunit;

/// <summary>
/// The level editor: each brush on level 1 of the first campaign.
/// </summary>
public class EditorTests
{
	private static string Edit(string commands)
	{
		TestGame.Start();
		TestGame.Run("wait 3");
		// The level has to be chosen before "load Editor" runs, since the editor opens whatever
		// The.levelAbstract holds at that point.
		The.levelAbstract = The.campaigns.GetLevelByIndex(Campaign.FirstCampaign, 1, false);
		// The '|' separators become newlines because Run executes one host command per line. The
		// returned text holds everything printed during the run, with the EditorBoard and Deck
		// dumps last.
		return TestGame.Run("load Editor\nwait 1\n" + commands.Replace('|', '\n') + "\nshow EditorBoard\nshow Deck");
	}

	[Theory]
	[InlineData("Gold", "click _7", "_7Gold [", "GoldMark")]
	[InlineData("Visible", "click King|click _9Hidden", "KingHidden [", "  _9 [")]
	[InlineData("Blue", "click _7", "_7Blue [", "BlueMark")]
	[InlineData("Green", "set Editor EditorSolitaire.liansColor 1|click _7", "_7Green [", "Green2")]
	[InlineData("Lians", "click _7", "_7Lians [", "Lians1")]
	[InlineData("Rotate", "click _7|click _10|click _10Rotate1", "_7Rotate1 [", "_10Rotate-1 [")]
	[InlineData("Mummy", "click _7", "_7Mummy [", "    Mummy [")]
	[InlineData("Locks", "click _7|set Editor EditorSolitaire.lockColor _2|click _10", "Lock1", "Lock2")]
	[InlineData("Key", "set Editor EditorSolitaire.lockColor _3|click _7", "Key3", "  _7 [")]
	[InlineData("Leafs", "click _7|click _7Leafs1", "_7Leafs2 [", "Leafs [SpriteRenderer sprite=Leafs] [Animator count=2]")]
	public void ABrushChangesTheSelectedCard(string brush, string commands, string expected1, string expected2)
	{
		string output = Edit("set Editor EditorSolitaire.brush " + brush + "|" + commands);
		Assert.Contains(expected1, output);
		Assert.Contains(expected2, output);
	}

	[Fact]
	public void CreateSetsTheValueOfABoardOrDeckCard()
	{
		string output = Edit("set Editor EditorSolitaire.brush Create|set Editor EditorSolitaire.createValue Joker|click _7|click Deck/_3|wait 1");
		Assert.Equal(ValueKind.Joker, The.level.board[5].value);
		Assert.Equal(new[] { ValueKind._6, ValueKind.Joker, ValueKind.Queen, ValueKind._5 }, The.level.deck);
		Assert.DoesNotContain("_3 [", output);
		// Only the text after the deck heading is searched, so a Joker on the board cannot satisfy
		// the deck check.
		Assert.Contains("  Joker [", output.Substring(output.IndexOf("Deck\n")));
	}

	[Theory]
	[InlineData("None", "click _7", -1.5f, -1f, 2f)]
	[InlineData("Up", "click _7", -1.5f, -1f, 3f)]
	[InlineData("Down", "click _7", -1.5f, -1f, 1f)]
	[InlineData("MoveAbsolute", "drag _7 3 4", 3f, 4f, 2f)]
	// Move keeps the grab point: a click with the mouse at (0, 0), then a drag to (1, 2).
	[InlineData("Move", "drag EditorBoard 0 0|click _7|drag _7 1 2", -0.5f, 1f, 2f)]
	public void ABrushMovesTheSelectedCard(string brush, string commands, float x, float y, float z)
	{
		Edit("set Editor EditorSolitaire.brush " + brush + "|" + commands);
		// The clicked _7 card is board index 5 and starts at (-1.5, -1, 2). Up and Down move z to
		// 3 and 1. Move keeps the grab offset, so a grab at (0, 0) and a drag to (1, 2) give (-1.5
		// + 1, -1 + 2) = (-0.5, 1).
		Assert.Equal(new UnityEngine.Vector3(x, y, z), The.level.board[5].position);
	}

	[Fact]
	public void DeleteTakesTheCardOffTheLevel()
	{
		string output = Edit("set Editor EditorSolitaire.brush Delete|click _7|wait 1");
		Assert.DoesNotContain("_7 [", output);
		// Deleting the one card leaves 8 on the board.
		Assert.Equal(8, The.level.board.Count);
	}
}
