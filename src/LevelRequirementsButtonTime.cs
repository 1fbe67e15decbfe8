using System;

/// <summary>
/// Hours to wait after the level before: the time left, or the hours when that level is not
/// completed yet; a tap closes the popup.
/// </summary>
public class LevelRequirementsButtonTime : LevelRequirementsButton
{
	protected override bool IsSet(LevelRequirements requirements)
	{
		return requirements.IsTime();
	}

	protected override string GetText(LevelRequirements requirements)
	{
		long opensAt = requirements.GetTime(level.Campaign, level.Index);
		TimeSpan left = opensAt == 0 ? TimeSpan.FromHours(requirements.hours)
			: TimeSpan.FromSeconds(Math.Max(0, opensAt - Utils.GetUnixTime()));
		return string.Format(Localization.Get("timePanelName"), string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds));
	}

	protected override void Act()
	{
		onAction();
	}
}
