/*
 * Builds the Menu scene in code. LoginButtons gets its labels, a login panel whose table holds one
 * PartnerLoginButton per listed partner, and logout, unregister and leaderboards buttons. It is
 * then given a level. A config panel, leaderboard and achievement buttons, and gift and share
 * buttons follow; the last two call the payment service directly from their click handlers.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>The objects of the Menu scene: the login buttons, the settings panel, the leaderboards
/// and achievements buttons, and gift and share buttons.</summary>
internal static class MenuScene
{
	internal static void Build()
	{
		var buttons = new GameObject("LoginButtons").AddComponent<LoginButtons>();
		buttons.CurrentAuthLong = Child(buttons.gameObject, "CurrentAuthLong").AddComponent<UILabel>();
		buttons.ClientId = Child(buttons.gameObject, "ClientId").AddComponent<UILabel>();
		buttons.loginButtonPanel = Child(buttons.gameObject, "LoginPanel");
		buttons.table = Child(buttons.loginButtonPanel, "Table").AddComponent<UITable>();
		buttons.partnerButtons = new List<PartnerLoginButton>();
		// Three partner buttons are made, each named after its PartnerKind and added to
		// partnerButtons in the order Nopay, Facebook, GooglePlus.
		foreach (PartnerKind partner in new[] { PartnerKind.Nopay, PartnerKind.Facebook, PartnerKind.GooglePlus })
		{
			var button = Child(buttons.table.gameObject, partner.ToString()).AddComponent<PartnerLoginButton>();
			button.partner = partner;
			button.button = button.gameObject.AddComponent<UIButton>();
			button.label = Child(button.gameObject, "Label").AddComponent<UILabel>();
			buttons.partnerButtons.Add(button);
		}
		// The logout button sits under its own panel, while the unregister and leaderboards
		// buttons hang straight off LoginButtons.
		buttons.logoutButtonPanel = Child(buttons.gameObject, "LogoutPanel");
		buttons.logoutButton = Child(buttons.logoutButtonPanel, "Logout").AddComponent<UIButton>();
		buttons.unregisterButton = Child(buttons.gameObject, "Unregister").AddComponent<UIButton>();
		buttons.leaderBoardsButton = Child(buttons.gameObject, "Leaderboards").AddComponent<UIButton>();
		// When no level is set, level 1 of the first campaign is passed instead, the same fallback
		// that the Game and Editor scenes use.
		buttons.SetLevelConfig(The.levelAbstract ?? The.campaigns.GetLevelByIndex(Campaign.FirstCampaign, 1, true));

		var config = new GameObject("ConfigPanel").AddComponent<ConfigPanel>();
		config.version = Child(config.gameObject, "Version").AddComponent<UILabel>();
		new GameObject("LeaderboardsButton").AddComponent<LeaderboardsButton>();
		new GameObject("AchievementsButton").AddComponent<AchievementsButton>();

		// Wired as the scene's buttons are in the inspector.
		EventDelegate.Set(new GameObject("GiftButton").AddComponent<UIButton>().onClick, delegate
		{
			// Each click copies the current friends into a new list and requests a life gift for
			// all of them.
			The.paymentService.GiveGiftRequest(new List<FriendInfo>(Friends.GetFriends()), GiftType.LIFE, string.Empty, false, null);
		});
		EventDelegate.Set(new GameObject("ShareButton").AddComponent<UIButton>().onClick, delegate
		{
			The.paymentService.CallStreamPublish(new ShareObject { title = Localization.Get("ShareTitle"), message = Localization.Get("ShareMessage"), imageUrl = string.Empty }, false);
		});
	}

	private static GameObject Child(GameObject parent, string name)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}
}
