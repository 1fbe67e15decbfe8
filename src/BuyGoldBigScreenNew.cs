/*
 * Shows the popup that exchanges rubies for gold packs. ManualStart fills one preplaced button per
 * entry of The.rubySetup.GoldExchangeRates with its gold amount, bonus and ruby price, and hides
 * it. ShowPopup zeroes the buttons' alpha and starts the popup animation, after which InitButtons
 * slides and fades the buttons in one after another. Only when the last fade ends does AddActions
 * give each button its pack and this popup, so BuyGoldButton ignores clicks until then. onConvert,
 * when set, replaces the default success message after a conversion.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class BuyGoldBigScreenNew : IngamePopup {
    public List<BuyGoldButton> buyGold;

    public GameObject animButton;

    /// <summary>
    /// Read by BuyGoldButton after a successful conversion; when null the button shows its own gold
    /// message instead.
    /// </summary>
    public System.Action onConvert = null;

    /// <summary>
    /// Per-button stagger in seconds: button i starts its tweens after delay * i, so with 0.1 and
    /// animTime 0.3 the third button (i = 2) starts at 0.2 s and ends at 0.5 s.
    /// </summary>
    private float delay = 0.1f;
    private float animTime = 0.3f;
    private UITweener.Method moveMethod = UITweener.Method.EaseOut;

    public static bool PopupExists() {
        return PrefabLibrary.PopupExists(typeof(BuyGoldBigScreenNew));
    }

    public static void ShowPopup(System.Action onClose = null, System.Action onConvert = null) {
        if (PopupExists()) {
            var buyGoldBigScreenNew = PrefabLibrary.GetPreloadedPopup(typeof(BuyGoldBigScreenNew)) as BuyGoldBigScreenNew;
            buyGoldBigScreenNew.Prepare();
            buyGoldBigScreenNew.StartAnimation();
            // onConvert is only read by the buttons once AddActions has run, which happens after
            // the entry animation.
            buyGoldBigScreenNew.onClose = onClose;
            buyGoldBigScreenNew.onConvert = onConvert;
        } else {
            Debug.Log("BuyGoldBigScreenNew not found!");
        }
    }

    protected override void ManualStart() {
        int i = 0;
        foreach (var pack in The.rubySetup.GoldExchangeRates) {
            // Buttons are matched to exchange rates by position, so buyGold needs at least as many
            // entries as there are rates, or the indexing throws.
            var button = buyGold[i];
            // Stays hidden until InitButtons activates and animates it.
            NGUITools.SetActiveSelf(button.gameObject, false);

            var label = button.transform.FindChild("Money");
            label.GetComponent<UILabel>().text = pack.Gold + " [gold]";

            var bonus = pack.GetBonusGold();
            // The bonus label is only written for packs with a positive bonus.
            if (bonus > 0) {
                var bonusButton = button.transform.FindChild("BonusButton");
                var bonusLabel = bonusButton.FindChild("BonusLabel");
                if (bonusLabel != null) {
                    bonusLabel.GetComponent<UILabel>().text = "+" + bonus + " [gold]";
                } else {
                    Debug.LogError("bonusLabel not found! moved?!");
                }
            }

            var priceButton = button.transform.FindChild("PriceButton");
            var buttonLabel = priceButton.FindChild("ButtonLabel");
            if (buttonLabel != null) {
                buttonLabel.GetComponent<UILabel>().text = pack.Ruby + " [ruby]";
            } else {
                Debug.LogError("buttonLabel not found! moved?!");
            }
            i++;

        }

        // The replay handler is only registered while playing or in a built player, not in an
        // editor that is not playing.
        if (Application.isPlaying || !Application.isEditor) {
            // Clicking animButton replays the entry animation.
            UIEventListener.Get(animButton).onClick = (GameObject go) => {
                InitButtons();
            };
        }
    }

    protected override void AfterStartAnimation() {
        InitButtons();
    }

    /// <summary>
    /// Adds each button's own UIPanel to the inherited panels list before the close runs.
    /// </summary>
    protected override void BeforeClose() {
        foreach (var button in buyGold) {
            panels.Add(button.GetComponent<UIPanel>());
        }
    }

    private void InitButtons() {
        if (Application.isPlaying || !Application.isEditor) {
            TweenAlpha lastTween = null;
            int i = 0;
            foreach (var button in buyGold) {
                button.GetComponent<UIPanel>().alpha = 0;
                NGUITools.SetActiveSelf(button.gameObject, true);

                // Moves the button from (0, 0, -10) to the position it already has in the layout.
                var moveTween = TweenPosition.Begin(button.gameObject, animTime, button.transform.localPosition);
                moveTween.from = new Vector3(0, 0, -10);
                moveTween.method = moveMethod;
                moveTween.delay = delay * i;

                var fadeTween = TweenAlpha.Begin(button.gameObject, animTime, 1);
                fadeTween.from = 0;
                fadeTween.delay = delay * i;
                // All tweens share animTime, so the last button's fade, having the largest delay,
                // is the one that finishes last.
                lastTween = fadeTween;
                i++;
            }
            // With an empty buyGold no tween exists and AddActions is never called.
            if (lastTween != null) {
                // One-shot callback: the buttons receive their packs only when the last fade has
                // finished.
                EventDelegate.Set(lastTween.onFinished, () => {
                    AddActions();
                }, true);
            }
        }
    }

    private void AddActions() {
        int i = 0;
        // Same positional pairing as ManualStart; SetPack gives each button its pack and this
        // popup, whose onConvert and Close it uses later.
        foreach (var packConfig in The.rubySetup.GoldExchangeRates) {
            buyGold[i].SetPack(this, packConfig);
            i++;
        }
    }

    /// <summary>
    /// Zeroes every button's alpha before the popup animates in, so they stay invisible until
    /// InitButtons fades them.
    /// </summary>
    private void Prepare() {
        foreach (var button in buyGold) {
            button.GetComponent<UIPanel>().alpha = 0;
        }
    }
}
