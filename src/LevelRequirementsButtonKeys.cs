/// <summary>
/// Keys needed: the keys the player has for the level against the requirement; a tap closes the
/// popup.
/// </summary>
public class LevelRequirementsButtonKeys : LevelRequirementsButton
{
	protected override bool IsSet(LevelRequirements requirements)
	{
		return requirements.IsKeys();
	}

	protected override string GetText(LevelRequirements requirements)
	{
		return string.Format(Localization.Get("keysPanelName"), ProgressLogic.GetKeys(level.Campaign, level.Index), requirements.GetKeys());
	}

	protected override void Act()
	{
		onAction();
	}
}
