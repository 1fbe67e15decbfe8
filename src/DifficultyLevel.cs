/// <summary>
/// Difficulty levels from Easy to Insane, with None as zero.
/// </summary>
public enum DifficultyLevel
{
	None,
	Easy,
	Normal,
	Hard,
	Insane
}
