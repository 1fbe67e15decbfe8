/// <summary>
/// Level states Locked, Unlocked and Completed, with Unknown as the zero default.
/// </summary>
public enum LevelStatus
{
	Unknown,
	Locked,
	Unlocked,
	Completed,
}
