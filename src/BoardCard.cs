/// <summary>
/// A card dealt on the board. It plays while uncovered and free of locks, vines and leaves; a
/// mummy is shaken off by the first click that could play the card, and the next such click plays
/// it.
/// </summary>
public class BoardCard : CardObject
{
	public override bool CanBeActivated()
	{
		return !IsCovered() && config.locks == LockColor.None && !config.lians && config.leafs == 0;
	}

	public override void Activate()
	{
		if (config.mummy)
		{
			UnlockMummy();
			The.gameLogic.AfterMove();
			return;
		}
		base.Activate();
		UseCard();
		MoveToTop();
		foreach (CardObject victim in victims)
		{
			victim.RemoveCover(this);
		}
		The.gameLogic.AfterMove();
	}
}
