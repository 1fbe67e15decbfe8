using System;

/// <summary>
/// The login buttons; once the player is logged in the popup closes and runs onLogin.
/// </summary>
public class LoginPopup : IngamePopup
{
	public LoginButtons loginButtons;

	private Action onLogin;

	public static void ShowPopup(Action onLogin)
	{
		var loginPopup = PrefabLibrary.GetPreloadedPopup(typeof(LoginPopup)) as LoginPopup;
		loginPopup.onLogin = onLogin;
		loginPopup.loginButtons.callback = loginPopup.CheckLogin;
		loginPopup.StartAnimation();
	}

	private void CheckLogin()
	{
		if (gameObject.activeSelf && !Auth.CanLogin())
		{
			Close();
			if (onLogin != null)
			{
				onLogin();
			}
		}
	}
}
