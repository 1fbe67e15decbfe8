/// <summary>
/// Lost condition reasons after None, including TimeOut, MovesOut and ManualLost.
/// </summary>
public enum LostCondition
{
	None,
	TimeOut,
	MovesOut,
	ManualLost,
	RemainingCards,
	CardsInRow
}
