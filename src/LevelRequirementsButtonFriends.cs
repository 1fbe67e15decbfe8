/// <summary>
/// Friends needed: the player's friends against the requirement; a tap opens the invite popup.
/// </summary>
public class LevelRequirementsButtonFriends : LevelRequirementsButton
{
	protected override bool IsSet(LevelRequirements requirements)
	{
		return requirements.IsFriends();
	}

	protected override string GetText(LevelRequirements requirements)
	{
		return string.Format(Localization.Get("friendsPanelName"), Friends.GetFriendsCount(), requirements.GetFriends());
	}

	protected override void Act()
	{
		InviteFriendsPopup.ShowPopup();
	}
}
