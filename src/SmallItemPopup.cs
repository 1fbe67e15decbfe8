/*
 * Shows a small popup with an item sprite, an optional header, a description, an optional confirm
 * button and a close button. Every ShowPopup overload ends in the full one. That overload fills
 * the preloaded prefab through SetItem and starts it. When no prefab exists, it falls back to
 * ConfirmPopup with the description, or the header if the description is empty. SetItem decides
 * which parts are visible and lays the buttons out again.
 */
using UnityEngine;

public class SmallItemPopup : IngamePopup {
    public UILabel PopupName;
    public UILabel PopupDescr;
    public UISprite PopupItem;
    public UIButton ConfirmButton;
    public UILabel ConfirmLabel;
    public UILabel CancelLabel;
    public UIButton CancelButton;
    public UIGrid ButtonGrid;
    public PanelHeader HeaderPanel;
	
	public void SetItem (string spriteName, string popupHeader, string popupDescr, string closeLabel, string confirmLabel, System.Action confirmAction) {
        PopupItem.spriteName = spriteName;
        PopupItem.MakePixelPerfect();

        // A lone header becomes the description: header "You got gold" with an empty description
        // shows that text in the description label and hides the header.
        if (string.IsNullOrEmpty(popupDescr)
            && !string.IsNullOrEmpty(popupHeader)) {
            popupDescr = popupHeader;
            popupHeader = string.Empty;
        }

        // The full ShowPopup passes an empty closeLabel by default, which lands here and becomes
        // the localized Close.
        if (string.IsNullOrEmpty(closeLabel)) {
            closeLabel = Localization.Get("Close");
        }

        // Header panel and name label are shown only when a header is left after the swap above.
        if (string.IsNullOrEmpty(popupHeader)) {
            if (HeaderPanel != null) {
				NGUITools.SetActive(HeaderPanel.gameObject, false);
            }
            if (PopupName != null) {
                NGUITools.SetActive(PopupName.gameObject, false);
            }
        } else {
            if (HeaderPanel != null) {
                NGUITools.SetActive(HeaderPanel.gameObject, true);
            }
            if (PopupName != null) {
                NGUITools.SetActive(PopupName.gameObject, true);
            }
        }

        if (PopupName != null) {
            PopupName.text = popupHeader;
        }

        if (PopupDescr != null) {
            PopupDescr.text = popupDescr;
        }

        if (ConfirmButton != null) {
            // The confirm button is only shown when both a label and an action are given.
            if (!string.IsNullOrEmpty(confirmLabel) && confirmAction != null) {
                NGUITools.SetActive(ConfirmButton.gameObject, true);
                ConfirmLabel.text = confirmLabel;
                // EventDelegate.Set replaces earlier handlers, so a reused popup keeps only the
                // latest action; the popup is cancelled before that action runs.
                EventDelegate.Set(ConfirmButton.onClick, () => {
                    Cancel();
                    if (confirmAction != null) {
                        confirmAction.Invoke();
                    }
                });
            } else {
                NGUITools.SetActive(ConfirmButton.gameObject, false);
            }
        }

        if (CancelLabel != null) {
            CancelLabel.text = closeLabel;
        }

        // Re-lays out the grid after the confirm button may have been shown or hidden.
        if (ButtonGrid != null) {
            ButtonGrid.Reposition();
        }
    }

    public static void ShowPopup(Icons icon, string headerText, System.Action onClose = null) {
        // Resolves the icon to its normal-size sprite name.
        ShowPopup(IconsHelper.Get(icon, IconSize.Normal), headerText, onClose);
    }

    public static void ShowPopup(string spriteName, string headerText, System.Action onClose = null) {
        // Header only: no description, no confirm button, and a close button labelled with the
        // localized Close.
        ShowPopup(spriteName, headerText, string.Empty, string.Empty, null, Localization.Get("Close"), onClose);
    }

    public static void ShowPopup(string spriteName, string headerText, string popupDescr, string confirmLabel = "", System.Action confirmAction = null, string closeLabel = "", System.Action onClose = null) {
        if (PrefabLibrary.PopupExists(typeof(SmallItemPopup))) {
            var smallItemPopup = PrefabLibrary.GetPreloadedPopup(typeof(SmallItemPopup)) as SmallItemPopup;
            smallItemPopup.SetItem(spriteName, headerText, popupDescr, closeLabel, confirmLabel, confirmAction);
            // onClose is set after SetItem and before the animation starts.
            smallItemPopup.onClose = onClose;
            smallItemPopup.StartAnimation();

        } else {
            Debug.LogError("SmallItemPopup not found! Showing simple popup!");
            // Fallback: ConfirmPopup gets the description, or the header when the description is
            // empty, with the same confirm label, action and onClose; closeLabel is dropped.
            if (string.IsNullOrEmpty(popupDescr)) {
                ConfirmPopup.ShowPopup(
                   headerText,
                   confirmLabel,
                   confirmAction,
                   onClose
               );
            } else {
                ConfirmPopup.ShowPopup(
                    popupDescr,
                    confirmLabel,
                    confirmAction,
                    onClose
                );
            }
        }
    }
}
