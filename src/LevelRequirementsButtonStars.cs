/// <summary>
/// Stars needed: the player's total against the requirement; a tap plays the first level not
/// completed yet, to earn more.
/// </summary>
public class LevelRequirementsButtonStars : LevelRequirementsButton
{
	protected override bool IsSet(LevelRequirements requirements)
	{
		return requirements.IsStars();
	}

	protected override string GetText(LevelRequirements requirements)
	{
		return string.Format(Localization.Get("starsPanelName"), ProgressLogic.GetTotalStars(), requirements.GetStars());
	}

	protected override void Act()
	{
		onAction();
		The.scenesLogic.LoadIncompletedLevel();
	}
}
