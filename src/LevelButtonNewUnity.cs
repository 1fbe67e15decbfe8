/*
 * Drives one button on the campaign map: hovering tweens the icon's scale, and a click either goes
 * to the 2D map or opens the difficulty selector on 3D maps. SetLevelIndex looks up the level and
 * picks the icon sprite, star sprite, label, connecting dots and collider state from the player's
 * progress. In the editor outside play mode it instead lays out the dots between this button and
 * the previous one and shows a preview look. Most sprite getters fall back to the map singleton's
 * sprite when a field is empty, and copy it onto the map's prefab at index 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Level button informs player about level status and let him select it.
/// </summary>
public class LevelButtonNewUnity : LevelButtonNew
{
    public SpriteRenderer icon;
    public TextLabel levelLabel;
    public SpriteRenderer starsDone;
    /// <summary>
    /// Target scale for the hover tween.
    /// </summary>
    private Vector3 ScaleTo = new Vector3(1.2f, 1.2f, 1.2f);
    /// <summary>
    /// Hover exit always tweens back to unit scale, so an icon authored at another scale ends at 1
    /// after its first hover.
    /// </summary>
    private Vector3 OriginalScale = Vector3.one;

    public Transform dots;
    public Sprite LevelMapDone;
    public Sprite LevelMapLocked;
    public Sprite LevelMapCurrent;
    public Sprite LevelMapRequirementsLocked;
    public Sprite LevelMapRequirementsLockedMet;
    public Sprite LevelMapRequirementsCurrentLocked;
    public Sprite LevelMapRequirementsCurrentMet;
    public Sprite LevelMapRequirementsMetUnlocked;
    public Sprite LevelMapRequirementsDone;

    public Sprite RedMapDot;
    public Sprite BlueMapDot;

    public Sprite StarMap0;
    public Sprite StarMap1;
    public Sprite StarMap2;
    public Sprite StarMap3;
    public Sprite StarMap4;
    
    public GameObject activateOnCompleted;

    private void OnMouseEnter()
    {
        // Hover effects are suppressed while any popup is open, so buttons behind a popup do not
        // react.
        if (IngamePopup.PopupsShown()) { return; }
        // Grows in 0.2 s; the exit tween shrinks back more slowly, in 0.3 s.
        TweenScale.Begin(icon.gameObject, 0.2f, ScaleTo);
    }

    private void OnMouseExit()
    {
        if (IngamePopup.PopupsShown()) { return; }
        TweenScale.Begin(icon.gameObject, 0.3f, OriginalScale);
    }

    // Handle clicks
    private void OnMouseDown()
    {
        if (IngamePopup.PopupsShown()) { return; }
        var campaignMap = CampaignMapUnity.GetInstance();
        // Any other mapVolume value does nothing here, but still reaches ResetLevelIndex below.
        switch (campaignMap.mapVolume)
        {
            case MapVolume._2D:
                campaignMap.OnMouseDown();
                break;
            case MapVolume._3D:
                GuiBase.TryShowDifficultySelectorPopup(
                    CampaignLevelIndex.ConvertLevelConfig(currentLevel), false);
                break;
        }

        // Runs after either branch, but not when a popup blocked the click and the method returned
        // early.
        ResetLevelIndex();
    }

    /// <summary>
    /// These four helpers only toggle activeSelf on the star and label objects; EnableButton and
    /// DisableButton also call them to keep those objects in step with the button state.
    /// </summary>
    private void DisableStars()
    {
        NGUITools.SetActiveSelf(starsDone.gameObject, false);
    }

    private void EnableStars()
    {
        NGUITools.SetActiveSelf(starsDone.gameObject, true);
    }

    private void DisableLabel()
    {
        NGUITools.SetActiveSelf(levelLabel.gameObject, false);
    }

    private void EnableLabel()
    {
        NGUITools.SetActiveSelf(levelLabel.gameObject, true);
    }

    /// <summary>
    /// Has two modes. In the editor outside play mode it only rebuilds the layout and preview and
    /// returns. At runtime it stores the index, loads the level and applies the progress state to
    /// the sprites, dots, textures and colliders.
    /// </summary>
    internal override void SetLevelIndex(int index)
    {
        // Editor-only branch: index is used only for the label text here, and the names below use
        // the current levelIndex field.
        if (Application.isEditor && !Application.isPlaying)
        {
            levelLabel.SetText(CampaignLevelIndex.GetLevelNumber(campaign, index));

            var updateScale = true;
            var updateAngle = true;

            // Both flags are local constants set to true, so dot layout runs whenever the map
            // instance and its dot prefab exist.
            if (updateScale &&
                CampaignMapUnity.GetInstance() != null
                && CampaignMapUnity.GetInstance().dotPrefab != null) {
                int dotIndex = 0;
                List<Transform> dotsChildren = new List<Transform>();
                // Existing dot children are renamed Dot-1, Dot-2, … in hierarchy order before the
                // count is adjusted.
                foreach (Transform dot in this.dots) {
                    dotIndex++;
                    dot.name = "Dot-" + dotIndex;
                    dotsChildren.Add(dot);
                }
                
                LevelButtonNew prevLevel = GetPrevLevelButton();
                if (prevLevel != null) {
                    Vector3 prevPos = prevLevel.transform.position;
                    Vector3 thisPos = transform.position;
                    float dist = Vector3.Distance(prevPos, thisPos);

                    if (updateAngle) {
                        float SingleDotLength = 0.5f;
                        // One dot per 0.5 units, minus two, clamped to 2..20. Example: dist 3.2
                        // gives 3.2/0.5 = 6.4, ceil 7, minus 2 = 5 dots; dist 0.6 gives 2 − 2 = 0,
                        // raised to 2; dist 20 gives 38, capped at 20.
                        int dotsCountIdeal = Math.Min(20, Math.Max(2, (int)Math.Ceiling((dist / SingleDotLength)) - 2));
                        while (dotsChildren.Count < dotsCountIdeal) {
                            GameObject dotAdded = NGUITools.AddChild(dots.gameObject,
                                CampaignMapUnity.GetInstance().dotPrefab);
                            NGUITools.SetActiveSelf(dotAdded, true);
                            dotsChildren.Add(dotAdded.transform);
                        }
                        while (dotsChildren.Count > dotsCountIdeal) {
                            // Surplus dots are removed from the end of the list. DestroyImmediate
                            // is used because deferred Destroy is not allowed in edit mode.
                            Transform lastDot = dotsChildren[dotsChildren.Count - 1];
                            dotsChildren.Remove(lastDot);
                            NGUITools.DestroyImmediate(lastDot.gameObject);
                        }
                    }

                    int dotsCount = dotsChildren.Count;
                    dotIndex = 0;
                    for (; dotIndex < dotsCount; dotIndex++) {
                        // Fractions (i+1)/(n+1) leave out both endpoints, so dots never sit on a
                        // button. Example: 3 dots land at 0.25, 0.5 and 0.75 of the way from the
                        // previous button.
                        float lerp = (dotIndex + 1f) / (dotsCount + 1f);
                        Vector3 posDot = Vector3.Lerp(prevPos, thisPos, lerp);
                        dotsChildren[dotIndex].position = posDot;
                    }
                } else {
                    // Without a previous button the dots keep their positions and are only renamed
                    // and resized in count.
                    Debug.Log("Not found prev for:" + campaign + " " + levelIndex + " " + subLevelIndex);
                }
            }

            // Because useLine is false, the block below is skipped. When it runs, it stretches and
            // rotates a single child named "Line" between the previous button and this one.
            bool useLine = false;
            if (useLine &&
                CampaignMapUnity.GetInstance() != null
                && CampaignMapUnity.GetInstance().linePrefab != null) {
                LevelButtonNew prevLevel = GetPrevLevelButton();
                if (prevLevel != null) {
                    Vector3 prevPos = prevLevel.transform.position;
                    Vector3 thisPos = transform.position;
                    float dist = Vector3.Distance(prevPos, thisPos);

                    Transform currentLineGO = dots.FindChild("Line");
                    if (currentLineGO == null) {
                        currentLineGO = NGUITools.AddChild(dots.gameObject,
                            CampaignMapUnity.GetInstance().linePrefab).transform;
                        currentLineGO.name = "Line";
                    }

                    NGUITools.SetActiveSelf(currentLineGO.gameObject, true);
                    // asin of dy/dist gives −90..90 degrees, then x decides the side. Example:
                    // prev (0,0), this (1,1) gives 45, and since x is not smaller it becomes 45 −
                    // 180 = −135; this at (−1,1) gives −45.
                    float sinus = (thisPos.y - prevPos.y) / dist;
                    float angleDeg = Mathf.Asin(sinus) * Mathf.Rad2Deg;
                    if (thisPos.x < prevPos.x) {
                        angleDeg = 0 - angleDeg;
                    } else {
                        angleDeg -= 180;
                    }

                    float spriteSize = currentLineGO.GetComponent<SpriteRenderer>().sprite.bounds.size.y;
                    Debug.Log("prevPos" + prevPos + "spriteSize" + spriteSize + " : thisPos" + thisPos + " : dist " + dist +
                              " : sinus " + sinus + " : angle " + angleDeg);
                    // Stretches along local x by distance over the sprite's bounds height.
                    // Example: dist 4 with height 0.5 gives x scale 8.
                    currentLineGO.localScale = new Vector3(dist / spriteSize, 1f, 1f);
                    currentLineGO.localRotation = Quaternion.Euler(0f, 0f, angleDeg);
                } else {
                    Debug.Log("Not found prev for:" + campaign + " " + levelIndex + " " + subLevelIndex);
                }
            }

            // just to know how it looks "done" ;
            if (subLevelIndex == 0) {
                // Editor preview: main buttons (subLevelIndex 0) show the done sprite with label
                // and stars, and sub-level buttons look hidden.
                SetSprite(LevelSprite.LevelMapDone);
                EnableLabel();
                EnableStars();
                SetStarsActiveMap();
            } else {
                SetSprite(LevelSprite.Hidden);
                DisableStars();
                DisableLabel();
                DisableButton();
            }

            // Example names: campaign 2, level 5, sub-level 1 becomes "LevelButton2-5_1";
            // sub-level 0 becomes "LevelButton2-5".
            if (subLevelIndex > 0) {
                transform.name = "LevelButton" + (int) campaign + "-" + (levelIndex) +
                                 "_" + (subLevelIndex);
            } else {
                transform.name = "LevelButton" + (int) campaign + "-" + (levelIndex);
            }

            EnableButton(); // so can change place
            return;
        }

        // Both optional textures are switched off first. The branches below turn on at most one of
        // them, so a button whose state changes does not keep the old one.
        if (textureOnActive != null) {
            NGUITools.SetActiveSelf(textureOnActive, false);
        }

        if (textureOnCompleted != null) {
            NGUITools.SetActiveSelf(textureOnCompleted, false);
            // Hiding the completed texture also asks the map to refresh its collider and size, the
            // same as when it is shown.
            CampaignMapUnity.GetInstance().SetCollider();
            CampaignMapUnity.GetInstance().Resize();
        }

        // Stored before the lookup, so the error log and any later use see the requested index.
        levelIndex = index;

        currentLevel = The.campaigns.GetLevelByIndex(campaign, levelIndex, true);
        // On a missing level the label, sprite and stars keep their previous look, but the
        // textures above are already hidden.
        if (currentLevel == null) {
            Debug.LogError("No level " + levelIndex);
            return;
        }

        // The label shows the level's IndexTotal, not the index passed in.
        levelLabel.SetText(currentLevel.IndexTotal);
        // Must come after the lookup, because the star choice reads currentLevel.
        SetStarsActiveMap();

        EnableLabel();
        if (subLevelIndex == 0) {
            if (currentLevel == null) {
                Debug.LogError("Disable missing level!");
                SetSprite(LevelSprite.LevelMapLocked);
                DisableStars();
                DisableLabel();
                if (dots != null) {
                    foreach (var dot in dots.GetComponentsInChildren<SpriteRenderer>()) {
                        dot.sprite = GetRedMapDot();
                        dot.color = new Color(1f, 1f, 1f, 0.5f);
                    }
                }
                DisableButton();
                return;
            }

            // All four progress queries are taken once and passed on, so the sprite choice and the
            // branch below agree.
            var unlockState = ProgressLogic.GetLevelUnlockState(currentLevel);
            bool isLevelCompleted = ProgressLogic.IsLevelCompleted(currentLevel);
            bool isLevelCurrent = ProgressLogic.IsLevelCurrent(currentLevel);
            bool isLevelWithRequirements = ProgressLogic.IsLevelWithRequirements(currentLevel);

            SetSpriteFromState(unlockState,
                isLevelCompleted, isLevelCurrent,
                isLevelWithRequirements, currentLevel);

            // Checked in priority order: current first, then completed or unlocked, then locked.
            // EnableButton and DisableButton run last and overwrite the dot alpha: 1 for the first
            // two cases and 0.3 for locked, replacing the 0.5 set just before.
            if (isLevelCurrent) {
                DisableStars();
                EnableLabel();
                EnableOnActiveTexture();
                // Current level pulses and uses red dots; earlier playable levels use blue dots
                // and the completed texture.
                StartScaleAnimation();
                SetRedMapDots();
                EnableButton();
            } else if (isLevelCompleted || ProgressLogic.IsLevelUnlocked(currentLevel)) {
                EnableOnCompletedTexture();
                EnableStars();
                EnableLabel();
                SetBlueMapDots();
                EnableButton();
            } else {
                DisableStars();
                DisableLabel();
                SetRedMapDotsWithAlpha();
                DisableButton();
            }
        } else {
            // At runtime, sub-level buttons always show the red dot as their icon, have no label
            // or stars, and their colliders are off.
            SetSprite(LevelSprite.Hidden);
            DisableStars();
            DisableLabel();
            DisableButton();
        }
    }

    /// <summary>
    /// Covers the active SpriteRenderers on dots and under it, as GetComponentsInChildren returns
    /// them by default.
    /// </summary>
    private void SetRedMapDotsWithAlpha()
    {
        if (dots != null) {
            foreach (var dot in dots.GetComponentsInChildren<SpriteRenderer>()) {
                dot.sprite = GetRedMapDot();
                dot.color = new Color(1f, 1f, 1f, 0.5f);
            }
        }
    }

    /// <summary>
    /// Showing the completed texture changes the button's footprint, so the map refreshes its
    /// collider and size each time.
    /// </summary>
    private void EnableOnCompletedTexture()
    {
        if (textureOnCompleted != null) {
            NGUITools.SetActiveSelf(textureOnCompleted, true);
            CampaignMapUnity.GetInstance().SetCollider();
            CampaignMapUnity.GetInstance().Resize();
        }
    }
    private void EnableOnActiveTexture()
    {
        if (textureOnActive != null) {
            NGUITools.SetActiveSelf(textureOnActive, true);
        }
    }

    private void StartScaleAnimation()
    {
        // Endless 1 s ping-pong toward 1.1 scale. It targets the same icon object the hover tweens
        // use, so a hover replaces the pulse.
        TweenScale scale = TweenScale.Begin(icon.gameObject, 1f, new Vector2(1.1f, 1.1f));
        scale.style = UITweener.Style.PingPong;
        scale.method = UITweener.Method.EaseOut;
    }

    private void SetRedMapDots()
    {
        if (dots != null) {
            foreach (var dot in dots.GetComponentsInChildren<SpriteRenderer>()) {
                dot.sprite = GetRedMapDot();
            }
        }
    }

    private void SetBlueMapDots()
    {
        if (dots != null) {
            foreach (var dot in dots.GetComponentsInChildren<SpriteRenderer>()) {
                dot.sprite = GetBlueMapDot();
            }
        }
    }

    /// <summary>
    /// Maps unlock state, completion, current status and whether the level has requirements to one
    /// LevelSprite. For RequirementsMet, the "current" look is used only when the previous level
    /// exists and is completed; with no previous level the locked-met look is used.
    /// </summary>
    private void SetSpriteFromState(UnlockState levelUnlockState,
        bool isLevelCompleted, bool isLevelCurrent,
        bool isLevelWithRequirements, LevelConfigAbstract level)
    {
        CampaignLevelIndex prevLevel = CampaignLevelIndex.GetPrevLevelConfig(level);
        bool isPrevLevelCompleted = prevLevel != null && ProgressLogic.IsLevelCompleted(prevLevel);

        // Requirement levels: unlocked states show done or current-unlocked by completion.
        // RequirementsNotMet shows current-locked only for the current level.
        if (isLevelWithRequirements) {
            switch (levelUnlockState) {
                case UnlockState.Unlocked:
                    if (isLevelCompleted) {
                        SetSprite(LevelSprite.LevelMapRequirementsDone);
                    } else {
                        SetSprite(LevelSprite.LevelMapRequirementsCurrentUnlocked);
                    }
                    break;
                case UnlockState.RequirementsMetUnlocked:
                    if (isLevelCompleted) {
                        SetSprite(LevelSprite.LevelMapRequirementsDone);
                    } else {
                        SetSprite(LevelSprite.LevelMapRequirementsCurrentUnlocked);
                    }
                    break;
                case UnlockState.RequirementsNotMet:
                    if (isLevelCurrent) {
                        SetSprite(LevelSprite.LevelMapRequirementsCurrentLocked);
                    } else {
                        SetSprite(LevelSprite.LevelMapRequirementsLocked);
                    }
                    break;
                case UnlockState.RequirementsMet:
                    if (isPrevLevelCompleted) {
                        SetSprite(LevelSprite.LevelMapRequirementsCurrentMet);
                    } else {
                        SetSprite(LevelSprite.LevelMapRequirementsLockedMet);
                    }
                    break;
                case UnlockState.Locked:
                    SetSprite(LevelSprite.LevelMapRequirementsLocked);
                    break;
            }
        } else {
            // Plain levels: Unlocked picks done or current, and Locked uses the plain locked
            // sprite. RequirementsNotMet always shows current-locked, whether or not the level is
            // current.
            switch (levelUnlockState) {
                case UnlockState.Unlocked:
                    if (isLevelCompleted) {
                        SetSprite(LevelSprite.LevelMapDone);
                    } else {
                        SetSprite(LevelSprite.LevelMapCurrent);
                    }
                    break;
                case UnlockState.RequirementsMetUnlocked:
                    if (isLevelCompleted) {
                        SetSprite(LevelSprite.LevelMapRequirementsDone);
                    } else {
                        SetSprite(LevelSprite.LevelMapRequirementsCurrentUnlocked);
                    }
                    break;
                case UnlockState.RequirementsNotMet:
                    SetSprite(LevelSprite.LevelMapRequirementsCurrentLocked);
                    break;
                case UnlockState.RequirementsMet:
                    if (isPrevLevelCompleted) {
                        SetSprite(LevelSprite.LevelMapRequirementsCurrentMet);
                    } else {
                        SetSprite(LevelSprite.LevelMapRequirementsLockedMet);
                    }
                    break;
                case UnlockState.Locked:
                    SetSprite(LevelSprite.LevelMapLocked);
                    break;
            }
        }
    }

    /// <summary>
    /// Picks the star sprite by comparing the saved score with the 1-, 2- and 3-star thresholds.
    /// Example: thresholds 100/200/300 and score 250 give two stars. With no current level it shows
    /// zero stars. The getters run first, so fallback errors can be logged even then.
    /// </summary>
    public void SetStarsActiveMap()
    {
        var none = GetStarMap0();
        var one = GetStarMap1();
        var two = GetStarMap2();
        var three = GetStarMap3();

        if (currentLevel != null) {
            int localScore = ProgressLogic.GetLevelScores(currentLevel.Campaign, currentLevel.Index);
            // A completed level whose score is above 2 but below the one-star threshold is raised
            // to that threshold, so it shows at least one star. Scores 0–2 are left as they are,
            // so a completed level with score 2 shows none.
            if (localScore > 2 && localScore < currentLevel.GetNeededScoreFor(1) && The.progress != null) {
                if (ProgressLogic.IsLevelCompleted(currentLevel)) {
                    localScore = currentLevel.GetNeededScoreFor(1);
                }
            }
            
            if (localScore >= currentLevel.GetNeededScoreFor(1)) {
                if (localScore >= currentLevel.GetNeededScoreFor(2)) {
                    if (localScore >= currentLevel.GetNeededScoreFor(3)) {
                        starsDone.sprite = three;
                    } else {
                        starsDone.sprite = two;
                    }
                } else {
                    starsDone.sprite = one;
                }
            } else {
                starsDone.sprite = none;
            }
        } else {
            starsDone.sprite = none;
        }
    }

    /// <summary>
    /// Shows the dots at full opacity, enables the icon renderer, and turns on any 3D or 2D
    /// collider. Unity delivers OnMouse events only through a collider, so this is what makes hover
    /// and click work.
    /// </summary>
    private void EnableButton()
    {
        if (dots != null) {
            NGUITools.SetActiveSelf(dots.gameObject, true);
            foreach (var dot in dots.GetComponentsInChildren<SpriteRenderer>()) {
                dot.color = new Color(1f, 1f, 1f, 1f);
            }
        }

        UIUtils.SetEnabled(transform, true);
        icon.enabled = true;
        var col = transform.GetComponent<Collider>();
        if (col != null) {
            col.enabled = true;
        }

        var col2D = transform.GetComponent<Collider2D>();
        if (col2D != null) {
            col2D.enabled = true;
        }
    }

    /// <summary>
    /// Leaves the button visible, with dots active at 0.3 alpha, but hides the label and stars. It
    /// turns off both colliders, so hover and click stop reaching this button.
    /// </summary>
    private void DisableButton()
    {
        DisableLabel();
        if (dots != null) {
            NGUITools.SetActiveSelf(dots.gameObject, true);
            foreach (var dot in dots.GetComponentsInChildren<SpriteRenderer>()) {
                dot.color = new Color(1f, 1f, 1f, 0.3f);
            }
        }

        DisableStars();
        UIUtils.SetEnabled(transform, true);
        var col = transform.GetComponent<Collider>();
        if (col != null) {
            col.enabled = false;
        }

        var col2D = transform.GetComponent<Collider2D>();
        if (col2D != null) {
            col2D.enabled = false;
        }
    }

    /// <summary>
    /// Each case activates the icon and sets its sprite. The "current" looks show currentGameObject
    /// and the others hide it. The two done looks also switch on activateOnCompleted, which this
    /// method never turns off.
    /// </summary>
    private void SetSprite(LevelSprite levelSprite)
    {
        switch (levelSprite) {
            case LevelSprite.LevelMapDone:
                NGUITools.SetActiveSelf(icon.gameObject, true);
                icon.sprite = GetLevelMapDone();
                if (currentGameObject != null) {
                    NGUITools.SetActiveSelf(currentGameObject.gameObject, false);
                }
                // Unity's bool conversion on a GameObject is false for a null or destroyed object.
                if(activateOnCompleted) {
                    activateOnCompleted.SetActive(true);
                }
                break;
            case LevelSprite.LevelMapRequirementsDone:
                NGUITools.SetActiveSelf(icon.gameObject, true);
                icon.sprite = GetLevelMapRequirementsDone();
                if (currentGameObject != null) {
                    NGUITools.SetActiveSelf(currentGameObject.gameObject, false);
                }
                if(activateOnCompleted) {
                    activateOnCompleted.SetActive(true);
                }
                break;
            case LevelSprite.LevelMapCurrent:
                NGUITools.SetActiveSelf(icon.gameObject, true);
                icon.sprite = GetLevelMapCurrent();
                if (currentGameObject != null) {
                    NGUITools.SetActiveSelf(currentGameObject.gameObject, true);
                }
                break;
            case LevelSprite.LevelMapRequirementsCurrentMet:
                NGUITools.SetActiveSelf(icon.gameObject, true);
                icon.sprite = GetLevelMapRequirementsCurrentMet();
                if (currentGameObject != null) {
                    NGUITools.SetActiveSelf(currentGameObject.gameObject, true);
                }
                break;
            case LevelSprite.LevelMapRequirementsCurrentUnlocked:
                NGUITools.SetActiveSelf(icon.gameObject, true);
                // The current-unlocked look uses the MetUnlocked sprite field.
                icon.sprite = GetLevelMapRequirementsMetUnlocked();
                if (currentGameObject != null) {
                    NGUITools.SetActiveSelf(currentGameObject.gameObject, true);
                }
                break;
            case LevelSprite.LevelMapRequirementsCurrentLocked:
                NGUITools.SetActiveSelf(icon.gameObject, true);
                icon.sprite = GetLevelMapRequirementsCurrentLocked();
                if (currentGameObject != null) {
                    NGUITools.SetActiveSelf(currentGameObject.gameObject, true);
                }
                break;
            case LevelSprite.LevelMapLocked:
                NGUITools.SetActiveSelf(icon.gameObject, true);
                icon.sprite = GetLevelMapLocked();
                if (currentGameObject != null) {
                    NGUITools.SetActiveSelf(currentGameObject.gameObject, false);
                }
                break;
            case LevelSprite.LevelMapRequirementsLocked:
                NGUITools.SetActiveSelf(icon.gameObject, true);
                icon.sprite = GetLevelMapRequirementsLocked();
                if (currentGameObject != null) {
                    NGUITools.SetActiveSelf(currentGameObject.gameObject, false);
                }
                break;
            case LevelSprite.LevelMapRequirementsLockedMet:
                NGUITools.SetActiveSelf(icon.gameObject, true);
                icon.sprite = GetLevelMapRequirementsLockedMet();
                if (currentGameObject != null) {
                    NGUITools.SetActiveSelf(currentGameObject.gameObject, false);
                }
                break;
            // Hidden reuses the red map dot as the icon, so the button looks like one more path
            // dot.
            case LevelSprite.Hidden:
                NGUITools.SetActiveSelf(icon.gameObject, true);
                icon.sprite = GetRedMapDot();
                if (currentGameObject != null) {
                    NGUITools.SetActiveSelf(currentGameObject.gameObject, false);
                }
                break;
        }
    }

    private LevelButtonNewUnity GetPrefab()
    {
        // Prefab 0 is cast with as, so a prefab of another type gives null.
        var prefab = CampaignMapUnity.GetInstance().GetPrefab(0) as LevelButtonNewUnity;
        return prefab;
    }

    /// <summary>
    /// Fallback pattern used by most getters: it returns this button's field when set. Otherwise it
    /// logs an error, copies the map's sprite onto the prefab so buttons made from it later have
    /// it, and returns the map's sprite. This instance's field stays empty, so every call logs
    /// again.
    /// </summary>
    private Sprite GetLevelMapDone()
    {
        if (LevelMapDone != null) {
            return LevelMapDone;
        }
        Debug.LogError("Failed to get sprite from level button prefab", gameObject);
        GetPrefab().LevelMapDone = CampaignMapUnity.GetInstance().LevelMapDone;
        return CampaignMapUnity.GetInstance().LevelMapDone;
    }


    private Sprite GetStarMap3()
    {
        if (StarMap3 != null) {
            return StarMap3;
        }
        Debug.LogError("Failed to get sprite from level button prefab", gameObject);
        GetPrefab().StarMap3 = CampaignMapUnity.GetInstance().StarMap3;
        return CampaignMapUnity.GetInstance().StarMap3;
    }

    private Sprite GetStarMap4()
    {
        if (StarMap4 != null) {
            return StarMap4;
        }
        Debug.LogError("Failed to get sprite from level button prefab", gameObject);
        GetPrefab().StarMap4 = CampaignMapUnity.GetInstance().StarMap4;
        return CampaignMapUnity.GetInstance().StarMap4;
    }

    private Sprite GetStarMap2()
    {
        if (StarMap2 != null) {
            return StarMap2;
        }
        Debug.LogError("Failed to get sprite from level button prefab", gameObject);
        GetPrefab().StarMap2 = CampaignMapUnity.GetInstance().StarMap2;
        return CampaignMapUnity.GetInstance().StarMap2;
    }

    private Sprite GetStarMap1()
    {
        if (StarMap1 != null) {
            return StarMap1;
        }
        Debug.LogError("Failed to get sprite from level button prefab", gameObject);
        GetPrefab().StarMap1 = CampaignMapUnity.GetInstance().StarMap1;
        return CampaignMapUnity.GetInstance().StarMap1;
    }

    private Sprite GetStarMap0()
    {
        if (StarMap0 != null) {
            return StarMap0;
        }
        Debug.LogError("Failed to get sprite from level button prefab", gameObject);
        GetPrefab().StarMap0 = CampaignMapUnity.GetInstance().StarMap0;
        return CampaignMapUnity.GetInstance().StarMap0;
    }


    private Sprite GetBlueMapDot()
    {
        if (BlueMapDot != null) {
            return BlueMapDot;
        }
        Debug.LogError("Failed to get sprite from level button prefab", gameObject);
        GetPrefab().BlueMapDot = CampaignMapUnity.GetInstance().BlueMapDot;
        return CampaignMapUnity.GetInstance().BlueMapDot;
    }

    private Sprite GetLevelMapRequirementsLockedMet()
    {
        if (LevelMapRequirementsLockedMet != null) {
            return LevelMapRequirementsLockedMet;
        }
        Debug.LogError("Failed to get sprite from level button prefab", gameObject);
        // Both requirement-locked getters fall back to the map's single LevelMapRequirements
        // sprite.
        GetPrefab().LevelMapRequirementsLockedMet = CampaignMapUnity.GetInstance().LevelMapRequirements;
        return CampaignMapUnity.GetInstance().LevelMapRequirements;
    }

    private Sprite GetLevelMapRequirementsLocked()
    {
        if (LevelMapRequirementsLocked != null) {
            return LevelMapRequirementsLocked;
        }
        Debug.LogError("Failed to get sprite from level button prefab", gameObject);
        GetPrefab().LevelMapRequirementsLocked = CampaignMapUnity.GetInstance().LevelMapRequirements;
        return CampaignMapUnity.GetInstance().LevelMapRequirements;
    }

    /// <summary>
    /// These four requirement getters have no fallback and return the field as it is, null
    /// included.
    /// </summary>
    private Sprite GetLevelMapRequirementsCurrentMet()
    {
        return LevelMapRequirementsCurrentMet;
    }

    private Sprite GetLevelMapRequirementsMetUnlocked()
    {
        return LevelMapRequirementsMetUnlocked;
    }


    private Sprite GetLevelMapRequirementsDone()
    {
        return LevelMapRequirementsDone;
    }

    private Sprite GetLevelMapRequirementsCurrentLocked()
    {
        return LevelMapRequirementsCurrentLocked;
    }

    private Sprite GetLevelMapCurrent()
    {
        if (LevelMapCurrent != null) {
            return LevelMapCurrent;
        }
        // Unlike the getters above, this log passes no context object, so clicking it in the
        // console does not select the button.
        Debug.LogError("Failed to get sprite from level button prefab");
        GetPrefab().LevelMapCurrent = CampaignMapUnity.GetInstance().LevelMapCurrent;
        return CampaignMapUnity.GetInstance().LevelMapCurrent;
    }

    private Sprite GetLevelMapLocked()
    {
        if (LevelMapLocked != null) {
            return LevelMapLocked;
        }
        Debug.LogError("Failed to get GetLevelMapLocked sprite from level button prefab");
        GetPrefab().LevelMapLocked = CampaignMapUnity.GetInstance().LevelMapLocked;
        return CampaignMapUnity.GetInstance().LevelMapLocked;
    }


    private Sprite GetRedMapDot()
    {
        if (RedMapDot != null) {
            return RedMapDot;
        }
        Debug.LogError("Failed to get sprite from level button prefab");
        GetPrefab().RedMapDot = CampaignMapUnity.GetInstance().RedMapDot;
        return CampaignMapUnity.GetInstance().RedMapDot;
    }
    
}
