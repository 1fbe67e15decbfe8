/// <summary>
/// Active when the level requires a positive card count; reports a remaining-cards loss while the
/// board holds fewer cards before the game ends, and wins otherwise.
/// </summary>
public class NeedRemainingBoardCardsCheck : WinCheck {
	// Methods
	public NeedRemainingBoardCardsCheck () {}
	public override bool IsSet() { return The.level.needRemainingBoardCards > 0; }
	public override bool IsWinningState() { return IsLosingState () == LostCondition.None; }
	public override LostCondition IsLosingState() { return The.gameLogic.boardCards.Count >= The.level.needRemainingBoardCards || The.gameLogic.gameEnded ? LostCondition.None : LostCondition.RemainingCards; }
}
