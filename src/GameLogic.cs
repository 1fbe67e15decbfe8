using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays The.level: deals the board and the deck, counts score, streak and time, and ends the
/// level when a goal is lost, the board is cleared (down to needRemainingBoardCards), no move is
/// left or the time is up.
/// </summary>
public class GameLogic : GameLogicAbstract
{
	/// <summary>
	/// A card covers a card of lower z that lies less than a card's size away on both axes.
	/// </summary>
	private const float CardWidth = 1f;
	private const float CardHeight = 1.4f;

	public Deck deck;
	public Stash stash;
	public GameObject topPosition;
	public GameObject board;
	public GameObject pile;
	public UILabel topLabel;
	public UILabel deckLabel;
	public UILabel stashLabel;
	public UILabel streakLabel;

	public List<CardObject> boardCards = new List<CardObject>();
	public List<CardObject> trash = new List<CardObject>();
	public CardObject top;

	public int totalCards;
	public int leftCards;
	public int[] leftGreenCards;

	public int score;
	public int currentCardsInRow;
	public int maxCardsInRow;

	public float TimeLimit;
	public float passedTime;
	public bool gameEnded;

	public int moveProcessCount;

	private int deckIndex;
	private int lockCount;
	private WinCheck[] checks;

	private void Start()
	{
		LevelConfig level = The.level;
		TimeLimit = level.TimeLimit;
		leftGreenCards = new int[CardObject.MaxLiansColors];
		foreach (CardConfig config in level.board)
		{
			if (config.green)
			{
				leftGreenCards[config.liansColor]++;
			}
		}
		foreach (CardConfig config in level.board)
		{
			CardObject card = GamePrefabs.instance.CreateCard<NormalCard>(board);
			// A copy, so the cached level stays as it was dealt.
			card.ManualStart(CardConfig.Deserialize(config.Serialize()));
			boardCards.Add(card);
		}
		foreach (CardObject card in boardCards)
		{
			foreach (CardObject other in boardCards)
			{
				Vector3 a = card.config.position;
				Vector3 b = other.config.position;
				if (b.z > a.z && Math.Abs(b.x - a.x) < CardWidth && Math.Abs(b.y - a.y) < CardHeight)
				{
					card.AddCover(other);
					other.victims.Add(card);
				}
			}
		}
		foreach (CardObject card in boardCards)
		{
			if (card.IsCovered())
			{
				card.Repaint();
			}
		}
		totalCards = level.board.Count + level.deck.Count;
		checks = GetComponentsInChildren<WinCheck>();
		foreach (WinCheck check in checks)
		{
			NGUITools.SetActive(check.gameObject, check.IsSet());
		}
		checks = Array.FindAll(checks, check => check.IsSet());
		SoundUtils.PlaySound(SoundFxManager.instance.startGame);
		CreateDeckCard();
		AfterMove();
	}

	private void Update()
	{
		if (gameEnded)
		{
			return;
		}
		passedTime += Time.deltaTime;
		if (TimeLimit > 0 && passedTime >= TimeLimit)
		{
			EndGame(false, LostCondition.TimeOut);
		}
	}

	/// <summary>
	/// Plays the next deck card onto the top: the streak breaks, leaves regrow and rotating cards
	/// turn.
	/// </summary>
	public void ActivateDeck()
	{
		if (!HasDeck())
		{
			return;
		}
		currentCardsInRow = 0;
		SoundUtils.PlaySound(SoundFxManager.instance.moveFromDeckToTop);
		CreateDeckCard();
		foreach (CardObject card in boardCards)
		{
			card.OnUseCardFromDeck();
		}
		AfterMove();
	}

	public void AddScore(int score, GameObject source, ColorKind color)
	{
		this.score += score;
	}

