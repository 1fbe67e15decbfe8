using System;

public class ConfirmPopup : IngamePopup
{
	public static void ShowPopup(string text, string confirmLabel, Action confirmAction = null, Action onClose = null)
	{
		throw new NotImplementedException();
	}
}
