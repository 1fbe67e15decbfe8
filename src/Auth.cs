using System;

public static class Auth
{
	public static AuthData currentAuth;
	public static LoginData loginData;

	public static bool CanLogin()
	{
		throw new NotImplementedException();
	}

	public static bool CanLoginWithFacebook()
	{
		throw new NotImplementedException();
	}

	public static bool CanLoginWithGoogle()
	{
		throw new NotImplementedException();
	}

	public static bool CanLoginWithKakao()
	{
		throw new NotImplementedException();
	}

	public static bool CanLoginWithOk()
	{
		throw new NotImplementedException();
	}

	public static bool CanLogout()
	{
		throw new NotImplementedException();
	}

	public static bool CanUnregister()
	{
		throw new NotImplementedException();
	}

	public static bool CanLoginWith(PartnerKind kind)
	{
		throw new NotImplementedException();
	}

	public static string GetClientUid()
	{
		throw new NotImplementedException();
	}

	public static PartnerKind GetCurrentPartnerKind()
	{
		throw new NotImplementedException();
	}

	public static void Logout()
	{
		throw new NotImplementedException();
	}

	public static void SetReady()
	{
		throw new NotImplementedException();
	}

	public static void Unregister()
	{
		throw new NotImplementedException();
	}
}
