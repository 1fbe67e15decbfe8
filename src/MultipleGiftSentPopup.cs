using System;

/// <summary>
/// Tells the player gifts were sent to several friends.
/// </summary>
public class MultipleGiftSentPopup : IngamePopup
{
	public UILabel message;
	public UIButton closeButton;

	public static void ShowPopup(Action onClose)
	{
		var popup = PrefabLibrary.GetPreloadedPopup(typeof(MultipleGiftSentPopup)) as MultipleGiftSentPopup;
		popup.onClose = onClose;
		popup.StartAnimation();
	}

	protected override void ManualAwake()
	{
		message.text = Localization.Get("MultipleGiftSentPopupText");
		EventDelegate.Set(closeButton.onClick, Close);
	}
}
