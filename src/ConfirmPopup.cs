using System;

/// <summary>
/// A message with a close button, and a confirm button when a label and an action are given; confirm
/// closes the popup, then runs the action.
/// </summary>
public class ConfirmPopup : IngamePopup
{
	public UILabel Text;
	public UIButton ConfirmButton;
	public UILabel ConfirmLabel;

	public static void ShowPopup(string text, string confirmLabel, Action confirmAction = null, Action onClose = null)
	{
		var confirmPopup = PrefabLibrary.GetPreloadedPopup(typeof(ConfirmPopup)) as ConfirmPopup;
		confirmPopup.Text.text = text;
		bool withConfirm = !string.IsNullOrEmpty(confirmLabel) && confirmAction != null;
		NGUITools.SetActiveSelf(confirmPopup.ConfirmButton.gameObject, withConfirm);
		if (withConfirm)
		{
			confirmPopup.ConfirmLabel.text = confirmLabel;
			EventDelegate.Set(confirmPopup.ConfirmButton.onClick, delegate
			{
				confirmPopup.Close();
				confirmAction();
			});
		}
		confirmPopup.onClose = onClose;
		confirmPopup.StartAnimation();
	}
}
