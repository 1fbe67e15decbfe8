/*
 * Drives one card on the board, in the deck or in the editor. It builds the card's visual parts
 * from its CardConfig, tracks which cards cover it, flies it between positions and reacts to
 * clicks and game events. ManualStart must run first: it clamps the config and calls Repaint,
 * which rebuilds child parts, records each sprite renderer's base sorting order and then applies
 * depth. Most state changes write into config and then call Repaint or a narrower update. Depth is
 * kept in the order field, and SetZ turns it into both local z and renderer sorting orders so
 * overlapping cards draw in stack order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class CardObject : MonoBehaviour
{
    public const int MaxPossibleLeafs = 6;
    public const int MaxLiansColors = 2;
    /// <summary>
    /// Upper bound on the count sent to the lians animator.
    /// </summary>
    public const int MaxGreenCardCount = 5;
    public const int KeyColorCount = 6;
    internal CardConfig config;
    internal bool activated;
    /// <summary>
    /// Depth of the card in the stack; SetZ turns it into local z and sorting orders.
    /// </summary>
    private float order;
    private Sprite originalSprite;
    private GameObject outside;
    private GameObject liansObject;
    private GameObject mummyObject;
    private GameObject lockObject;
    private GameObject keyObject;
    protected GameObject goldObject;
    protected GameObject blueObject;
    private GameObject greenObject;
    private GameObject leafsObject;
    private Animator leafsAnimator;
    private Animator mummyAnimator;
    private Animator liansAnimator;
    private Animator rotateAnimator;
    private Animate animate;
    private int maxLeafs;
    internal List<CardObject> victims = new List<CardObject>();
	/// <summary>
	/// Cards lying on top of this one; the card stays gray while any remain.
	/// </summary>
	protected HashSet<CardObject> covers = new HashSet<CardObject>();
    private GameObject rotateObject;
    /// <summary>
    /// Value last drawn on the face; null while the card shows its back after HideRaw, or before
    /// the first ShowRaw.
    /// </summary>
    private ValueKind? visibleValue;
    private int color;
    private SpriteRenderer shadow;
    internal bool isNextCard;
    private bool gray;
    private bool highlight;
    /// <summary>
    /// Maps each child sprite renderer to the sorting order it had when recorded, so depth offsets
    /// are always added to that base value.
    /// </summary>
    private Dictionary<SpriteRenderer, int> layers = new Dictionary<SpriteRenderer, int>();
    private GameObject highlightObject;
    /// <summary>
    /// These flags are set once the lookup has run, so GetComponentInChildren is not repeated even
    /// when it found no animator.
    /// </summary>
    private bool rotateAnimatorFilled;
    private bool liansAnimatorFilled;
    /// <summary>
    /// Optional step count that shifts the target position down and to the left.
    /// </summary>
    public int? offset;

    public virtual void ManualStart(CardConfig cardConfig)
    {
        animate = GetComponent<Animate>();
        shadow = transform.Find("Shadow").GetComponent<SpriteRenderer>();
        // Random index from 0 to 3 that picks the face sprite variant passed to GetCard.
        color = UnityEngine.Random.Range(0, 4);
        config = cardConfig;
        // Lock and key colors are later used as value minus one into the prefab arrays, so
        // clamping to the array length keeps that index in range.
        if (config.locks > (LockColor)GamePrefabs.instance.locks.Length)
        {
            Debug.LogError("To big lock color " + config.locks + " for " + ToString());
            config.locks = (LockColor)GamePrefabs.instance.locks.Length;
        }
        if (config.key > (LockColor)GamePrefabs.instance.locks.Length)
        {
            Debug.LogError("To big key color " + config.key + " for " + ToString());
            config.key = (LockColor)GamePrefabs.instance.locks.Length;
        }
        // Placed directly at its target without animation; FlyFromDeckToBoard animates the move
        // instead.
        Vector3 targetPosition = GetTargetPosition();
        transform.localPosition = targetPosition;
        // The starting leaf count becomes the ceiling that SetLeafs clamps to.
        maxLeafs = config.leafs;
        Repaint();
    }

    public void FlyFromDeckToBoard(float delay)
    {
        Vector3 targetPosition = GetTargetPosition();
        Vector3 deckPosition = The.gameLogic.deck.transform.localPosition;
        // Starts at the deck's x and y but keeps the target z, so depth is already right during
        // the flight, which blocks input and plays the move sound.
        transform.localPosition = new Vector3(deckPosition.x, deckPosition.y, targetPosition.z);
        MoveTo(targetPosition, delay, true, true);
    }

    public virtual void Repaint()
    {
        // Together the two clamps keep liansColor a valid index into both the green and the lians
        // prefab arrays.
        config.liansColor = Mathf.Clamp(config.liansColor, 0, GamePrefabs.instance.green.Length - 1);
        config.liansColor = Mathf.Clamp(config.liansColor, 0, GamePrefabs.instance.lians.Length - 1);
        // Each CheckPart call adds its part once when the flag is set and destroys it when the
        // flag is cleared, so Repaint can run again and again.
        CheckPart(config.green, ref greenObject, GamePrefabs.instance.green[config.liansColor]);
        CheckPart(config.mummy, ref mummyObject, GamePrefabs.instance.mummy);
        CheckPart(config.lians, ref liansObject, GamePrefabs.instance.lians[config.liansColor]);
        CheckPart(config.rotate == +1, ref rotateObject, GamePrefabs.instance.rotatePlus1);
        CheckPart(config.locks != LockColor.None, ref lockObject, Utils.GetArrayElement(GamePrefabs.instance.locks, (int)config.locks - 1));
        CheckPart(config.key != LockColor.None, ref keyObject, Utils.GetArrayElement(GamePrefabs.instance.keys, (int)config.key - 1));
        CheckPart(config.leafs > 0, ref leafsObject, GamePrefabs.instance.leafs);

        if (leafsObject != null)
        {
            leafsAnimator = leafsObject.GetComponentInChildren<Animator>();
            UpdateLeafs();
        }

        if (mummyObject != null)
        {
            mummyAnimator = mummyObject.GetComponentInChildren<Animator>();
        }

        if (liansObject != null)
        {
            if (!liansAnimatorFilled)
            {
                liansAnimatorFilled = true;
                liansAnimator = liansObject.GetComponentInChildren<Animator>();
            }
            UpdateLians();
        }
        // A card with any cover is tinted gray; losing the last cover clears the tint.
        if (covers.Count == 0)
        {
            UnsetGray();
        }
        else
        {
            SetGray();
        }
        if (config.visible == false)
        {
            HideRaw();
        }
        else
        {
			ShowRaw();
        }
        // Layers are rebuilt after parts are added or removed, so new child renderers also get
        // sorting offsets.
        UpdateLayers();
        SetName();
        SetZ();
    }

    private void SetGray()
    {
        // The flag makes repeated calls cheap; only renderers already recorded in layers are
        // tinted.
        if (!gray)
        {
            gray = true;
            foreach (var layer in layers)
            {
                if (layer.Key != null)
                {
                    layer.Key.color = Color.gray;
                }
            }
        }
    }

    private void UnsetGray()
    {
        if (gray)
        {
            gray = false;
            foreach (var layer in layers)
            {
                if (layer.Key != null)
                {
                    layer.Key.color = Color.white;
                }
            }
        }
    }

    private void SetName()
    {
        name = ToString();
    }

    public override string ToString()
    {
        // Builds the object name from the value followed by a tag for each feature, for example
        // Hidden, Rotate-1 or Leafs3.
        var s = new StringBuilder(config.value.ToString());
        if (!config.visible)
        {
            s.Append("Hidden");
        }
        if (config.rotate != 0)
        {
            s.AppendFormat("Rotate{0}", config.rotate);
        }
        if (config.leafs != 0)
        {
            s.AppendFormat("Leafs{0}", config.leafs);
        }
        if (config.gold)
        {
            s.Append("Gold");
        }
        if (config.blue)
        {
            s.Append("Blue");
        }
        if (config.mummy)
        {
            s.Append("Mummy");
        }
        if (config.lians)
        {
            s.Append("Lians");
        }
        if (config.green)
        {
            s.Append("Green");
        }
        return s.ToString();
    }


    private void UpdateLeafs()
    {
        if (leafsAnimator != null)
        {
            leafsAnimator.SetInteger("count", config.leafs);
        }
    }
    
    private void UpdateLians()
    {
        if (liansAnimator != null)
        {
            // Shows how many green cards of this lians color are still left, capped at 5; with no
            // game logic it shows 5.
            var left = The.gameLogic != null ? Mathf.Min(The.gameLogic.leftGreenCards[config.liansColor], MaxGreenCardCount) : MaxGreenCardCount;
            liansAnimator.SetInteger("count", left);
        }
    }

    private void UpdateLayers()
    {
        // Restores the saved base orders before recording them again; otherwise the offsets added
        // by SetZ would be recorded as base values and grow on every Repaint.
        foreach (var layer in layers)
        {
            if (layer.Key != null)
            {
                layer.Key.sortingOrder = Mathf.RoundToInt(layer.Value);
            }
        }
        layers = new Dictionary<SpriteRenderer, int>();
        foreach (SpriteRenderer spriteRenderer in GetComponentsInChildren<SpriteRenderer>())
        {
            layers.Add(spriteRenderer, spriteRenderer.sortingOrder);
        }
        // After the new layers are recorded, depth is applied again from the config's z.
        SetNewZ(config.position.z);
    }

    protected void CheckPart(bool set, ref GameObject obj, GameObject prefab)
    {
        if (set)
        {
            if (obj == null)
            {
                obj = NGUITools.AddChild(gameObject, prefab);
            }
        }
        else
        {
            Destroy(obj);
        }
    }

    public void AddCover(CardObject cardObject)
    {
        covers.Add(cardObject);
    }

    public void RemoveCover(BoardCard boardCard)
    {
        covers.Remove(boardCard);
        // Losing the last cover reveals the card and repaints it, which also removes the gray
        // tint.
        if (covers.Count == 0)
        {
            Show();
            Repaint();
        }
    }

    public void Show()
    {
        config.visible = true;
        ShowRaw();
    }

    private void HideRaw()
    {
        // Runs when the face is showing, or on a first hide before any back object exists; it
        // disables every recorded face renderer and adds the outside prefab as a child.
        if (visibleValue != null || outside == null)
        {
            visibleValue = null;
            foreach (var layer in layers)
            {
                if (layer.Key != null)
                {
                    layer.Key.enabled = false;
                }
            }
            outside = NGUITools.AddChild(gameObject, GamePrefabs.instance.outside);
        }
    }

    private void ShowRaw()
    {
        // The sound plays only when the card was already showing a value, and only while the Game
        // scene is loaded.
        if (visibleValue != null && The.scenesLogic.IsSceneLoaded(Scenes.Game))
        {
            SoundUtils.PlaySound(SoundFxManager.instance.showCard);
        }
        // Coming from hidden, this turns the renderers back on and destroys the back object.
        if (visibleValue == null)
        {
            foreach (var layer in layers)
            {
                if (layer.Key != null)
                {
                    layer.Key.enabled = true;
                }
            }
            Destroy(outside);
        }
        // The sprite is swapped only when the value changed; gold and blue variants are not used
        // while the Editor scene is loaded.
        if (visibleValue == null || visibleValue != config.value)
        {
            GetComponent<SpriteRenderer>().sprite = GamePrefabs.instance.GetCard(config.value, color, (!The.scenesLogic.IsSceneLoaded(Scenes.Editor)) && config.gold, (!The.scenesLogic.IsSceneLoaded(Scenes.Editor)) && config.blue);
        }
        visibleValue = config.value;
    }

    public void OnMouseDown()
    {
        if (GameLogic.IsInputEnabled())
        {
            MouseDown();
        }
    }

    protected virtual void MouseDown()
    {
        // Click handling goes in order: ignore it while gameplay locks input, draw from the deck
        // if this is the next deck card, take back the stashed card, otherwise activate if the
        // subclass allows it.
        if (The.gameLogic.IsInputLocked())
        {
            return;
        }
        if (isNextCard)
        {
            The.gameLogic.ActivateDeck();
        }
        else
        {
            if (The.gameLogic.stash.current == this)
            {
                The.gameLogic.stash.Unstash();
            }
            else
            {
                if (!activated && CanBeActivated())
                {
                    Activate();
                }
            }
        }
    }

    public virtual void Activate()
    {
        activated = true;
        if (config.gold)
        {
            The.gameLogic.OnGoldCardCollected(this);
        }
        if (config.blue)
        {
            The.gameLogic.OnBlueCardCollected(this);
        }
        if (config.green)
        {
            The.gameLogic.OnGreenCardCollected(config.liansColor);
        }
        // Clearing the key after reporting it means a later Activate cannot collect it twice.
        if (config.key != LockColor.None)
        {
            The.gameLogic.OnKeyCollected(config.key);
            Destroy(keyObject);
            config.key = LockColor.None;
        }
    }

    protected void UseCard()
    {
        // The score depends on the current streak and the card's features; see
        // ScoresConfig.GetScores.
        The.gameLogic.AddScore(ScoresConfig.GetScores(The.gameLogic.currentCardsInRow, config), gameObject, ColorKind.None);
        The.gameLogic.OnCardUse();
    }

    public void MoveToTop()
    {
        The.gameLogic.top = this;

        // Puts the card above the previous top card. For example, with order 4, a last trash order
        // of 12 and 30 total cards, the new order is 31.
        if (The.gameLogic.trash.Count > 0)
        {
            CardObject card = The.gameLogic.trash[The.gameLogic.trash.Count - 1];
            SetNewZ(Mathf.Max(order, card.order + 1, The.gameLogic.totalCards + 1));
        }

        The.gameLogic.trash.Add(this);
        The.gameLogic.boardCards.Remove(this);
        // Moves without blocking input or playing the sound.
        MoveTo(The.gameLogic.topPosition.transform.localPosition, 0f, false, false);
    }

    public Coroutine MoveTo(Vector3 to, float delay = 0, bool blockInput = true, bool sound = false)
    {
        // Any highlight object is destroyed before the flight starts.
        DestroyHighlight();
        return StartCoroutine(MoveToCoroutine(to, delay, blockInput, sound));
    }

    private Quaternion GetCardRotation(Vector3 from, Vector3 to, float p)
    {
        List<Vector3> downAngles = new List<Vector3>
        {
            new Vector3(-50, 0, 0),
            new Vector3(0, 0, 0),
            new Vector3(50, 0, 0)
        };
        List<Vector3> upAngles = new List<Vector3>
        {
            new Vector3(+50, 0, 0),
            new Vector3(0, 0, 0),
            new Vector3(-50, 0, 0)
        };
        List<Vector3> rightAngles = new List<Vector3>
        {
            new Vector3(0, -50, 0),
            new Vector3(0, 0, 0),
            new Vector3(0, 50, 0)
        };
        List<Vector3> leftAngles = new List<Vector3>
        {
            new Vector3(0, 50, 0),
            new Vector3(0, 0, 0),
            new Vector3(0, -50, 0)
        };
        List<Vector3> anglesList;
        if (from.y < to.y)
        {
            anglesList = upAngles;
        }
        else
        {
            anglesList = downAngles;
        }
        if (from.x < to.x)
        {
            anglesList = rightAngles;
        }
        else
        {
            anglesList = leftAngles;
        }
        // With three keyframes, p is split into quarters. For p 0.6 the step is 2.4, so it lerps
        // 40 percent from keyframe 1 to keyframe 2. In the first quarter it lerps from zero
        // rotation toward keyframe 0, and after the last keyframe it lerps back toward zero.
        int countAngles = anglesList.Count + 1;
        float countPs = 1.0f / countAngles;
        float numOfLerpingStep = p / countPs;
        int firstAngleIndex = (int)Mathf.Floor(numOfLerpingStep);
        float percent = numOfLerpingStep - firstAngleIndex;
        Vector3 firstAngles = Vector3.zero;
        Vector3 secondAngles = Vector3.zero;
        if (anglesList.Count > firstAngleIndex)
        {
            firstAngles = anglesList[firstAngleIndex];
        }
        if (firstAngleIndex >= 1 && anglesList.Count > firstAngleIndex - 1)
        {
            secondAngles = anglesList[firstAngleIndex - 1];
        }
        Vector3 euler = Vector3.Lerp(secondAngles, firstAngles, percent);
        return Quaternion.Euler(euler);
    }

    private IEnumerator MoveToCoroutine(Vector3 to, float delay, bool blockInput, bool sound)
    {
        Vector3 from = transform.localPosition;
        // The move counter and the input lock are taken before the delay, so the card counts as
        // moving while it waits.
        The.gameLogic.moveProcessCount++;
        if (blockInput)
        {
            The.gameLogic.Lock();
        }
        yield return new WaitForSeconds(delay);

        if (sound)
        {
            SoundUtils.PlaySound(SoundFxManager.instance.moveFromDeckToTop);
        }

        shadow.enabled = true;
        // The duration is the x/y distance divided by 20, so a move of 10 units gives a timer of
        // 0.5.
        float distance = Vector2.Distance(to, gameObject.transform.localPosition);
        Timer t = new Timer(distance / 20f);
        while (t.IsEnded() == false)
        {
            float p = t.GetCompletePercent();
            transform.localPosition = Vector3.Lerp(from, to, p);
            // Scale follows a parabola that is 1.0 at both ends and 1.25 at the midpoint; the
            // shadow is shifted by the extra scale.
            float scale = -Mathf.Pow(p - 0.5f, 2) + 1.25f;
            transform.localScale = Vector3.one * scale;
            float offset = scale - 1f;
            shadow.transform.localPosition = new Vector3(-offset, -offset);
            yield return null;
        }
        // Sets the exact end state instead of relying on the last interpolated frame.
        transform.localPosition = to;
        transform.localScale = Vector3.one;
        shadow.enabled = false;
        if (GamePrefabs.instance.cardDropEffect != null)
        {
            Instantiate(GamePrefabs.instance.cardDropEffect, transform.position, Quaternion.identity);
        }
        // Unlocks only if this move locked, so lock and unlock stay paired.
        if (blockInput)
        {
            The.gameLogic.Unlock();
        }
        The.gameLogic.moveProcessCount--;
    }

    public Vector3 GetTargetPosition()
    {
        // Each offset step moves the card 0.025 left and 0.05 down, so offset 2 gives x minus 0.05
        // and y minus 0.1; the config z is divided by -10 to give local z.
        int off = 0;
        if (offset != null)
        {
            off = offset.Value;
        }
        return new Vector3(config.position.x - off * 0.025f, config.position.y - off * 0.05f, -config.position.z / 10f);
    }

    public void SetZ()
    {
        float newOrder = order;
        // Highlighting lifts the card by 100 order steps.
        if (highlight)
        {
            newOrder += 100;
        }
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -newOrder / 10f);
        foreach (var layer in layers)
        {
            if (layer.Key != null)
            {
                // Sorting order is the base plus order times 10 plus 1: a renderer with base 2 at
                // order 3 gets 33, or 1033 while highlighted.
                layer.Key.sortingOrder = Mathf.RoundToInt(layer.Value + newOrder * 10f + 1);
            }
        }
    }

    private void SetNewZ(float newZ)
    {
        order = newZ;
        SetZ();
    }

    public virtual bool CanBeActivated()
    {
        // Base cards can never be activated by a click; subclasses override this.
        return false;
    }

    public void UnlockLians(int liansColor, int liansCount)
    {
        // Only lians of the matching color react: a positive remaining count updates the animator,
        // and zero removes the lians.
        if (config.lians && config.liansColor == liansColor)
        {
            if (liansCount > 0)
            {
                UpdateLians();
            }
            else
            {
                RemoveLiansRaw();
            }
        }
    }

    public void RemoveLiansRaw()
    {
        config.lians = false;
        Destroy(liansObject);
        SoundUtils.PlaySound(SoundFxManager.instance.liansRemoved);
    }

    public void UnlockMummy()
    {
        if (config.mummy)
        {
            config.mummy = false;
            SoundUtils.PlaySound(SoundFxManager.instance.mummyRemoved);
            // With an animator, it waits 0.45 seconds so the removal animation can play before the
            // object is destroyed.
            if (mummyAnimator != null)
            {
                mummyAnimator.SetBool("isIdle", false);
                StartCoroutine(MummyDestroy());
            }
            else
            {
                Destroy(mummyObject);
            }
        }
    }

    private IEnumerator MummyDestroy()
    {
        yield return new WaitForSeconds(0.45f);
        Destroy(mummyObject);
    }

    public void UnlockLock(LockColor lockColor)
    {
        // Only a lock whose color matches is removed.
        if (config.locks == lockColor)
        {
            UnlockLockRaw();
        }
    }

    public void UnlockLockRaw()
    {
        config.locks = LockColor.None;
        Destroy(lockObject);
        SoundUtils.PlaySound(SoundFxManager.instance.lockRemoved);
    }

    public void OnUseCardFromBoard()
    {
        // Using the card from the board takes one leaf off; a card with no leaves is unchanged.
        if (config.leafs > 0)
        {
            SetLeafs(config.leafs - 1);
            UpdateLeafs();
        }
    }

    private void SetLeafs(int newLeafs)
    {
        // The count is clamped to 0 through maxLeafs, the starting count; a sound plays only when
        // the count actually changes.
        newLeafs = Mathf.Clamp(newLeafs, 0, maxLeafs);
        if (config.leafs != newLeafs)
        {
            if (newLeafs < config.leafs)
            {
                SoundUtils.PlaySound(SoundFxManager.instance.removeLeaf);
            }
            else
            {
                SoundUtils.PlaySound(SoundFxManager.instance.addLeaf);
            }
            config.leafs = newLeafs;
        }
    }

    public void OnUseCardFromDeck()
    {
        // Using the deck adds a leaf back, but only while at least one leaf remains.
        if (config.leafs > 0)
        {
            SetLeafs(config.leafs + 1);
            UpdateLeafs();
        }
        if (config.rotate != 0)
        {
            // Values wrap within 2 to 14: 14 rotated by +1 becomes 15 and then 2, and 2 rotated by
            // -1 becomes 1 and then 14.
            config.value += config.rotate;
            if ((int)config.value > 14)
            {
                config.value += -13;
            }
            if ((int)config.value < 2)
            {
                config.value += 13;
            }
            // Repaint shows the new face sprite.
            Repaint();
            SoundUtils.PlaySound(SoundFxManager.instance.rotateCardValue);
            if (rotateObject != null)
            {
                if (!rotateAnimatorFilled)
                {
                    rotateAnimatorFilled = true;
                    rotateAnimator = rotateObject.GetComponentInChildren<Animator>();
                }
                if (rotateAnimator != null)
                {
                    rotateAnimator.SetTrigger("Changed");
                }
            }
        }
    }

    public void RemoveGreen()
    {
        config.green = false;
        Repaint();
    }

    public void SetHighlight()
    {
        if (!highlight)
        {
            highlight = true;
            Debug.Log("Highlight " + this, this);
            highlightObject = The.gameLogic.CreateHighlightPrefab(gameObject);
            SetZ();
        }
    }

    public void ClearHighlight()
    {
        if (highlight)
        {
            highlight = false;
            DestroyHighlight();
            SetZ();
        }
    }

    private void DestroyHighlight()
    {
        if (highlightObject != null)
        {
            Destroy(highlightObject);
        }
    }

    public void RemoveLeafs()
    {
        config.leafs = 0;
        Repaint();
    }

    public void RemoveKey()
    {
        config.key = LockColor.None;
        Repaint();
    }

    public void SetHint()
    {
        animate.StartAnimate();
    }

    public void ClearHint()
    {
        animate.StopAnimating();
    }

    public bool IsCovered()
    {
        return covers.Count > 0;
    }
}
