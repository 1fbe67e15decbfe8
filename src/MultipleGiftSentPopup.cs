using System;

public class MultipleGiftSentPopup : IngamePopup
{
	public static void ShowPopup(Action onClose)
	{
		throw new NotImplementedException();
	}
}
