/// <summary>
/// Invites the friends the payment service can invite.
/// </summary>
public class InviteFriendsPopup : IngamePopup
{
	public static void ShowPopup()
	{
		PrefabLibrary.GetPreloadedPopup(typeof(InviteFriendsPopup)).StartAnimation();
	}

	public void Invite()
	{
		The.paymentService.InviteFriends(The.paymentService.GetInvitableFriends());
		Close();
	}
}
