/// <summary>
/// Level difficulty categories, including Blocker and NewMechanics, with None at zero.
/// </summary>
public enum LevelDifficultyCategory
{
	None,
	Tutorial,
	Easy,
	Normal,
	Blocker,
	NewMechanics,
}
