using System;
using System.Collections.Generic;
using UnityEngine;

public class GameLogic : GameLogicAbstract
{
	public Deck deck;
	public Stash stash;
	public GameObject topPosition;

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

	public void ActivateDeck()
	{
		throw new NotImplementedException();
	}

	public void AddScore(int score, GameObject source, ColorKind color)
	{
		throw new NotImplementedException();
	}

	public void AfterMove()
	{
		throw new NotImplementedException();
	}

	public void CreateDeckCard()
	{
		throw new NotImplementedException();
	}

	public GameObject CreateHighlightPrefab(GameObject card)
	{
		throw new NotImplementedException();
	}

	public int GetValueDiff(ValueKind a, ValueKind b)
	{
		throw new NotImplementedException();
	}

	public bool HasDeck()
	{
		throw new NotImplementedException();
	}

	public static bool IsInputEnabled()
	{
		throw new NotImplementedException();
	}

	public bool IsInputLocked()
	{
		throw new NotImplementedException();
	}

	public bool IsReady()
	{
		throw new NotImplementedException();
	}

	public void Lock()
	{
		throw new NotImplementedException();
	}

	public void OnBlueCardCollected(CardObject card)
	{
		throw new NotImplementedException();
	}

	public void OnCardUse()
	{
		throw new NotImplementedException();
	}

	public void OnGoldCardCollected(CardObject card)
	{
		throw new NotImplementedException();
	}

	public void OnGreenCardCollected(int liansColor)
	{
		throw new NotImplementedException();
	}

	public void OnKeyCollected(LockColor key)
	{
		throw new NotImplementedException();
	}

	public void Unlock()
	{
		throw new NotImplementedException();
	}
}
