using System;

public class BuyScreenNew : IngamePopup
{
	public static void ShowPopup(Action onClose = null)
	{
		throw new NotImplementedException();
	}
}
