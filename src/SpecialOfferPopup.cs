/*
 * Shows a timed special offer with an image and a buy button. ShowPopup refuses to open a second
 * one while the static showing flag is set, wraps onClose to clear that flag, and calls Init. Init
 * syncs the countdown from the caller's timer function and closes at once if no time is left or no
 * image was given. Otherwise SetTexture puts the image in place and StartPopup wires the buy
 * button and starts the animation.
 */
using UnityEngine;

public class SpecialOfferPopup : IngamePopup {
    public UIButton buyButton;
    public CountDown remainingTimer;
    public GameObject loading;
    public UITexture photoTexture;
    private Texture2D mTex;
    private System.Action onBuyEvent;
    private System.Func<float> getTimerFunction;

    public static bool PopupExists() {
        return PrefabLibrary.PopupExists(typeof(SpecialOfferPopup));
    }

    /// <summary>
    /// Set when a popup is set up and cleared only by the wrapped onClose, so a ShowPopup call
    /// while one is open is ignored.
    /// </summary>
    private static bool showing = false;

    public static void ShowPopup(Texture2D image = null, System.Action onBuyEvent = null, System.Func<float> getUpdatedTimer = null, System.Action onClose = null) {
        if (showing) {
            return;
        }
        if (PopupExists()) {
            var specialOfferPopup = PrefabLibrary.GetPreloadedPopup(typeof(SpecialOfferPopup)) as SpecialOfferPopup;
            specialOfferPopup.onClose = () => {
                showing = false;
                if (onClose != null) {
                    onClose.Invoke();
                }
            };
            showing = true;
            specialOfferPopup.Init(image, onBuyEvent, getUpdatedTimer);
        } else {
            Debug.Log("SpecialOfferPopup not found!");
        }
    }

    /// <summary>
    /// Seconds left as reported by the caller's function; without a function it is 0, which makes
    /// ReSyncTimer close the popup.
    /// </summary>
    private float GetTimerLeft() {
        if (getTimerFunction != null) {
            return getTimerFunction.Invoke();
        } else {
            return 0;
        }
    }

    private void ReSyncTimer() {
        var timeLeft = GetTimerLeft();
        // Without a CountDown nothing is checked or closed here.
        if (remainingTimer != null) {
            if (timeLeft > 0) {
                remainingTimer.SetTimer(timeLeft);
                // Registers ReSyncTimer as the countdown's sync action and Close as its end
                // action.
                remainingTimer.SetSyncAction(ReSyncTimer);

                remainingTimer.action = Close;
            } else {
                Close();
            }
        }
    }

    private void Init(Texture2D image, System.Action newOnBuyEvent, System.Func<float> getUpdatedTimer = null) {
        onBuyEvent = newOnBuyEvent;

        getTimerFunction = getUpdatedTimer;
        ReSyncTimer();
        // With no time left ReSyncTimer has closed the popup, so it is not set up and started.
        if (remainingTimer != null && GetTimerLeft() <= 0) {
            return;
        }

        // Kept transparent until SetTexture sets it to white.
        photoTexture.color = new Color(1, 1, 1, 0);

        mTex = image;
        if (mTex != null) {
            SetTexture();
        } else {
            // With no image there is no offer to show, so the popup closes.
            Close();
        }
    }

    private void StartPopup() {
        EventDelegate.Set(buyButton.onClick, BuySale);
        StartAnimation();
    }

    private void SetTexture() {
        if (photoTexture != null) {
            mTex.wrapMode = TextureWrapMode.Clamp;
            photoTexture.mainTexture = mTex;
            photoTexture.color = Color.white;
            photoTexture.MakePixelPerfect();
            StartPopup();
        } else {
            Debug.LogWarning("Texture for popup loaded, but UItexture or Renderer already destroyed");
            Close();
        }
        // The loading indicator is hidden whether or not the texture could be set.
        NGUITools.SetActiveSelf(loading, false);
    }

    /// <summary>
    /// Buying always closes the popup, after the optional callback.
    /// </summary>
    private void BuySale() {
        if (onBuyEvent != null) {
            onBuyEvent.Invoke();
        }
        Close();
    }
}
