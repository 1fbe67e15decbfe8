/*
 * Shows why a level is still locked, with one optional requirement button per kind: ruby, friends,
 * stars, time, keys, artifact and VIP. ShowPopup checks the level's unlock state through
 * MustShowLockedPopup, or ignores it when forced, then stores the callbacks, hands the level to
 * SetLevel and starts the animation. SetLevel gives every present button the level together with
 * the Cancel and onClose actions. UpdateRubiesAndFriends re-reads the unlock state and either
 * refreshes the buttons or closes the popup and calls onCheckBuy.
 */
using UnityEngine;
using System.Xml.Serialization;

public class LevelUnlockPopup : IngamePopup {
    public LevelRequirementsButtonArtifact buttonArtifact;
    public LevelRequirementsButtonFriends buttonFriends;
    public LevelRequirementsButtonKeys buttonKeys;
    public LevelRequirementsButtonRuby buttonRuby;
    public LevelRequirementsButtonStars buttonStars;
    public LevelRequirementsButtonTime buttonTime;
    public LevelRequirementsButtonVip buttonVip;

    /// <summary>
    /// Level shown by the popup; set by SetLevel and read again on every refresh.
    /// </summary>
    private LevelConfigAbstract currentLevelConfig;

    /// <summary>
    /// Called by ClosePopupAndRecheck after Cancel, when a refresh finds the level outside the two
    /// requirement states.
    /// </summary>
    private System.Action onCheckBuy;

    private void UpdateRubiesAndFriends() {
        UnlockState levelUnlockState = ProgressLogic.GetLevelUnlockState(currentLevelConfig);

        // Only the two requirement states keep the popup open; any other state, Locked included,
        // closes it and runs onCheckBuy.
        if (levelUnlockState == UnlockState.RequirementsNotMet || levelUnlockState == UnlockState.RequirementsMet) {
            SetTexts();
        } else {
            ClosePopupAndRecheck();
        }
    }

    private void SetTexts() {
        // Any button field may be left unassigned; each present one gets Cancel, the caller's
        // onClose and the current level.
        if (buttonRuby != null) {
            buttonRuby.SetActions(Cancel, onClose);
            buttonRuby.Sync(currentLevelConfig);
        }

        if (buttonFriends != null) {
            buttonFriends.SetActions(Cancel, onClose);
            buttonFriends.Sync(currentLevelConfig);
        }

        if (buttonStars != null) {
            buttonStars.SetActions(Cancel, onClose);
            buttonStars.Sync(currentLevelConfig);
        }

        if (buttonTime != null) {
            buttonTime.SetActions(Cancel, onClose);
            buttonTime.Sync(currentLevelConfig);
        }

        if (buttonKeys != null) {
            buttonKeys.SetActions(Cancel, onClose);
            buttonKeys.Sync(currentLevelConfig);
        }

        if (buttonArtifact != null) {
            buttonArtifact.SetActions(Cancel, onClose);
            buttonArtifact.Sync(currentLevelConfig);
        }

        if (buttonVip != null) {
            buttonVip.SetActions(Cancel, onClose);
            buttonVip.Sync(currentLevelConfig);
        }
    }

    private void ClosePopupAndRecheck() {
        // Cancel runs before onCheckBuy, so the callback runs after the popup has been told to
        // close.
        Cancel();
        if (onCheckBuy != null) {
            onCheckBuy.Invoke();
        }
    }

    internal void SetLevel(LevelConfigAbstract newCurrentLevelConfig) {
        currentLevelConfig = newCurrentLevelConfig;
        SetTexts();
    }

    public void SetUnitTexture(UI2DSprite unitTexture, MonsterKind unitMonsterKind) {
        VersusImages.SetTexture(unitTexture, ref unitMonsterKind, VersusImageKind.Small);

        // If the sprite carries a TweenPosition, it is rewound to its start and played forward
        // again each time a texture is set.
        var tween = unitTexture.GetComponent<TweenPosition>();
        if (tween != null) {
            tween.tweenFactor = 0;
            tween.PlayForward();
            tween.enabled = true;
        }
    }

    void InitButtons() {
    }

    public static bool PopupExists() {
        return PrefabLibrary.PopupExists(typeof(LevelUnlockPopup));
    }

    public static void ShowPopup(
        LevelConfigAbstract currentLevelConfig,
        System.Action onCheckBuy,
        System.Action onClose,
        bool forced = false) {

        if (PopupExists()) {
            // Normal path: only levels whose state still calls for the popup open it.
            if (MustShowLockedPopup(currentLevelConfig)) {
                Debug.Log("Show level locked Popup for level:" + currentLevelConfig);

                var levelUnlockPopup = PrefabLibrary.GetPreloadedPopup(typeof(LevelUnlockPopup)) as LevelUnlockPopup;
                // Callbacks are assigned before SetLevel because SetTexts hands onClose to the
                // buttons.
                levelUnlockPopup.onCheckBuy = onCheckBuy;
                levelUnlockPopup.onClose = onClose;
                levelUnlockPopup.SetLevel(currentLevelConfig);
                levelUnlockPopup.InitButtons();
                levelUnlockPopup.StartAnimation();
            } else if (forced) {
                Debug.Log("Forced: Show campaitn locked Popup for campaign:" + currentLevelConfig);

                var levelUnlockPopup = PrefabLibrary.GetPreloadedPopup(typeof(LevelUnlockPopup)) as LevelUnlockPopup;
                levelUnlockPopup.onCheckBuy = onCheckBuy;
                levelUnlockPopup.onClose = onClose;
                levelUnlockPopup.SetLevel(currentLevelConfig);
                levelUnlockPopup.InitButtons();
                levelUnlockPopup.StartAnimation();
            } else {

                Debug.Log("Level already fits level requirements! How did i get there?");
            }
        } else {
            // Without the prefab nothing is shown; the same state checks only pick the log message
            // and its severity.
            if (MustShowLockedPopup(currentLevelConfig)) {
                Debug.LogWarning("No popup found for unlocking level:" + currentLevelConfig);
            } else if (forced) {
                Debug.LogWarning("No popup found for forced unlocking level:" + currentLevelConfig);
            } else {
                Debug.Log("Level already fits level requirements! How did i get there?");
            }
        }
    }

    internal static bool MustShowLockedPopup(LevelConfigAbstract currentLevelConfig) {
        UnlockState levelUnlockState = ProgressLogic.GetLevelUnlockState(currentLevelConfig);

        // Unlocked and RequirementsMetUnlocked mean no popup; RequirementsMet, RequirementsNotMet
        // and Locked mean show it; any state outside the switch falls through to false.
        switch (levelUnlockState) {
            case UnlockState.Unlocked:
                return false;
            case UnlockState.RequirementsMetUnlocked:
                return false;
            case UnlockState.RequirementsMet:
                return true;
            case UnlockState.RequirementsNotMet:
                return true;
            case UnlockState.Locked:
                return true;
        }
        return false;
    }
}
