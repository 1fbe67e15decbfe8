using System;

public class GiftRequestedPopup : IngamePopup
{
	public static void ShowPopup(Action onClose)
	{
		throw new NotImplementedException();
	}
}
