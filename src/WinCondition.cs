/// <summary>
/// Win condition kinds: None at zero, or Scores.
/// </summary>
public enum WinCondition
{
	None,
	Scores,
}
