/*
 * Tells the player that a popup was blocked, closing any open waiting-for-share popup before
 * animating in.
 */
using UnityEngine;

public class PopupBlockedPopup : IngamePopup {
    /// <summary>
    /// Filled from the preloaded popups on first use and reused on later calls.
    /// </summary>
    public static PopupBlockedPopup popupBlockedPopup;

	/// <summary>
	/// browserName is only used for the log line.
	/// </summary>
	public static void ShowPopup(string browserName) {
        if (popupBlockedPopup == null) {
            popupBlockedPopup = PrefabLibrary.GetPreloadedPopup(typeof(PopupBlockedPopup)) as PopupBlockedPopup;
        }

        Debug.Log("Blocked popup at:" + browserName);

        //hide the waitingforsharepopup
        if (WaitingForSharePopup.popup != null) {
            WaitingForSharePopup.popup.Close();
        }
        popupBlockedPopup.StartAnimation();
    }
}
