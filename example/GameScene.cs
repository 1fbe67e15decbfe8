/*
 * Builds the Game scene's objects at run time under one Game object. It falls back to level 1 of
 * the first campaign when no level is set, loads the shared game prefabs, and hands the GameLogic
 * component its board, pile, top, deck, stash and labels. It then adds a timer only for timed
 * levels, three goal checks and six booster buttons. Child creates every named, parented object,
 * and Goal wires each win check to its caption and its two state objects.
 */
using UnityEngine;

/// <summary>The objects of the Game scene: the board, pile, top, deck and stash of The.level (level 1
/// of the first campaign when none is set), its goals, score, streak, time and boosters.</summary>
internal static class GameScene
{
	internal static void Build()
	{
		// The fallback is assigned before The.level is copied into level on the next lines,
		// because TimeLimit is read from it further down.
		if (The.level == null)
			The.levelAbstract = The.campaigns.GetLevelByIndex(Campaign.FirstCampaign, 1, true);
		LevelConfig level = The.level;
		Object.Instantiate(Resources.Load(The.config.gamePrefabsPath + "GamePrefabs"));
		var game = new GameObject("Game");
		var logic = game.AddComponent<GameLogic>();
		logic.board = Child(game, "Board");
		logic.pile = Child(game, "Pile");
		logic.topPosition = Child(game, "Top");
		// Top, deck and stash share the row y = -3, at x = 0, -2 and 2; every other child keeps
		// its parent's origin.
		logic.topPosition.transform.localPosition = new Vector3(0f, -3f, 0f);
		logic.topLabel = logic.topPosition.AddComponent<UILabel>();
		GameObject deck = Child(game, "Deck");
		deck.transform.localPosition = new Vector3(-2f, -3f, 0f);
		logic.deck = deck.AddComponent<Deck>();
		// The deck's Deck component and its count label sit on the same GameObject, and the stash
		// is built the same way.
		logic.deckLabel = deck.AddComponent<UILabel>();
		GameObject stash = Child(game, "Stash");
		stash.transform.localPosition = new Vector3(2f, -3f, 0f);
		logic.stash = stash.AddComponent<Stash>();
		logic.stashLabel = stash.AddComponent<UILabel>();
		logic.streakLabel = Child(game, "Streak").AddComponent<UILabel>();
		var scores = Child(game, "Scores").AddComponent<ScoresPanel>();
		scores.score = scores.gameObject.AddComponent<UILabel>();
		scores.colorZero = Color.gray;
		scores.colorMany = Color.white;
		// Only a positive TimeLimit creates the Time child. A limit of zero or less leaves no
		// timer objects at all.
		if (level.TimeLimit > 0)
		{
			GameObject time = Child(game, "Time");
			time.AddComponent<UILabel>();
			// PassedTimeCountDown is handed the TimePanel that was added to the same object,
			// beside the label from the line above.
			time.AddComponent<PassedTimeCountDown>().timePanel = time.AddComponent<TimePanel>();
		}
		GameObject goals = Child(game, "Goals");
		Goal<ScoresWinCheck>(goals, "Score", "goalScore");
		// Goal returns the typed check, so this goal alone can be given an extra Remaining label.
		var cardsInRow = Goal<CardsInRowWinCheck>(goals, "CardsInRow", "goalCardsInRow");
		cardsInRow.Remaining = Child(cardsInRow.gameObject, "Remaining").AddComponent<UILabel>();
		Goal<NeedRemainingBoardCardsCheck>(goals, "RemainingCards", "goalRemainingCards");
		GameObject boosters = Child(game, "Boosters");
		// Each of the six spells gets one button, named by the enum's ToString; for example, Joker
		// becomes a child called Joker under Boosters.
		foreach (SpellKind spell in new[] { SpellKind.Joker, SpellKind.RemoveAllMummy, SpellKind.ShowAllBoardCards, SpellKind.RemoveAllLians, SpellKind.OpenAllLocks, SpellKind.RemoveAllLeafs })
		{
			var booster = Child(boosters, spell.ToString()).AddComponent<BoosterButton>();
			booster.spell = spell;
			booster.icon = Child(booster.gameObject, "Icon").AddComponent<UISprite>();
			booster.countPanel = Child(booster.gameObject, "CountPanel").AddComponent<UISprite>();
			booster.countLabel = Child(booster.gameObject, "Count").AddComponent<UILabel>();
		}
	}

	/// <summary>
	/// Callers set localPosition only after parenting, so the offsets above are relative to the
	/// parent object.
	/// </summary>
	private static GameObject Child(GameObject parent, string name)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Each goal is a child of Goals with a localized caption label and the typed WinCheck. Two
	/// empty children are passed to the check as completed and notCompleted.
	/// </summary>
	private static T Goal<T>(GameObject goals, string name, string caption) where T : WinCheck
	{
		GameObject goal = Child(goals, name);
		goal.AddComponent<UILabel>().text = Localization.Get(caption);
		var check = goal.AddComponent<T>();
		check.completed = Child(goal, "Completed");
		check.notCompleted = Child(goal, "NotCompleted");
		return check;
	}
}
