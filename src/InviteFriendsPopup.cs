using System;

public class InviteFriendsPopup : IngamePopup
{
	public static void ShowPopup()
	{
		throw new NotImplementedException();
	}
}
