/*
 * Gives players a way to contact support. When PopupExists is false, ShowPopup falls back to an
 * external channel chosen by a config flag. The form itself shows the client UID, sends the typed
 * text through StatisticCollector and can copy the UID to the clipboard.
 */
using UnityEngine;

public class ReportBugPopup : IngamePopup {
    public UILabel myUid;
    public UIInput message;

    public static bool PopupExists() {
        return false;
    }

    public static void ShowPopup(System.Action onClose = null) {
        if (PopupExists()) {
            var reportBugPopup = PrefabLibrary.GetPreloadedPopup(typeof(ReportBugPopup)) as ReportBugPopup;
            reportBugPopup.onClose = onClose;
            reportBugPopup.StartAnimation();
        } else {
            // With the flag set, a support FAQ page opens in the browser with the client uid,
            // device model, OS, platform SDK level and full game version as query parameters;
            // otherwise a confirm popup shows the UID and offers SendMail.
            if (The.config.HasFlag(Flag.AvocadoSupport)) {
                Application.OpenURL("http://static.support-partner.example/game/faq.php" + string.Format(
                    "?consultCn={0}&consultUserPinId=&device={1}&osType={2}&osVersion={3}&gameVersion={4}",
                       Auth.GetClientUid(),
                       SystemInfo.deviceModel,
                       SystemInfo.operatingSystem,
                       Utils.GetPlatformSDKLevel(),
                       The.config.FullVersion));
            } else {
                ConfirmPopup.ShowPopup(
                    "UID: " + The.paymentService.GetClientIdToDisplay(),
                    Localization.Get("ContactUs"),
                    SendMail
                    );
            }
        }
    }

    /// <summary>
    /// Opens the mail client with the bundle ID as subject and a body listing game id, version,
    /// device, UID, device ID and OS, one per line.
    /// </summary>
    private static void SendMail() {
        Application.OpenURL("mailto:support@game-studio.example?subject=" + The.config.bundleID + "&body=Game: " + The.config.gameId + "\nVersion: " + The.config.Version + "\nDevice:" + SystemInfo.deviceModel + "\nUID: " + The.paymentService.GetClientIdToDisplay() + "\nDevice ID: " + SystemInfo.deviceUniqueIdentifier + "\nOS: " + SystemInfo.operatingSystem);
    }

    protected override void ManualAwake() {
        myUid.text = Payments.GetClientSystemUid();
        // The message field starts empty.
        message.value = string.Empty;
    }

    public void SendReport () {
        // The typed text is sent as a support event before the form closes.
        StatisticCollector.SupportEvent(message.value, true);
        Close();
    }

    public void CopyUid () {
        NGUITools.clipboard = Payments.GetClientSystemUid();
    }
}
