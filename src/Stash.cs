/*
 * Holds at most one card: a click on an empty stash takes the top card when a deck exists, and
 * otherwise returns the held card to the top.
 */
using UnityEngine;

public class Stash : MonoBehaviour {

	internal CardObject current;

	public void OnMouseDown()
	{
		if (The.gameLogic.IsInputLocked()) return;
		
		if(current == null)
		{
			MoveToStash();
		}
		else
		{
			Unstash();
		}
	}

	public void Unstash()
	{
		SoundUtils.PlaySound(SoundFxManager.instance.unstash);
		current.MoveToTop();
		// Cleared so that the next click stashes again rather than unstashing.
		current = null;
		The.gameLogic.AfterMove();
	}

	public void MoveToStash()
	{
		if (The.gameLogic.HasDeck() && GameLogic.IsInputEnabled())
		{
			SoundUtils.PlaySound(SoundFxManager.instance.stash);
			current = The.gameLogic.top;
			current.MoveTo(transform.localPosition, 0, true);
			The.gameLogic.CreateDeckCard();
			The.gameLogic.AfterMove();
		}
	}
}
