/// <summary>
/// Rubies needed: the player's rubies against the requirement; a tap opens the ruby shop.
/// </summary>
public class LevelRequirementsButtonRuby : LevelRequirementsButton
{
	protected override bool IsSet(LevelRequirements requirements)
	{
		return requirements.IsRuby();
	}

	protected override string GetText(LevelRequirements requirements)
	{
		return string.Format(Localization.Get("rubyPanelName"), Wealth.Get(WealthType.RUBIES), requirements.GetRuby());
	}

	protected override void Act()
	{
		BuyScreenNew.ShowPopup(onClose);
	}
}
