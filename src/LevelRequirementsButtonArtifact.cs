/// <summary>
/// An artifact needed: its ruby price against the player's rubies; a tap buys it, or opens the
/// ruby shop when the rubies are short.
/// </summary>
public class LevelRequirementsButtonArtifact : LevelRequirementsButton
{
	protected override bool IsSet(LevelRequirements requirements)
	{
		return requirements.IsArtifact();
	}

	protected override string GetText(LevelRequirements requirements)
	{
		return string.Format(Localization.Get("artifactPanelName"), requirements.GetArtifact(), Wealth.Get(WealthType.RUBIES), The.rubySetup.LevelUnlockPrice);
	}

	protected override void Act()
	{
		if (Wealth.BuyArtifactForRubies(The.rubySetup.LevelUnlockPrice, level.requirements.GetArtifact()))
		{
			onAction();
		}
		else
		{
			BuyScreenNew.ShowPopup(onClose);
		}
	}
}
