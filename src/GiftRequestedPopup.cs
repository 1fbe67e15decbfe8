using System;

/// <summary>
/// Tells the player a gift was asked for.
/// </summary>
public class GiftRequestedPopup : IngamePopup
{
	public UILabel message;
	public UIButton closeButton;

	public static void ShowPopup(Action onClose)
	{
		var popup = PrefabLibrary.GetPreloadedPopup(typeof(GiftRequestedPopup)) as GiftRequestedPopup;
		popup.onClose = onClose;
		popup.StartAnimation();
	}

	protected override void ManualAwake()
	{
		message.text = Localization.Get("GiftRequestedPopupText");
		EventDelegate.Set(closeButton.onClick, Close);
	}
}
