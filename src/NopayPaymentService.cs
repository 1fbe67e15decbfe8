// Stands in for the partners' login services as well: a login through Facebook or Google+ reaches
// no partner, it only authorizes with the game server under that partner's name.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The payment service of the Nopay partner (a desktop player): no real-money purchases, no
/// partner friends; the player is authorized by device, or by the login stored in prefs, and may log
/// in through another supported partner (loginPartner).
/// </summary>
public class NopayPaymentService : AbstractPaymentService
{
	public PartnerKind loginPartner = PartnerKind.Nopay;
	private string userId;

	public override PartnerKind GetCurrentPartnerKind()
	{
		return loginPartner;
	}

	public override void Init(string userid)
	{
		base.Init(userid);
		userId = userid;
	}

	public override AuthRequest GetAuthRequest()
	{
		return new AuthRequest
		{
			deviceId = userId,
			partner = loginPartner.ToString(),
			email = Prefs.GetString(PrefsKind.login),
			password = Prefs.GetString(PrefsKind.password)
		};
	}

	public override void Auth(string userID)
	{
		userId = userID;
		StartCoroutine(RequestAuthCoroutine(GetAuthRequest()));
	}

	public override void InviteFriends(List<FriendInfo> friendList)
	{
		Debug.Log("Nopay has no friends to invite");
	}

	public override string GetPartnerName()
	{
		return loginPartner.ToString();
	}

	public override void OverwriteUserId(string userid)
	{
		userId = userid;
	}

	public override void Purchase(PurchaseKind type)
	{
		Debug.LogWarning("Purchase of " + type + " refused: Nopay takes no real money");
	}

	public override void OnFirstRun()
	{
	}

	public override void SyncFriends(string syncData)
	{
		Debug.Log("Nopay has no friends to sync");
	}

	public override void OnAuthorized()
	{
		Debug.Log("Authorized with " + loginPartner + " as " + GetClientId());
		LoginButtons.SyncAllLoginButtons();
	}

	public override Language GetDefaultLanguage()
	{
		return The.config.defaultLanguage;
	}

	/// <summary>
	/// The player's id on the server; empty until authorized.
	/// </summary>
	public override string GetClientId()
	{
		return global::Auth.loginData != null ? global::Auth.loginData.loginToken.userId : string.Empty;
	}

	/// <summary>
	/// The wealth is kept in the local progress, so a change reported from outside is only logged.
	/// </summary>
	public override void OnWealthChanged(WealthType type, int newValue, int delta, TransactionType txType, DateTime updateTime)
	{
		Debug.Log("Wealth " + type + " changed by " + delta + " to " + newValue + " (" + txType + ")");
	}

	/// <summary>
	/// A desktop player gets no page parameters; a given user id replaces the device's.
	/// </summary>
	public override void ParseParams(string userid = "")
	{
		if (!string.IsNullOrEmpty(userid))
		{
			OverwriteUserId(userid);
		}
	}

	public override void IncomeTimerEnded(WealthType wealthType)
	{
		Debug.Log("Income timer ended: " + wealthType);
	}

	/// <summary>
	/// Logged in through another partner than Nopay.
	/// </summary>
	public override bool CanLogout()
	{
		return loginPartner != The.partnerSetup.partner;
	}

	/// <summary>
	/// Registered on the server.
	/// </summary>
	public override bool CanUnregister()
	{
		return global::Auth.currentAuth != null;
	}
}
