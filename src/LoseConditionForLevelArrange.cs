/// <summary>
/// Holds the same None, Moves and Time values as LoseCondition, as a separate type.
/// </summary>
public enum LoseConditionForLevelArrange
{
	None,
	Moves,
	Time,
}
