using System;

public class LoginPopup : IngamePopup
{
	public static void ShowPopup(Action onLogin)
	{
		throw new NotImplementedException();
	}
}
