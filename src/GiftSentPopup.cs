/*
 * Shows the preloaded gift-sent popup with onClose attached; its text and close button are set on
 * the first show only.
 */
using System;

/// <summary>
/// Tells the player a gift was sent.
/// </summary>
public class GiftSentPopup : IngamePopup
{
	public UILabel message;
	public UIButton closeButton;

	public static void ShowPopup(Action onClose)
	{
		var popup = PrefabLibrary.GetPreloadedPopup(typeof(GiftSentPopup)) as GiftSentPopup;
		popup.onClose = onClose;
		popup.StartAnimation();
	}

	/// <summary>
	/// Runs once, from the first StartAnimation, so the label and button are set up a single time.
	/// </summary>
	protected override void ManualAwake()
	{
		message.text = Localization.Get("GiftSentPopupText");
		EventDelegate.Set(closeButton.onClick, Close);
	}
}
