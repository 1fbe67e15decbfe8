using System;

public class GiftSentPopup : IngamePopup
{
	public static void ShowPopup(Action onClose)
	{
		throw new NotImplementedException();
	}
}