	/// <summary>
	/// Runs after every move: refreshes the labels and goals, then ends the level when a goal is
	/// lost, the board is down to needRemainingBoardCards or no move is left (won when every goal
	/// is met).
	/// </summary>
	public void AfterMove()
	{
		leftCards = boardCards.Count;
		foreach (CardObject card in boardCards)
		{
			// Leaves, vines and mummies change without a repaint.
			card.name = card.ToString();
		}
		top.transform.SetParent(pile.transform);
		topLabel.text = top.ToString();
		deckLabel.text = (The.level.deck.Count - deckIndex).ToString();
		stashLabel.text = stash.current != null ? stash.current.ToString() : string.Empty;
		streakLabel.text = currentCardsInRow.ToString();
		foreach (WinCheck check in checks)
		{
			check.Sync();
		}
		if (gameEnded)
		{
			return;
		}
		foreach (WinCheck check in checks)
		{
			LostCondition lost = check.IsLosingState();
			if (lost != LostCondition.None)
			{
				EndGame(false, lost);
				return;
			}
		}
		if (boardCards.Count <= The.level.needRemainingBoardCards || (!HasDeck() && stash.current == null && !boardCards.Exists(card => card.CanBeActivated())))
		{
			EndGame(Array.TrueForAll(checks, check => check.IsWinningState()), LostCondition.MovesOut);
		}
	}

	/// <summary>
	/// Deals the next deck card to the top.
	/// </summary>
	public void CreateDeckCard()
	{
		PutOnTop(The.level.deck[deckIndex++]);
	}

	/// <summary>
	/// A booster's spell: the Joker goes on top as one from the deck does; the others free, open or
	/// turn up every board card they concern.
	/// </summary>
	public void CastSpell(SpellKind spell)
	{
		if (spell == SpellKind.Joker)
		{
			PutOnTop(ValueKind.Joker);
		}
		foreach (CardObject card in boardCards)
		{
			switch (spell)
			{
				case SpellKind.RemoveAllMummy:
					card.UnlockMummy();
					break;
				case SpellKind.RemoveAllLians:
					if (card.config.lians)
					{
						card.RemoveLiansRaw();
					}
					break;
				case SpellKind.OpenAllLocks:
					if (card.config.locks != LockColor.None)
					{
						card.UnlockLockRaw();
					}
					break;
				case SpellKind.RemoveAllLeafs:
					if (card.config.leafs > 0)
					{
						card.RemoveLeafs();
					}
					break;
				case SpellKind.ShowAllBoardCards:
					if (!card.config.visible)
					{
						card.Show();
					}
					break;
			}
		}
		AfterMove();
	}

	private void PutOnTop(ValueKind value)
	{
		CardObject card = GamePrefabs.instance.CreateCard<DeckCard>(pile);
		card.ManualStart(new CardConfig { value = value, visible = true, position = deck.transform.localPosition });
		card.MoveToTop();
	}

	public GameObject CreateHighlightPrefab(GameObject card)
	{
		return NGUITools.AddChild(card, GamePrefabs.instance.highlight);
	}

	/// <summary>
	/// Distance of two values in the ring 2..Ace, where Ace and 2 are neighbours.
	/// </summary>
	public int GetValueDiff(ValueKind a, ValueKind b)
	{
		int diff = Math.Abs(a - b);
		return Math.Min(diff, 13 - diff);
	}

	public bool HasDeck()
	{
		return deckIndex < The.level.deck.Count;
	}

	/// <summary>
	/// Off while a popup is shown.
	/// </summary>
	public static bool IsInputEnabled()
	{
		return !IngamePopup.PopupsShown();
	}

	/// <summary>
	/// Locked while a card that blocks input moves, and for good once the level has ended.
	/// </summary>
	public bool IsInputLocked()
	{
		return lockCount > 0 || gameEnded;
	}

	public bool IsReady()
	{
		return !IsInputLocked();
	}

	public void Lock()
	{
		lockCount++;
	}

	public void OnBlueCardCollected(CardObject card)
	{
		SoundUtils.PlaySound(SoundFxManager.instance.blueCardTaken);
	}

