using UnityEngine;

/// <summary>
/// The player's authorization with the lobby server and what the current payment service allows.
/// </summary>
public static class Auth
{
	public static AuthData currentAuth;
	public static LoginData loginData;
	private static bool ready;

	/// <summary>
	/// Not logged in through a social partner, so a partner login may be offered.
	/// </summary>
	public static bool CanLogin()
	{
		return !CanLogout();
	}

	public static bool CanLoginWithFacebook()
	{
		return The.paymentService.CanLoginWithFacebook();
	}

	public static bool CanLoginWithGoogle()
	{
		return The.paymentService.CanLoginWithGoogle();
	}

	public static bool CanLoginWithKakao()
	{
		return The.paymentService.CanLoginWithKakao();
	}

	public static bool CanLoginWithOk()
	{
		return The.paymentService.CanLoginWithOk();
	}

	public static bool CanLogout()
	{
		return The.paymentService.CanLogout();
	}

	public static bool CanUnregister()
	{
		return The.paymentService.CanUnregister();
	}

	/// <summary>
	/// A supported partner other than the one logged in with.
	/// </summary>
	public static bool CanLoginWith(PartnerKind kind)
	{
		return kind != GetCurrentPartnerKind() && The.paymentService.CanLoginWith(kind);
	}

	public static string GetClientUid()
	{
		return The.paymentService.GetClientId();
	}

	/// <summary>
	/// The detected partner until the loader has created the payment service (the logo's Awake
	/// asks before that).
	/// </summary>
	public static PartnerKind GetCurrentPartnerKind()
	{
		if (The.paymentService == null)
		{
			return The.partnerSetup.partner;
		}
		return The.paymentService.GetCurrentPartnerKind();
	}

	/// <summary>
	/// Back to the detected partner's login, authorized again.
	/// </summary>
	public static void Logout()
	{
		The.paymentService.Logout();
		Integration.SwitchPaymentSystem(The.partnerSetup.partner);
	}

	/// <summary>
	/// Authorized, or let in to play without authorization.
	/// </summary>
	public static bool IsReady()
	{
		return ready || currentAuth != null;
	}

	public static void SetReady()
	{
		if (!ready && currentAuth == null)
		{
			Debug.Log("Auth ready: playing without authorization");
		}
		ready = true;
	}

	/// <summary>
	/// Drops the authorization, as a new payment service starts without one.
	/// </summary>
	public static void Clear()
	{
		currentAuth = null;
		loginData = null;
		ready = false;
	}

	/// <summary>
	/// Takes the device off the server's push list and forgets the stored login.
	/// </summary>
	public static void Unregister()
	{
		The.paymentService.Unregister(delegate
		{
			Server.SendPostRequest(UnregisterGCMRequest.CreateRequest(), request => Debug.Log("GCM unregistered: " + request.www.ResponseText()));
			Prefs.DeleteKey(PrefsKind.login);
			Prefs.DeleteKey(PrefsKind.password);
			Clear();
			Debug.Log("Unregistered");
		});
	}
}