	/// <summary>
	/// A board card was played: the streak grows and every leaf-covered card loses a leaf.
	/// </summary>
	public void OnCardUse()
	{
		currentCardsInRow++;
		maxCardsInRow = Math.Max(maxCardsInRow, currentCardsInRow);
		SoundUtils.PlaySound(SoundFxManager.instance.takeCard);
		foreach (CardObject card in boardCards)
		{
			card.OnUseCardFromBoard();
		}
	}

	public void OnGoldCardCollected(CardObject card)
	{
		SoundUtils.PlaySound(SoundFxManager.instance.goldCardTaken);
	}

	/// <summary>
	/// The vines of the green card's colour count down and fall when the last such card is taken.
	/// </summary>
	public void OnGreenCardCollected(int liansColor)
	{
		leftGreenCards[liansColor]--;
		SoundUtils.PlaySound(SoundFxManager.instance.greenCardTaken);
		foreach (CardObject card in boardCards)
		{
			card.UnlockLians(liansColor, leftGreenCards[liansColor]);
		}
	}

	public void OnKeyCollected(LockColor key)
	{
		SoundUtils.PlaySound(SoundFxManager.instance.keyCardTaken);
		foreach (CardObject card in boardCards)
		{
			card.UnlockLock(key);
		}
	}

	public void Unlock()
	{
		lockCount--;
	}

	/// <summary>
	/// A won level scores the cards left (ScoresConfig) and is recorded; then the world map opens.
	/// </summary>
	private void EndGame(bool won, LostCondition condition)
	{
		gameEnded = true;
		LevelConfig level = The.level;
		if (!won)
		{
			Debug.Log("Level " + level.Campaign + " " + level.Index + " lost: " + condition);
			SoundUtils.PlaySound(SoundFxManager.instance.lose);
			The.scenesLogic.LoadWorldMap();
			return;
		}
		for (int i = deckIndex; i < level.deck.Count; i++)
		{
			score += level.deck[i] == ValueKind.Joker ? ScoresConfig.LeftDeckJokerCard : ScoresConfig.LeftDeckCard;
		}
		score += boardCards.Count * ScoresConfig.LeftBoardCard;
		Debug.Log("Level " + level.Campaign + " " + level.Index + " won with score " + score);
		SoundUtils.PlaySound(SoundFxManager.instance.win);
		SaveWin(level);
		The.scenesLogic.LoadWorldMap();
	}

	/// <summary>
	/// Keeps the best score and stars, marks the level completed and unlocks the next one unless it
	/// has requirements to open; after a campaign's last level the next campaign opens.
	/// </summary>
	private void SaveWin(LevelConfig level)
	{
		CampaignProgress campaignProgress = The.progress.GetCampaignProgress(level.Campaign);
		LevelProgress levelProgress;
		if (!campaignProgress.levelProgress.TryGetValue(level.Index, out levelProgress))
		{
			levelProgress = new LevelProgress();
			campaignProgress.levelProgress.Add(level.Index, levelProgress);
		}
		levelProgress.MaxScores = Math.Max(levelProgress.MaxScores, score);
		levelProgress.stars = Math.Max(levelProgress.stars, ProgressLogic.GetStars(level.Campaign, level.Index, score));
		if (levelProgress.state != LevelStatus.Completed)
		{
			levelProgress.state = LevelStatus.Completed;
			levelProgress.completionTime = Utils.GetUnixTime();
		}
		CampaignLevelIndex next = CampaignLevelIndex.GetNextLevelConfig(level);
		if (next != null && (next.campaign != level.Campaign || !ProgressLogic.IsLevelWithRequirements(The.campaigns.GetLevelByIndex(next.campaign, next.levelIndex, true))))
		{
			The.progress.GetCampaignProgress(next.campaign).UnlockLevel(next.levelIndex);
		}
		Prefs.SaveProgress();
		if (LeaderboardAchievementService.instance != null)
		{
			LeaderboardAchievementService.PublishScore(level.Campaign.ToString(), level.Index, score);
			LeaderboardAchievementService.UnlockAchievement(level.Campaign.ToString(), level.Index);
		}
	}
}
